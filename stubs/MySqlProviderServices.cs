// Stand-in Entity Framework 6 provider for MariaDB (no EF6 provider for it is served): EF's own
// SQL Server provider writes the T-SQL for each query, which is rewritten here into MariaDB's
// dialect and run through MySqlConnector. Only the query shapes the portal uses are covered.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Stubs
{
    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest("2008");
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            MySqlCommand command = new MySqlCommand(ToMariaDb(sqlCommand.CommandText));
            foreach (DbParameter p in sqlCommand.Parameters)
            {
                command.Parameters.Add(new MySqlParameter(p.ParameterName, p.Value) { Direction = p.Direction, IsNullable = p.IsNullable });
            }
            return new MySqlCommandDefinition(command);
        }

        /// <summary>
        /// T-SQL as EF writes it, turned into MariaDB's dialect.
        /// </summary>
        public static string ToMariaDb(string sql)
        {
            sql = sql.Replace("[dbo].", "");
            sql = Regex.Replace(sql, @"N'((?:[^']|'')*)'", "'$1'");
            sql = Regex.Replace(sql, @"\[([^\]]+)\]", "`$1`");
            sql = Regex.Replace(sql, @"CAST\((.+?) AS bit\)", "($1)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @" AS (int|smallint|bigint|tinyint)\)", " AS SIGNED)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @" AS n?varchar\((max|\d+)\)\)", " AS CHAR)", RegexOptions.IgnoreCase);
            Match top;
            while ((top = Regex.Match(sql, @"SELECT TOP \((\d+)\) ")).Success)
            {
                // LIMIT goes where the SELECT ends: before the bracket that closes its subquery.
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && --depth < 0) break;
                }
                sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }

        private class MySqlCommandDefinition : DbCommandDefinition
        {
            private readonly MySqlCommand prototype;

            public MySqlCommandDefinition(MySqlCommand prototype)
            {
                this.prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                return prototype.Clone();
            }
        }
    }
}
