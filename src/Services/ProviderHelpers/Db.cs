/*
 * Runs SQL on the connection the host returns, binding arguments by position as @p0, @p1 and so
 * on, and returns rows as dictionaries keyed by column name. Each Open first executes the embedded
 * baselinker.sql script, which the lazy field reads from the assembly once per process. The
 * extension readers at the end convert a row value to a string, number or date, and turn null into
 * a default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SelroTro.Ogolne;

namespace GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers
{
    /// <summary>
    /// Queries on the ERP database the host hands the module; values always go as parameters @p0, @p1, ...
    /// </summary>
    internal static class Db
    {
        /// <summary>
        /// Read on the first Open and kept for the rest of the process.
        /// </summary>
        private static readonly Lazy<string> _schema = new Lazy<string>(() =>
        {
            using (var stream = typeof(Db).Assembly.GetManifestResourceStream("baselinker.sql"))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        });

        /// <summary>An open connection with the module's own tables in place.</summary>
        public static IDbConnection Open()
        {
            var connection = CLOgolne.ZwrocPolaczenie();
            using (var command = connection.CreateCommand())
            {
                // The whole script runs on every Open, so it has to be repeatable on a database
                // that already has the tables.
                command.CommandText = _schema.Value;
                command.ExecuteNonQuery();
            }
            return connection;
        }

        public static IDbCommand Command(IDbConnection connection, string sql, object[] args, IDbTransaction transaction = null)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (var i = 0; i < args.Length; i++)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                // A null argument is bound as DBNull so it reaches the SQL as NULL.
                parameter.Value = args[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public static List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            using (var connection = Open())
                return Query(connection, null, sql, args);
        }

        public static List<Dictionary<string, object>> Query(IDbConnection connection, IDbTransaction transaction, string sql, params object[] args)
        {
            var rows = new List<Dictionary<string, object>>();
            // Every row is read into memory before the reader closes; a DBNull column is stored as
            // null, which the readers below turn into defaults.
            using (var command = Command(connection, sql, args, transaction))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
            return rows;
        }

        public static int Execute(string sql, params object[] args)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Each reader throws if the column name is not in the row; a null value gives null, 0 or
        /// DateTime.MinValue.
        /// </summary>
        public static string Str(this Dictionary<string, object> row, string name) => row[name]?.ToString();
        public static int Int(this Dictionary<string, object> row, string name) => row[name] == null ? 0 : Convert.ToInt32(row[name]);
        public static decimal Dec(this Dictionary<string, object> row, string name) => row[name] == null ? 0 : Convert.ToDecimal(row[name]);
        public static DateTime Date(this Dictionary<string, object> row, string name) => row[name] == null ? DateTime.MinValue : Convert.ToDateTime(row[name]);
    }
}
