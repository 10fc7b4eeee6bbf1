// Stands in for SQL Server's EF provider / EntityFramework6.Npgsql, which is not served: turns EF6 command trees into PostgreSQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace PostgreSqlProvider
{
    // the columns of a relation: a leaf column, or named members (entity/row properties, or join inputs)
    sealed class Shape
    {
        public string Col;
        public List<KeyValuePair<string, Shape>> Members;

        public static Shape Leaf(string col) { return new Shape { Col = col }; }

        public Shape Get(string name)
        {
            foreach (var m in Members) if (m.Key == name) return m.Value;
            throw new InvalidOperationException("no member " + name);
        }

        public static Shape FromType(EdmType type)
        {
            var structural = type as StructuralType;
            if (structural == null) return Leaf("value");
            return new Shape { Members = structural.Members.Select(m => new KeyValuePair<string, Shape>(m.Name, Leaf(m.Name))).ToList() };
        }
    }

    sealed class Scope { public string Alias; public Shape Shape; }
    sealed class Rel { public string Sql; public Shape Shape; }

    // nested-subquery SQL generator: every relational node becomes one SELECT over its inputs
    sealed class PgSqlGenerator
    {
        readonly NpgsqlCommand _cmd;
        readonly Dictionary<string, Scope> _scopes = new Dictionary<string, Scope>();
        bool _dml;
        int _aliasCounter;

        public PgSqlGenerator(NpgsqlCommand cmd) { _cmd = cmd; }

        static string Q(string id) { return "\"" + id.Replace("\"", "\"\"") + "\""; }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    AddParameters(query.Parameters);
                    return VisitRel(query.Query).Sql;
                case DbInsertCommandTree insert:
                {
                    _dml = true;
                    var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                    var sb = new StringBuilder("INSERT INTO " + BindDmlTarget(insert.Target));
                    sb.Append(" (" + string.Join(", ", sets.Select(c => Q(((DbPropertyExpression)c.Property).Property.Name))) + ") VALUES ("
                              + string.Join(", ", sets.Select(c => Scalar(c.Value))) + ")");
                    if (insert.Returning != null) sb.Append(Returning(insert.Returning));
                    return sb.ToString();
                }
                case DbUpdateCommandTree update:
                {
                    _dml = true;
                    var table = BindDmlTarget(update.Target);
                    var sets = update.SetClauses.Cast<DbSetClause>().Select(c => Q(((DbPropertyExpression)c.Property).Property.Name) + " = " + Scalar(c.Value));
                    return "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + Scalar(update.Predicate)
                        + (update.Returning != null ? Returning(update.Returning) : "");
                }
                case DbDeleteCommandTree delete:
                {
                    _dml = true;
                    var table = BindDmlTarget(delete.Target);
                    return "DELETE FROM " + table + " WHERE " + Scalar(delete.Predicate);
                }
                case DbFunctionCommandTree function:
                {
                    // a non-composable store function (function import): EF would send its name as a stored procedure;
                    // a PostgreSQL set-returning function is called as SELECT * FROM name(@param, ...)
                    AddParameters(function.Parameters);
                    var f = function.EdmFunction;
                    return "SELECT * FROM " + FunctionName(f) + "(" + string.Join(", ", f.Parameters.Select(p => "@" + p.Name)) + ")";
                }
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        void AddParameters(IEnumerable<KeyValuePair<string, TypeUsage>> parameters)
        {
            foreach (var p in parameters)
                _cmd.Parameters.Add(new NpgsqlParameter { ParameterName = p.Key, DbType = DbTypeOf(p.Value) });
        }

        string BindDmlTarget(DbExpressionBinding target)
        {
            var scan = (DbScanExpression)target.Expression;
            _scopes[target.VariableName] = new Scope { Alias = null, Shape = Shape.FromType(scan.Target.ElementType) };
            return TableRef(scan.Target);
        }

        // server-generated values (identity keys) come back by column name
        string Returning(DbExpression returning)
        {
            var ni = (DbNewInstanceExpression)returning;
            var row = (RowType)ni.ResultType.EdmType;
            return " RETURNING " + string.Join(", ", ni.Arguments.Select((a, i) => Scalar(a) + " AS " + Q(row.Properties[i].Name)));
        }

        static string TableRef(EntitySetBase set)
        {
            return (string.IsNullOrEmpty(set.Schema) ? "" : Q(set.Schema) + ".") + Q(set.Table ?? set.Name);
        }

        static string FunctionName(EdmFunction f)
        {
            return (string.IsNullOrEmpty(f.Schema) ? "" : Q(f.Schema) + ".") + Q(f.StoreFunctionNameAttribute ?? f.Name);
        }

        // ------------------------------------------------------------ relational
        string Bind(DbExpressionBinding b)
        {
            if (b.Expression is DbScanExpression scan)
            {
                _scopes[b.VariableName] = new Scope { Alias = b.VariableName, Shape = Shape.FromType(scan.Target.ElementType) };
                return TableRef(scan.Target) + " AS " + Q(b.VariableName);
            }
            var r = VisitRel(b.Expression);
            _scopes[b.VariableName] = new Scope { Alias = b.VariableName, Shape = r.Shape };
            return "(" + r.Sql + ") AS " + Q(b.VariableName);
        }

        // binds a projection's input, folding Sort / Limit(Sort) into the projection's ORDER BY / LIMIT
        // (a subquery's order does not survive, so ORDER BY has to end up outermost)
        string BindMerging(DbExpressionBinding b, out string suffix)
        {
            var x = b.Expression;
            var limit = "";
            if (x is DbLimitExpression lim && lim.Argument is DbSortExpression)
            {
                limit = " LIMIT " + Scalar(lim.Limit);
                x = lim.Argument;
            }
            if (x is DbSortExpression sort)
            {
                var from = Bind(sort.Input);
                suffix = OrderBy(sort.SortOrder) + limit;
                _scopes[b.VariableName] = _scopes[sort.Input.VariableName];
                return from;
            }
            suffix = "";
            return Bind(b);
        }

        string OrderBy(IList<DbSortClause> keys)
        {
            return " ORDER BY " + string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        // flattens the columns of the join inputs into one select list, prefixed by input name to keep them unique
        Shape Flatten(IEnumerable<DbExpressionBinding> bindings, List<string> select)
        {
            var members = new List<KeyValuePair<string, Shape>>();
            foreach (var b in bindings)
            {
                var scope = _scopes[b.VariableName];
                members.Add(new KeyValuePair<string, Shape>(b.VariableName, Rename(scope.Shape, scope.Alias, b.VariableName + "_", select)));
            }
            return new Shape { Members = members };
        }

        Shape Rename(Shape s, string alias, string prefix, List<string> select)
        {
            if (s.Col != null)
            {
                var name = prefix + s.Col;
                if (name.Length > 60) name = "c" + (++_aliasCounter); // PostgreSQL cuts identifiers at 63 bytes
                select.Add(Q(alias) + "." + Q(s.Col) + " AS " + Q(name));
                return Shape.Leaf(name);
            }
            return new Shape { Members = s.Members.Select(m => new KeyValuePair<string, Shape>(m.Key, Rename(m.Value, alias, prefix, select))).ToList() };
        }

        Rel VisitRel(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                {
                    var scan = (DbScanExpression)e;
                    return new Rel { Sql = "SELECT * FROM " + TableRef(scan.Target), Shape = Shape.FromType(scan.Target.ElementType) };
                }
                case DbExpressionKind.Filter:
                {
                    var filter = (DbFilterExpression)e;
                    var from = Bind(filter.Input);
                    return new Rel { Sql = "SELECT * FROM " + from + " WHERE " + Scalar(filter.Predicate), Shape = _scopes[filter.Input.VariableName].Shape };
                }
                case DbExpressionKind.Project:
                {
                    var project = (DbProjectExpression)e;
                    string suffix;
                    var from = BindMerging(project.Input, out suffix);
                    var cols = new List<string>();
                    Shape shape;
                    if (project.Projection is DbNewInstanceExpression ni && ni.ResultType.EdmType is RowType row)
                    {
                        for (int i = 0; i < ni.Arguments.Count; i++)
                            cols.Add(Scalar(ni.Arguments[i]) + " AS " + Q(row.Properties[i].Name));
                        shape = Shape.FromType(row);
                    }
                    else
                    {
                        var resolved = TryResolve(project.Projection);
                        if (resolved != null && resolved.Item2.Col == null)
                            shape = Rename(resolved.Item2, resolved.Item1, "", cols); // a whole structured variable: re-emit its columns
                        else
                        {
                            cols.Add(Scalar(project.Projection) + " AS \"value\"");
                            shape = Shape.Leaf("value");
                        }
                    }
                    return new Rel { Sql = "SELECT " + string.Join(", ", cols) + " FROM " + from + suffix, Shape = shape };
                }
                case DbExpressionKind.Sort:
                {
                    var sort = (DbSortExpression)e;
                    var from = Bind(sort.Input);
                    return new Rel { Sql = "SELECT * FROM " + from + OrderBy(sort.SortOrder), Shape = _scopes[sort.Input.VariableName].Shape };
                }
                case DbExpressionKind.Limit:
                {
                    var limit = (DbLimitExpression)e;
                    var inner = VisitRel(limit.Argument);
                    if (limit.Argument is DbSortExpression)
                        return new Rel { Sql = inner.Sql + " LIMIT " + Scalar(limit.Limit), Shape = inner.Shape };
                    return new Rel { Sql = "SELECT * FROM (" + inner.Sql + ") AS " + Q("lim" + (++_aliasCounter)) + " LIMIT " + Scalar(limit.Limit), Shape = inner.Shape };
                }
                case DbExpressionKind.Distinct:
                {
                    var inner = VisitRel(((DbDistinctExpression)e).Argument);
                    return new Rel { Sql = "SELECT DISTINCT * FROM (" + inner.Sql + ") AS " + Q("dst" + (++_aliasCounter)), Shape = inner.Shape };
                }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                {
                    var join = (DbJoinExpression)e;
                    var left = Bind(join.Left);
                    var right = Bind(join.Right);
                    var select = new List<string>();
                    var shape = Flatten(new[] { join.Left, join.Right }, select);
                    var keyword = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT OUTER JOIN ";
                    return new Rel { Sql = "SELECT " + string.Join(", ", select) + " FROM " + left + keyword + right + " ON " + Scalar(join.JoinCondition), Shape = shape };
                }
                case DbExpressionKind.GroupBy:
                {
                    var group = (DbGroupByExpression)e;
                    var inner = group.Input.Expression is DbScanExpression scan
                        ? new Rel { Sql = null, Shape = Shape.FromType(scan.Target.ElementType) }
                        : VisitRel(group.Input.Expression);
                    var from = inner.Sql == null ? TableRef(((DbScanExpression)group.Input.Expression).Target) : "(" + inner.Sql + ")";
                    _scopes[group.Input.VariableName] = new Scope { Alias = group.Input.VariableName, Shape = inner.Shape };
                    _scopes[group.Input.GroupVariableName] = _scopes[group.Input.VariableName];
                    var row = (RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType;
                    var keys = group.Keys.Select(Scalar).ToList();
                    var cols = new List<string>();
                    for (int i = 0; i < keys.Count; i++) cols.Add(keys[i] + " AS " + Q(row.Properties[i].Name));
                    for (int i = 0; i < group.Aggregates.Count; i++) cols.Add(Aggregate(group.Aggregates[i]) + " AS " + Q(row.Properties[keys.Count + i].Name));
                    return new Rel
                    {
                        Sql = "SELECT " + string.Join(", ", cols) + " FROM " + from + " AS " + Q(group.Input.VariableName)
                              + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : ""),
                        Shape = Shape.FromType(row)
                    };
                }
            }
            // Only scan, filter, project, sort, limit, distinct, inner and left outer join and
            // group by are handled. Skip, UnionAll, Except, Intersect, CrossJoin and FullOuterJoin
            // throw here, while the Npgsql provider translates them, for example Skip as OFFSET.
            throw new NotSupportedException("relational node " + e.ExpressionKind);
        }

        // PostgreSQL COUNT/MAX may return a wider type than EF reads (COUNT is int8), so cast to EF's result type
        string Aggregate(DbAggregate aggregate)
        {
            var fa = (DbFunctionAggregate)aggregate;
            string fn;
            switch (fa.Function.Name)
            {
                case "Count": fn = "COUNT"; break;
                case "Max": fn = "MAX"; break;
                // Only Count and Max are handled. Sum, Min and Avg throw here, unlike the Npgsql
                // provider, which emits SUM, MIN and AVG.
                default: throw new NotSupportedException("aggregate " + fa.Function.Name);
            }
            return "CAST(" + fn + "(" + (fa.Distinct ? "DISTINCT " : "") + string.Join(", ", fa.Arguments.Select(Scalar)) + ") AS " + PgTypeOf(fa.ResultType) + ")";
        }

        // ------------------------------------------------------------ scalar
        Tuple<string, Shape> TryResolve(DbExpression e)
        {
            if (e is DbVariableReferenceExpression v)
            {
                var scope = _scopes[v.VariableName];
                return Tuple.Create(scope.Alias, scope.Shape);
            }
            if (e is DbPropertyExpression p && p.Instance != null)
            {
                var inner = TryResolve(p.Instance);
                if (inner == null) return null;
                return Tuple.Create(inner.Item1, inner.Item2.Get(p.Property.Name));
            }
            return null;
        }

        string Scalar(DbExpression e)
        {
            switch (e)
            {
                case DbPropertyExpression _:
                case DbVariableReferenceExpression _:
                {
                    var r = TryResolve(e);
                    if (r == null || r.Item2.Col == null) throw new NotSupportedException("scalar reference " + e.ExpressionKind);
                    return r.Item1 == null ? Q(r.Item2.Col) : Q(r.Item1) + "." + Q(r.Item2.Col);
                }
                case DbConstantExpression c: return _dml ? AddParameter(c.ResultType, c.Value) : Literal(c.ResultType, c.Value);
                case DbNullExpression n: return _dml ? "NULL" : "CAST(NULL AS " + PgTypeOf(n.ResultType) + ")"; // untyped NULL is text in a query
                case DbParameterReferenceExpression pr: return "@" + pr.ParameterName;
                case DbComparisonExpression cmp:
                {
                    string op;
                    switch (cmp.ExpressionKind)
                    {
                        case DbExpressionKind.Equals: op = " = "; break;
                        case DbExpressionKind.NotEquals: op = " <> "; break;
                        case DbExpressionKind.LessThan: op = " < "; break;
                        case DbExpressionKind.LessThanOrEquals: op = " <= "; break;
                        case DbExpressionKind.GreaterThan: op = " > "; break;
                        default: op = " >= "; break;
                    }
                    return "(" + Scalar(cmp.Left) + op + Scalar(cmp.Right) + ")";
                }
                case DbAndExpression and: return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbOrExpression or: return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbNotExpression not: return "(NOT " + Scalar(not.Argument) + ")";
                case DbIsNullExpression isNull: return "(" + Scalar(isNull.Argument) + " IS NULL)";
                case DbArithmeticExpression arithmetic:
                {
                    if (arithmetic.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + Scalar(arithmetic.Arguments[0]) + ")";
                    string op;
                    switch (arithmetic.ExpressionKind)
                    {
                        case DbExpressionKind.Plus: op = " + "; break;
                        case DbExpressionKind.Minus: op = " - "; break;
                        case DbExpressionKind.Multiply: op = " * "; break;
                        case DbExpressionKind.Divide: op = " / "; break;
                        default: op = " % "; break;
                    }
                    return "(" + Scalar(arithmetic.Arguments[0]) + op + Scalar(arithmetic.Arguments[1]) + ")";
                }
                case DbCaseExpression caseExpression:
                {
                    var sb = new StringBuilder("CASE");
                    for (int i = 0; i < caseExpression.When.Count; i++)
                        sb.Append(" WHEN " + Scalar(caseExpression.When[i]) + " THEN " + Scalar(caseExpression.Then[i]));
                    sb.Append(" ELSE " + Scalar(caseExpression.Else) + " END");
                    return sb.ToString();
                }
                case DbCastExpression cast: return "CAST(" + Scalar(cast.Argument) + " AS " + PgTypeOf(cast.ResultType) + ")";
                case DbFunctionExpression function: return Function(function);
            }
            // Like and Exists nodes throw here, while the Npgsql provider emits LIKE and EXISTS
            // for them.
            throw new NotSupportedException("scalar node " + e.ExpressionKind);
        }

        // the canonical functions the project's queries use
        string Function(DbFunctionExpression function)
        {
            var f = function.Function;
            var a = function.Arguments.Select(Scalar).ToList();
            if (f.NamespaceName == "Edm")
            {
                switch (f.Name)
                {
                    case "ToLower": return "LOWER(" + a[0] + ")";
                    case "Trim": return "BTRIM(" + a[0] + ")";
                    case "Length": return "CAST(CHAR_LENGTH(" + a[0] + ") AS int4)";
                    case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                    case "IndexOf": return "CAST(STRPOS(" + a[1] + ", " + a[0] + ") AS int4)";
                    case "Substring": return "SUBSTR(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                }
            }
            // Any canonical function outside these six string functions throws in this stub;
            // ToUpper is one example, which the Npgsql provider turns into UPPER.
            throw new NotSupportedException("function " + f.NamespaceName + "." + f.Name);
        }

        string AddParameter(TypeUsage type, object value)
        {
            var name = "p" + _cmd.Parameters.Count;
            _cmd.Parameters.Add(new NpgsqlParameter { ParameterName = name, DbType = DbTypeOf(type), Value = value ?? DBNull.Value });
            return "@" + name;
        }

        static string Literal(TypeUsage type, object value)
        {
            var invariant = CultureInfo.InvariantCulture;
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return (bool)value ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Int16: return "CAST(" + ((short)value).ToString(invariant) + " AS int2)";
                case PrimitiveTypeKind.Int32: return ((int)value).ToString(invariant);
                case PrimitiveTypeKind.Int64: return "CAST(" + ((long)value).ToString(invariant) + " AS int8)";
                case PrimitiveTypeKind.Decimal: return "CAST(" + ((decimal)value).ToString(invariant) + " AS numeric)";
                case PrimitiveTypeKind.Double: return "CAST('" + ((double)value).ToString("R", invariant) + "' AS float8)";
                case PrimitiveTypeKind.String: return "E'" + ((string)value).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                case PrimitiveTypeKind.DateTime: return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant) + "'";
                case PrimitiveTypeKind.Time: return "TIME '" + ((TimeSpan)value).ToString("hh\\:mm\\:ss\\.ffffff", invariant) + "'";
                case PrimitiveTypeKind.Guid: return "CAST('" + value + "' AS uuid)";
            }
            // Byte, Single, Binary and DateTimeOffset constants throw in this stub, while the
            // Npgsql provider writes literals for them.
            throw new NotSupportedException("literal of type " + type.EdmType.Name);
        }

        // the store type of each EDM type (the names in NpgsqlProviderManifest.xml)
        public static string PgTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.Int16: return "int2";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
            }
            // Byte, Single and DateTimeOffset have no store type name in this stub; the Npgsql
            // manifest maps them to int2, float4 and timestamptz.
            throw new NotSupportedException("type " + kind);
        }

        static string PgTypeOf(TypeUsage type)
        {
            var primitive = (PrimitiveType)type.EdmType;
            return primitive.NamespaceName == "Edm" ? PgTypeName(primitive.PrimitiveTypeKind) : primitive.Name;
        }

        static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.String: return DbType.String;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Time: return DbType.Time;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
            }
            throw new NotSupportedException("parameter of type " + type.EdmType.Name);
        }
    }
}
