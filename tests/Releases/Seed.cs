/*
 * Inserts single rows with plain SQL through Database.Id and returns each new Id, so tests can
 * chain one row into the next: categories, a store and client pair, servers, zips, links,
 * downloads, releases and zip contents. Optional arguments default to an ordinary enabled row, and
 * a null category on zips and downloads falls back to Clients.Seed.Category.Value.
 */
using System;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Seed rows for the release tests (tables that have no save operation of their own in these jobs).</summary>
    static class Seed
    {
        public static int Category(string name, int? parentId = null)
        {
            // A null parentId makes a top-level category, since Database.Scalar turns null
            // arguments into DBNull.
            return Database.Id("INSERT INTO \"Category\" (\"Name\", \"ParentId\") VALUES (@p0, @p1) RETURNING \"Id\"", name, parentId);
        }

        /// <summary>A store computer; the program reads every client with its store.</summary>
        public static int Client(string name, int? categoryId = null, bool autoSync = false)
        {
            // The store's Name and StoreId both take the client name, and the store is active for
            // download with no profile change. The client row then points to that store.
            int store = Database.Id("INSERT INTO \"Stores\" (\"Name\", \"StoreId\", \"ActiveForDownload\", \"IsProfileChange\") VALUES (@p0, @p0, true, false) RETURNING \"Id\"", name);
            return Database.Id("INSERT INTO \"Clients\" (\"Name\", \"IsServer\", \"CategoryId\", \"StoreId\", \"AutoSync\") VALUES (@p0, false, @p1, @p2, @p3) RETURNING \"Id\"", name, categoryId, store, autoSync);
        }

        public static int Server(string address, bool ftp = true)
        {
            // Name and Address both hold the given address, while Type and ServerCategoryId are
            // fixed at 1.
            return Database.Id("INSERT INTO \"Server\" (\"Name\", \"Address\", \"Type\", \"IsEnableFTP\", \"ServerCategoryId\") VALUES (@p0, @p0, 1, @p1, 1) RETURNING \"Id\"", address, ftp);
        }

        public static int Zip(string zip, string path, int? categoryId = null, string hash = null)
        {
            // The description is the file name without ".zip", ServerId is 0 and IsCheck is false.
            return Database.Id("INSERT INTO \"ZipFile\" (\"Zip\", \"Description\", \"Path\", \"IsCheck\", \"ServerId\", \"HashCode\", \"CategoryId\") VALUES (@p0, @p1, @p2, false, 0, @p3, @p4) RETURNING \"Id\"",
                zip, zip.Replace(".zip", ""), path, hash, categoryId ?? Clients.Seed.Category.Value);
        }

        public static int Link(int zipId, int serverId, string path = null)
        {
            // A null path stores NULL, so the offered link is just the server address plus the
            // zip's path.
            return Database.Id("INSERT INTO \"LinkAddresses\" (\"IsPrimary\", \"Priority\", \"Enable\", \"Path\", \"ServerId\", \"ZipFileId\") VALUES (true, 1, true, @p0, @p1, @p2) RETURNING \"Id\"", path, serverId, zipId);
        }

        public static int Download(string name, bool prerequisite = false, int priority = 1, bool overrideActive = false, int? categoryId = null,
            DateTime? dateFrom = null, DateTime? dateTo = null, string timeFrom = null, string timeTo = null, bool adFileTool = false, int downloadType = 1, bool enabled = true, bool autoSync = false)
        {
            // Parameters @p0 to @p12 follow the argument list below in order. The creator and the
            // changer are both user 8, and the time window bounds are strings such as "9:00".
            return Database.Id("INSERT INTO \"Downloads\" (\"Name\", \"Prerequisite\", \"Enabled\", \"Priority\", \"IsAdfileTool\", \"OverrideActiveForDownload\", \"IsAutoSync\", \"CategoryId\", \"DownloadTypeId\", \"ScheduleDateFrom\", \"ScheduleDateTo\", \"ScheduleTimeFrom\", \"ScheduleTimeTo\", \"CreatedByUserId\", \"ChangedByUserId\") " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 8, 8) RETURNING \"Id\"",
                name, prerequisite, enabled, priority, adFileTool, overrideActive, autoSync, categoryId ?? Clients.Seed.Category.Value, downloadType, dateFrom, dateTo, timeFrom, timeTo);
        }

        public static int Release(int clientId, int downloadId, int zipId, bool downloaded = false, int priority = 1)
        {
            // ChangedByUserId is fixed at 10, so a later save that writes another user shows up as
            // a change.
            return Database.Id("INSERT INTO \"DownloadRelease\" (\"IsDownloaded\", \"IsCheck\", \"Priority\", \"ClientId\", \"DownloadId\", \"ZipFileId\", \"ChangedByUserId\") VALUES (@p0, false, @p1, @p2, @p3, @p4, 10) RETURNING \"Id\"",
                downloaded, priority, clientId, downloadId, zipId);
        }

        public static int Content(int zipId, string name, Guid adFileId)
        {
            // The three dates are all set to the database's now(), and the content starts out not
            // removed.
            return Database.Id("INSERT INTO \"ZipFileContents\" (\"Name\", \"AdFileId\", \"RemovalDate\", \"StartDate\", \"EndDate\", \"IsRemoved\", \"ZipId\") VALUES (@p0, @p1, now(), now(), now(), false, @p2) RETURNING \"Id\"", name, adFileId, zipId);
        }
    }
}
