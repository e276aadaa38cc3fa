/*
 * Gathers warehouses from three sources (BaseLinker storages and external storages through API
 * calls, SelroTro warehouses from the magazyny table) and works out an article's stock, per
 * warehouse and as one figure for BaseLinker. CalculateArticleStock drives the work: it picks the
 * article's or the global stock configuration and returns its fixed stock unless that is ignored.
 * Otherwise it builds a Warehouse for each configured warehouse, groups them by source and calls
 * GetStocks once per group. Each warehouse's total then goes through its rules, and the warehouses
 * marked for calculation are summed and held within the configured limits.
 */
using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using Newtonsoft.Json.Linq;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// Warehouses of the three sources and the stock an article shows in BaseLinker.
    /// </summary>
    public class StocksBaseLinkerService
    {
        private readonly BaseLinkerApiClient _client = new BaseLinkerApiClient();

        /// <summary>BaseLinker's own storages.</summary>
        public List<Warehouse> GetLocalWarehouses()
        {
            // When the call gives null, an empty array takes its place, so the method returns an
            // empty list instead of failing.
            var storages = _client.Call<JArray>("getStoragesList", null, "storages", out _) ?? new JArray();
            return storages.Select(s => new Warehouse { ID = (string)s["storage_id"], StoreName = (string)s["name"], StoreType = StoreType.BaseLinker }).ToList();
        }

        public List<Warehouse> GetSelroTroWarehouses()
        {
            // Ids are read as strings so they compare directly with the string storage ids of the
            // two API sources.
            return Db.Query("SELECT mag_id, nazwa FROM magazyny ORDER BY mag_id")
                .Select(r => new Warehouse { ID = r.Str("mag_id"), StoreName = r.Str("nazwa"), StoreType = StoreType.SelroTro }).ToList();
        }

        /// <summary>The external storages BaseLinker reaches (other shops and wholesalers).</summary>
        public List<Warehouse> GetAlternativeProvidersWarehouses()
        {
            var storages = _client.Call<JArray>("getExternalStoragesList", null, "storages", out _) ?? new JArray();
            return storages.Select(s => new Warehouse { ID = (string)s["storage_id"], StoreName = (string)s["name"], StoreType = StoreType.External }).ToList();
        }

        /// <summary>Warehouse id and the article's quantity there, for the warehouses of one source.</summary>
        public List<KeyValuePair<string, int>> GetStocks(List<Warehouse> warehouses, string articleId, StoreType storeType)
        {
            var result = new List<KeyValuePair<string, int>>();
            // A missing or empty list, or an article id that is not an integer (for example
            // "A12"), gives an empty result without touching the database or the API.
            if (warehouses == null || warehouses.Count == 0 || !int.TryParse(articleId, out var artId))
                return result;
            switch (storeType)
            {
                case StoreType.SelroTro:
                    // Here the list serves only for the emptiness check: the query returns rows
                    // for every warehouse that holds the article, and the caller keeps the ids it
                    // wants. The int cast drops any fraction of ilosc, so 2.7 becomes 2.
                    result.AddRange(Db.Query("SELECT mag_id, ilosc FROM stany WHERE art_id = @p0", artId)
                        .Select(r => new KeyValuePair<string, int>(r.Str("mag_id"), (int)r.Dec("ilosc"))));
                    break;
                case StoreType.BaseLinker:
                    // The whole article mapping list is loaded and searched; the first entry with
                    // this ArtId supplies the product id, and an article with no mapping gets no
                    // BaseLinker quantities.
                    var productId = new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand().Where(a => a.ArtId == artId).Select(a => a.ProductId).FirstOrDefault();
                    if (string.IsNullOrEmpty(productId))
                        break;
                    foreach (var warehouse in warehouses)
                    {
                        // Makes one API call per warehouse and keeps only the entries for this
                        // product, filed under that warehouse's id.
                        var products = _client.Call<JArray>("getProductsQuantity", new { storage_id = warehouse.ID }, "products", out _) ?? new JArray();
                        result.AddRange(products.Where(p => (string)p["product_id"] == productId).Select(p => new KeyValuePair<string, int>(warehouse.ID, (int)p["quantity"])));
                    }
                    break;
                case StoreType.External:
                    // The article's prefix_indeks is the SKU matched against each external
                    // product's sku.
                    var sku = Db.Query("SELECT prefix_indeks FROM artykuly WHERE art_id = @p0", artId).Select(r => r.Str("prefix_indeks")).FirstOrDefault();
                    foreach (var warehouse in warehouses)
                    {
                        var products = _client.Call<JArray>("getExternalStorageProductsQuantity", new { storage_id = warehouse.ID }, "products", out _) ?? new JArray();
                        result.AddRange(products.Where(p => (string)p["sku"] == sku).Select(p => new KeyValuePair<string, int>(warehouse.ID, (int)p["quantity"])));
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// For callers that need only the figure and not the warehouse breakdown.
        /// </summary>
        public string CalculateArticleStock(string articleId)
        {
            return CalculateArticleStock(articleId, out _);
        }

        /// <summary>
        /// The quantity for BaseLinker under the article's own stock configuration, else the global
        /// one: the fixed value (the warehouse list is then unknown, null), or the sum of the
        /// calculated warehouses under their rules, held within the global minimum and maximum.
        /// </summary>
        public string CalculateArticleStock(string articleId, out List<Warehouse> warehousesWithStock)
        {
            // Stays null when the fixed stock is returned, since no warehouse is consulted then.
            warehousesWithStock = null;
            // A non-numeric id skips the per-article lookup, so the global configuration is used.
            var articleConfig = int.TryParse(articleId, out var artId) ? new ArticleBaseLinkerService().GetSingleArticleStockConfig_BaseLinkerCommand(artId) : null;
            var config = string.IsNullOrEmpty(articleConfig) ? new WarehouseConfigInstance().FromGlobal() : new WarehouseConfigInstance().FromJson(articleConfig);
            // With fixed stock in force the figure is that value alone; for example, FixedStock 5
            // gives "5" whatever the warehouses hold.
            if (!config.IgnoreFixedStock)
                return config.FixedStock.ToString();

            warehousesWithStock = config.WarehousesSettings.Select(w => new Warehouse(w)).ToList();
            // Grouping by source lets GetStocks run once per source rather than once per
            // warehouse.
            foreach (var group in warehousesWithStock.GroupBy(w => w.StoreType).ToList())
            {
                var stocks = GetStocks(group.ToList(), articleId, group.Key);
                foreach (var warehouse in group)
                {
                    // Summing the entries with this id gives 0 for a warehouse with none and adds
                    // up repeats (rows of 3 and 4 give 7). The quantity has to be set before
                    // ApplyWarehouseRules runs on it.
                    warehouse.ActualStockQuantity = stocks.Where(s => s.Key == warehouse.ID).Sum(s => s.Value);
                    warehouse.ApplyWarehouseRules();
                }
            }
            // Sums the quantity left after the rules (BaseLinkerStockQuantity), not the raw
            // ActualStockQuantity, and only for warehouses marked Calculate.
            var stock = warehousesWithStock.Where(w => w.Calculate).Sum(w => w.BaseLinkerStockQuantity);
            // The minimum is applied before the maximum, so when the minimum exceeds the maximum
            // the maximum wins: a sum of 2 with minimum 5 and maximum 3 becomes 5, then 3.
            if (!config.IgnoreMinimumStock && stock < config.MinimumStock)
                stock = config.MinimumStock;
            if (!config.IgnoreMaximumStock && stock > config.MaximumStock)
                stock = config.MaximumStock;
            return stock.ToString();
        }
    }
}
