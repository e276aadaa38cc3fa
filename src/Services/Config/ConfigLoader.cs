/*
 * Maps ConfigCommon's static settings to name/value rows in baselinker_config, where each row is
 * named after its property. Numbers are stored as invariant-culture text, booleans as
 * bool.ToString and the date in the round-trip "o" format. Load reads the rows and then marks
 * ConfigCommon as loaded, and Save writes every listed setting. SaveValue and LoadValue give
 * single-row access, which WarehouseConfigMonoState uses for its JSON.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;

namespace GALBEVIA.Integrations.BaseLinker.Services.Config
{
    /// <summary>
    /// Keeps ConfigCommon in the module's baselinker_config table of the ERP database.
    /// </summary>
    public static class ConfigLoader
    {
        public static void Load()
        {
            Config_FromDb();
            // Loaded is set only after reading succeeds, because a parse failure throws before
            // this line.
            ConfigCommon.Loaded = true;
        }

        /// <summary>Reads the stored settings into ConfigCommon; a setting never stored keeps its value.</summary>
        public static void Config_FromDb()
        {
            // A duplicate name among the rows would make ToDictionary throw.
            var values = Db.Query("SELECT name, value FROM baselinker_config").ToDictionary(r => r.Str("name"), r => r.Str("value"));
            // A stored null reads as an empty string; the current value is kept only when no row
            // has that name.
            string Get(string name, string current) => values.TryGetValue(name, out var value) ? value ?? string.Empty : current;
            // A missing row parses the current value back, and stored "30" gives 30, while an
            // empty or non-numeric stored text throws FormatException.
            int GetInt(string name, int current) => int.Parse(Get(name, current.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

            ConfigCommon.Token = Get(nameof(ConfigCommon.Token), ConfigCommon.Token);
            ConfigCommon.BaseUrl = Get(nameof(ConfigCommon.BaseUrl), ConfigCommon.BaseUrl);
            ConfigCommon.MainCategoryname = Get(nameof(ConfigCommon.MainCategoryname), ConfigCommon.MainCategoryname);
            // Any stored text other than exactly "True" reads as false, including lowercase "true"
            // and an empty value.
            ConfigCommon.NormalizeImagesBeforeUpload = Get(nameof(ConfigCommon.NormalizeImagesBeforeUpload), ConfigCommon.NormalizeImagesBeforeUpload.ToString()) == bool.TrueString;
            ConfigCommon.GetOrdersFromPastNumberOfDays = GetInt(nameof(ConfigCommon.GetOrdersFromPastNumberOfDays), ConfigCommon.GetOrdersFromPastNumberOfDays);
            ConfigCommon.GetAmountOfPing = GetInt(nameof(ConfigCommon.GetAmountOfPing), ConfigCommon.GetAmountOfPing);
            // StatusId is optional: an empty text, whether stored or current, means null, so the
            // empty string that Save writes for null reads back as null.
            var statusId = Get(nameof(ConfigCommon.StatusId), ConfigCommon.StatusId?.ToString(CultureInfo.InvariantCulture) ?? string.Empty);
            ConfigCommon.StatusId = statusId == string.Empty ? (int?)null : int.Parse(statusId, CultureInfo.InvariantCulture);
            ConfigCommon.ContractorId = GetInt(nameof(ConfigCommon.ContractorId), ConfigCommon.ContractorId);
            ConfigCommon.DeliveryCostArticleId = GetInt(nameof(ConfigCommon.DeliveryCostArticleId), ConfigCommon.DeliveryCostArticleId);
            ConfigCommon.LastAutoDownloadOrderId = GetInt(nameof(ConfigCommon.LastAutoDownloadOrderId), ConfigCommon.LastAutoDownloadOrderId);
            // The "o" format parsed with RoundtripKind keeps the DateTime's Kind, so a UTC value
            // saved with a trailing Z reads back as UTC.
            ConfigCommon.LastAutoDownloadOrdersDate = DateTime.Parse(Get(nameof(ConfigCommon.LastAutoDownloadOrdersDate), ConfigCommon.LastAutoDownloadOrdersDate.ToString("o")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        public static void Save()
        {
            var values = new Dictionary<string, string>
            {
                { nameof(ConfigCommon.Token), ConfigCommon.Token },
                { nameof(ConfigCommon.BaseUrl), ConfigCommon.BaseUrl },
                { nameof(ConfigCommon.MainCategoryname), ConfigCommon.MainCategoryname },
                { nameof(ConfigCommon.NormalizeImagesBeforeUpload), ConfigCommon.NormalizeImagesBeforeUpload.ToString() },
                { nameof(ConfigCommon.GetOrdersFromPastNumberOfDays), ConfigCommon.GetOrdersFromPastNumberOfDays.ToString(CultureInfo.InvariantCulture) },
                { nameof(ConfigCommon.GetAmountOfPing), ConfigCommon.GetAmountOfPing.ToString(CultureInfo.InvariantCulture) },
                { nameof(ConfigCommon.StatusId), ConfigCommon.StatusId?.ToString(CultureInfo.InvariantCulture) ?? string.Empty },
                { nameof(ConfigCommon.ContractorId), ConfigCommon.ContractorId.ToString(CultureInfo.InvariantCulture) },
                { nameof(ConfigCommon.DeliveryCostArticleId), ConfigCommon.DeliveryCostArticleId.ToString(CultureInfo.InvariantCulture) },
                { nameof(ConfigCommon.LastAutoDownloadOrderId), ConfigCommon.LastAutoDownloadOrderId.ToString(CultureInfo.InvariantCulture) },
                { nameof(ConfigCommon.LastAutoDownloadOrdersDate), ConfigCommon.LastAutoDownloadOrdersDate.ToString("o") }
            };
            // Each setting is written by its own SaveValue call.
            foreach (var value in values)
                SaveValue(value.Key, value.Value);
        }

        internal static void SaveValue(string name, string value)
        {
            Db.Execute("INSERT OR REPLACE INTO baselinker_config (name, value) VALUES (@p0, @p1)", name, value);
        }

        internal static string LoadValue(string name)
        {
            // Null when no row has that name; WarehouseConfigMonoState treats null or empty as
            // nothing stored.
            return Db.Query("SELECT value FROM baselinker_config WHERE name = @p0", name).Select(r => r.Str("value")).FirstOrDefault();
        }
    }
}
