// Stand-in for the ERP host (SelroTro): general settings and the database the host hands its modules.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SelroTro.Ogolne
{
    public static class CLOgolne
    {
        /// <summary>Number of the default currency (1 = PLN, rate 1).</summary>
        public static int WalutaDomyslna { get; set; } = 1;
        /// <summary>Whether prices are shaped by discount groups.</summary>
        public static bool KsztaltowanieCenyRabat { get; set; } = true;
        public static int AktualnieWybranaFilia { get; set; } = 1;

        /// <summary>The ERP database file; created from erp.sql beside the host when missing.</summary>
        public static string SciezkaBazy { get; set; } = "erp.db";

        /// <summary>An open connection to the ERP database; the caller disposes it.</summary>
        public static IDbConnection ZwrocPolaczenie()
        {
            var path = Path.GetFullPath(SciezkaBazy);
            var create = !File.Exists(path);
            var connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            if (create)
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "erp.sql"));
                    command.ExecuteNonQuery();
                }
            return connection;
        }

        internal static List<Dictionary<string, object>> Zapytanie(string sql, params object[] parametry)
        {
            var rows = new List<Dictionary<string, object>>();
            using (var connection = ZwrocPolaczenie())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < parametry.Length; i++)
                {
                    var p = command.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = parametry[i] ?? DBNull.Value;
                    command.Parameters.Add(p);
                }
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        for (var i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        internal static string Tekst(this Dictionary<string, object> row, string name) => row[name]?.ToString();
        internal static int Calkowita(this Dictionary<string, object> row, string name) => row[name] == null ? 0 : Convert.ToInt32(row[name]);
        internal static decimal Liczba(this Dictionary<string, object> row, string name) => row[name] == null ? 0 : Convert.ToDecimal(row[name]);
    }
}
