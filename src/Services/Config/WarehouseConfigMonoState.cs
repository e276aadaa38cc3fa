using System.Collections.Generic;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;

namespace GALBEVIA.Integrations.BaseLinker.Services.Config
{
    /// <summary>
    /// The global stock configuration, one state shared by all instances and kept in the module's table.
    /// </summary>
    public class WarehouseConfigMonoState
    {
        private const string ConfigName = "WarehouseConfig";
        private static WarehouseConfigInstance _state;

        /// <param name="loadFromDb">reads the stored configuration into the shared state</param>
        /// <param name="defaultWhenMissing">with nothing stored, the state becomes the default over all known warehouses</param>
        public WarehouseConfigMonoState(bool loadFromDb, bool defaultWhenMissing)
        {
            if (loadFromDb)
            {
                var json = ConfigLoader.LoadValue(ConfigName);
                _state = string.IsNullOrEmpty(json) ? null : new WarehouseConfigInstance().FromJson(json);
            }
            if (_state == null && defaultWhenMissing)
                _state = Default();
        }

        public void FromInstance(WarehouseConfigInstance instance)
        {
            _state = instance;
        }

        public WarehouseConfigInstance ToInstance()
        {
            return new WarehouseConfigInstance().FromJson(_state.ToJson());
        }

        public void SaveToDb()
        {
            ConfigLoader.SaveValue(ConfigName, _state.ToJson());
        }

        public static WarehouseConfigInstance LoadGlobal()
        {
            return new WarehouseConfigMonoState(true, true).ToInstance();
        }

        /// <summary>No fixed value nor limits; only the ERP warehouses are counted.</summary>
        private static WarehouseConfigInstance Default()
        {
            var service = new StocksBaseLinkerService();
            var warehouses = new List<Warehouse>();
            warehouses.AddRange(service.GetLocalWarehouses());
            warehouses.AddRange(service.GetSelroTroWarehouses());
            warehouses.AddRange(service.GetAlternativeProvidersWarehouses());
            foreach (var warehouse in warehouses)
                warehouse.Calculate = warehouse.StoreType == StoreType.SelroTro;
            return new WarehouseConfigInstance { WarehousesSettings = warehouses };
        }
    }
}
