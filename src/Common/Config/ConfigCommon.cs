/*
 * Static settings shared process-wide through properties, so every reader sees one copy and any
 * write is seen at once by all code. Ids start at -1, the journal position at 0 and its date at
 * DateTime.MinValue until loaded or set.
 */
using System;

namespace GALBEVIA.Integrations.BaseLinker.Common.Config
{
    /// <summary>
    /// The module's settings; ConfigLoader reads and writes them. An unset id is -1.
    /// </summary>
    public static class ConfigCommon
    {
        public static string Token { get; set; } = string.Empty;
        public static string BaseUrl { get; set; } = string.Empty;
        public static string MainCategoryname { get; set; } = "Kategoria Główna";
        public static bool NormalizeImagesBeforeUpload { get; set; }
        public static int GetOrdersFromPastNumberOfDays { get; set; }
        public static int GetAmountOfPing { get; set; }
        /// <summary>
        /// Nullable, unlike the other ids, so "no status" is null rather than -1.
        /// </summary>
        public static int? StatusId { get; set; }
        public static int ContractorId { get; set; } = -1;
        public static int DeliveryCostArticleId { get; set; } = -1;
        public static int LastAutoDownloadOrderId { get; set; }
        public static DateTime LastAutoDownloadOrdersDate { get; set; }
        /// <summary>
        /// A plain flag; nothing in this class sets it or reads it.
        /// </summary>
        public static bool Loaded { get; set; }
    }
}
