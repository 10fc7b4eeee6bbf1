#!/usr/bin/env bash
# Stand-in for the SQL Server that the service ran against: starts the local PostgreSQL 15 cluster
# (loopback only), creates the role and the database that the service's connection string names,
# and loads 003's schema script into a new database. With --reset the database is made anew.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
schema="$here/003_ReleaseReportingReportingData/SqlRepository/ReleaseReportingModel.sql"
db=releasereporting
# a machine restored after an unclean stop keeps the lock files, whose pid may now be another process's
# or a dead server's that is not yet reaped: they are stale whenever no server answers on the socket
pg_isready -q || [ $? != 2 ] ||
  rm -f /var/run/postgresql/.s.PGSQL.5432.lock /var/lib/postgresql/15/main/postmaster.pid
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
psql_() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
for i in $(seq 1 30); do psql_ "-c 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
if [ "$1" = "--reset" ]; then psql_ "-c 'drop database if exists $db'"; fi
[ -n "$(psql_ "-c \"select 1 from pg_roles where rolname='$db'\"")" ] ||
  psql_ "-c \"create role $db login password '$db'\""
if [ -z "$(psql_ "-c \"select 1 from pg_database where datname='$db'\"")" ]; then
  psql_ "-c 'create database $db owner $db'"
  if [ -f "$schema" ]; then
    PGPASSWORD=$db psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U $db -d $db -f "$schema"
  fi
fi
