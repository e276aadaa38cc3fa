using System.Collections.Generic;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using Newtonsoft.Json;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// One warehouse of the stock configuration with its rules and stocks.
    /// </summary>
    public class Warehouse
    {
        public string ID { get; set; } = string.Empty;
        public StoreType StoreType { get; set; } = StoreType.unknown;
        public string StoreName { get; set; }
        public string StoreDescription { get; set; }
        [JsonIgnore] public string StoreTypeStr => StoreType.GetString();
        public bool Calculate { get; set; } = true;
        public bool IgnoreMinimumStock { get; set; } = true;
        public bool IgnoreMaximumStock { get; set; } = true;
        public int MinimumStock { get; set; }
        public int MaximumStock { get; set; }
        [JsonIgnore] public int ActualStockQuantity { get; set; }
        [JsonIgnore] public int BaseLinkerStockQuantity { get; set; }

        public Warehouse() { }

        public Warehouse(Warehouse other)
        {
            if (other == null) return;
            ID = other.ID; StoreType = other.StoreType; StoreName = other.StoreName; StoreDescription = other.StoreDescription;
            Calculate = other.Calculate; IgnoreMinimumStock = other.IgnoreMinimumStock; IgnoreMaximumStock = other.IgnoreMaximumStock;
            MinimumStock = other.MinimumStock; MaximumStock = other.MaximumStock;
            ActualStockQuantity = other.ActualStockQuantity; BaseLinkerStockQuantity = other.BaseLinkerStockQuantity;
        }

        /// <summary>
        /// An ignored limit is zeroed; the quantity for BaseLinker is the actual stock held within
        /// the limits that apply, and 0 when the warehouse is not calculated.
        /// </summary>
        public void ApplyWarehouseRules()
        {
            if (IgnoreMinimumStock) MinimumStock = 0;
            if (IgnoreMaximumStock) MaximumStock = 0;
            var quantity = ActualStockQuantity < 0 ? 0 : ActualStockQuantity;
            if (!IgnoreMinimumStock && quantity < MinimumStock) quantity = MinimumStock;
            if (!IgnoreMaximumStock && quantity > MaximumStock) quantity = MaximumStock;
            BaseLinkerStockQuantity = Calculate ? quantity : 0;
        }
    }

    /// <summary>
    /// A stock configuration: the global one, or an article's own.
    /// </summary>
    public class WarehouseConfigInstance
    {
        public bool IgnoreFixedStock { get; set; } = true;
        public int FixedStock { get; set; }
        public bool IgnoreMinimumStock { get; set; } = true;
        public bool IgnoreMaximumStock { get; set; } = true;
        public int MinimumStock { get; set; }
        public int MaximumStock { get; set; }
        public List<Warehouse> WarehousesSettings { get; set; } = new List<Warehouse>();

        public WarehouseConfigInstance FromJson(string json)
        {
            return JsonConvert.DeserializeObject<WarehouseConfigInstance>(json);
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// The saved global configuration, or a default one over all known warehouses.
        /// </summary>
        public WarehouseConfigInstance FromGlobal()
        {
            return Services.Config.WarehouseConfigMonoState.LoadGlobal();
        }
    }
}
