/*
 * Shows and saves stock settings for BaseLinker, either the global configuration (Common mode) or
 * one article's own configuration (Article mode). On load it reads the matching
 * WarehouseConfigInstance and gathers warehouses from the local, SelroTro and alternative-provider
 * sources. In Article mode it also fills each warehouse's actual stock for the article.
 * RefreshView then copies the config's per-warehouse settings onto that list, recomputes
 * per-warehouse BaseLinker quantities and fills the two summary labels and the grid. BindModel
 * ties the global controls straight to the config object, so edits change _warehousesConfig at
 * once, and the save button writes it to the database or to the article.
 */
using SelroTro.Ogolne;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public partial class FrmConfigStocks2 : Form
    {
        private bool killTask = false;
        public string ArticleIdStr
        {
            get { return ArticleId.ToString(); }
        }
        public int ArticleId { get; private set; }

        /// <summary>
        /// Chosen once in the constructor; it decides which config loader returns a value, whether
        /// actual stocks are fetched and which save branch runs.
        /// </summary>
        public StocksConfigurationMode Mode { get; private set; }
        int eFired = 0;

        public FrmConfigStocks2(StocksConfigurationMode mode, int articleId = 0, string caption = "")
        {
            InitializeComponent();
            Mode = mode;
            ArticleId = articleId;
            if (!string.IsNullOrEmpty(caption))
            {
                Text = Text + " " + caption;
            }

            // Only Article mode offers the personalize switch; in Common mode the global controls
            // stay visible because CheckPersonalize does nothing there.
            chbPersonalizeForArticle.Visible = Mode == StocksConfigurationMode.Article;

        }

        /// <summary>
        /// Wyliczona konfiguracja magazynów: Artykuł/Globalna
        /// </summary>
        private WarehouseConfigInstance _warehousesConfig { get; set; } = null;

        /// <summary>
        /// Lista Wszystkich magazynów z systemu BaseLinkera
        /// </summary>
        private List<Common.Entities.Warehouse> _warehouses { get; set; } = null;

        #region Eventy

        private void FrmConfigStocks2_Load(object sender, EventArgs e)
        {
            // The order here matters: the config must exist before RefreshView, because
            // SetWarehouseConfig rebuilds _warehouses from the config's WarehousesSettings.
            // BindModel comes last because its bindings need a non-null _warehousesConfig.
            if (Mode == StocksConfigurationMode.Article)
            {
                _warehousesConfig = GetArticleWarehouseConfig(ArticleId);
            }
            else
            {
                _warehousesConfig = GetGlobalWarehouseConfig();
            }

            _warehouses = GetWarehouses();
            // SetActualStocks works on the full list before RefreshView narrows it to the
            // warehouses named in the config.
            _warehouses = SetActualStocks(_warehouses, ArticleIdStr);

            RefreshView();
            CheckPersonalize();

            Mock();
            BindModel();
        }

        private void chbPersonalizeForArticle_CheckedChanged(object sender, EventArgs e)
        {
            CheckPersonalize();
            RefreshView();
        }


        /// <summary>
        /// swapCalculateFlag false keeps each warehouse's existing Calculate flag.
        /// applyArticleConfigRusesToWarehouse false skips rebuilding from the config, so the
        /// current _warehouses objects are recalculated as they stand.
        /// </summary>
        private void RefreshView(bool swapCalculateFlag = true, bool applyArticleConfigRusesToWarehouse = true)
        {
            if (applyArticleConfigRusesToWarehouse)
            {
                _warehouses = SetWarehouseConfig(_warehouses, _warehousesConfig, swapCalculateFlag);
            }

            _warehouses = CalculateStocksForWarehouses(_warehouses);

            lblBaseLinkerStockValue.Text = CalculateBaseLinkerStockForArticle(_warehouses, _warehousesConfig).ToString();
            lblActualStockValue.Text = GetActualStockForArticle(_warehouses).ToString();

            BindStocksGrid();
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            if (!ValidateGeneralWareHouseSettings())
            {
                return;
            }

            // Sorting by StoreType fixes the order in which the warehouse settings are stored in
            // the config.
            _warehouses = _warehouses.OrderBy(wh => wh.StoreType).ToList();

            if (Mode == StocksConfigurationMode.Common)
            {
                // The numeric boxes are already bound to these properties; copying them again
                // writes the shown values before saving.
                _warehousesConfig.MaximumStock = Convert.ToInt32(numGlobalMaxStock.Value);
                _warehousesConfig.MinimumStock = Convert.ToInt32(numGlobalMinStock.Value);
                _warehousesConfig.FixedStock = Convert.ToInt32(numGlobalFixedStock.Value);
                _warehousesConfig.WarehousesSettings = _warehouses;

                WarehouseConfigMonoState configState = new WarehouseConfigMonoState(false, false);
                configState.FromInstance(_warehousesConfig);
                configState.SaveToDb();

                DialogResult = DialogResult.OK;
                Close();
            }
            else if (Mode == StocksConfigurationMode.Article)
            {
                // Answering No saves nothing, but the form still closes with DialogResult.OK
                // below.
                if (MessageBox.Show("Zapisać konfigurację indywidualną?", "Zapisywanie konfiguracji stanów magazynowych", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // configStr stays null when personalization is off, so the service call gets
                    // null instead of JSON for this article.
                    string configStr = null;

                    if (chbPersonalizeForArticle.Checked)
                    {
                        _warehousesConfig.WarehousesSettings = _warehouses;
                        configStr = _warehousesConfig.ToJson();
                    }

                    new ArticleBaseLinkerService().SetSingleArticleStockConfig_BaseLinkerCommand(ArticleId, configStr);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }


        /// <summary>
        /// Both radio buttons share this handler. The MIN and MAX boxes show for the min/max mode
        /// and the fixed box shows for the fixed mode.
        /// </summary>
        private void RadioGroup_CheckedChanged(object sender, EventArgs e)
        {
            gbxGlobalMAX.Visible = rbUseMinMaxGlobal.Checked;
            gbxGlobalMIN.Visible = rbUseMinMaxGlobal.Checked;
            gbxGlobalFixed.Visible = rbUseFixedStockValue.Checked;
        }

        #endregion

        /// <summary>
        /// Returns null outside Common mode, so Load ends up with exactly one non-null config.
        /// </summary>
        private WarehouseConfigInstance GetGlobalWarehouseConfig()
        {
            if (Mode != StocksConfigurationMode.Common)
            {
                return null;
            }

            return new WarehouseConfigInstance().FromGlobal();
        }

        private WarehouseConfigInstance GetArticleWarehouseConfig(int articleId)
        {
            if (Mode != StocksConfigurationMode.Article)
            {
                return null;
            }

            string articleJsonConfig = new ArticleBaseLinkerService().GetSingleArticleStockConfig_BaseLinkerCommand(articleId);

            // Changing Checked here raises chbPersonalizeForArticle_CheckedChanged while
            // _warehousesConfig and _warehouses are still null. The null checks in the helpers
            // then yield a null list, zero labels and no grid load.
            chbPersonalizeForArticle.Checked = !string.IsNullOrEmpty(articleJsonConfig); //Jeżeli nie jest pusta to znaczy ze istnieje

            if (!string.IsNullOrEmpty(articleJsonConfig)) // Jeżeli owa konfiguracja istnieje to parsuje ją na obiekt, a jak nie to zrob z globalnej
            {
                return new WarehouseConfigInstance().FromJson(articleJsonConfig);
            }

            // With no saved JSON, the article starts from a copy of the global configuration.
            return new WarehouseConfigInstance().FromGlobal();
        }

        /// <summary>
        /// Zwraca wszystkie magazyny lokalne z baselinker-a
        /// </summary>
        /// <returns>Liste magazynów lokalnych z unikalnym ID ustawionym na BaseLinkerApiId</returns>
        private List<Common.Entities.Warehouse> GetWarehouses()
        {
            StocksBaseLinkerService stockBaseLinkerService = new StocksBaseLinkerService();

            return stockBaseLinkerService.GetLocalWarehouses()
                .Concat(stockBaseLinkerService.GetSelroTroWarehouses())
                .Concat(stockBaseLinkerService.GetAlternativeProvidersWarehouses()).ToList();
        }

        /// <summary>
        /// In Common mode the list is returned unchanged and no stock is fetched. In Article mode
        /// the result is rebuilt type by type in the order of the StoreType values, so warehouses
        /// whose type is StoreType.unknown are left out.
        /// </summary>
        private List<Common.Entities.Warehouse> SetActualStocks(List<Common.Entities.Warehouse> warehouses, string articleId)
        {
            if (Mode != StocksConfigurationMode.Article)
            {
                return warehouses;
            }

            StocksBaseLinkerService stockBaseLinkerService = new StocksBaseLinkerService();

            List<Common.Entities.Warehouse> warehouseWithStocks = new List<Common.Entities.Warehouse>();

            StoreType[] values = (StoreType[])System.Enum.GetValues(typeof(StoreType));
            foreach (var storageType in values)
            {
                if (storageType == StoreType.unknown) continue;


                // Zawężam do wszystkich warehouse danego typu np. wszystkie z BaseLinkera
                // następnie pobieram do nich stany z BL.
                List<Common.Entities.Warehouse> warehousesOfTypeWithoutStock = warehouses.Where(wh => wh.StoreType == storageType).ToList();
                var stocksOfType = stockBaseLinkerService.GetStocks(warehousesOfTypeWithoutStock, articleId, storageType);

                foreach (var warehouse in warehousesOfTypeWithoutStock)
                {
                    // Every entry whose Key equals the warehouse ID is added up, and a negative
                    // total becomes 0. Example: entries ("A", 3) and ("A", -5) give -2, so
                    // warehouse "A" gets 0.
                    warehouse.ActualStockQuantity = stocksOfType.Sum(whWithStock => whWithStock.Key == warehouse.ID ? whWithStock.Value : 0);
                    if (warehouse.ActualStockQuantity < 0)
                        warehouse.ActualStockQuantity = 0;
                }

                warehouseWithStocks.AddRange(warehousesOfTypeWithoutStock);
            }
            return warehouseWithStocks;
        }

        /// <summary>
        /// The result holds one warehouse for each entry in config.WarehousesSettings. Fetched
        /// warehouses that the config does not list are dropped. A null list or null config gives
        /// null.
        /// </summary>
        private List<Common.Entities.Warehouse> SetWarehouseConfig(List<Common.Entities.Warehouse> warehousesWithStock, WarehouseConfigInstance config, bool swapCalculateFlag = true)
        {
            if (warehousesWithStock == null || config == null)
            {
                return null;
            }

            List<Common.Entities.Warehouse> wharehousesConfigFilled = new List<Common.Entities.Warehouse>();

            foreach (var configWarehouse in config.WarehousesSettings)
            {
                // Sprawdzam czy config.warehouse istnieje w liście magazynów
                Common.Entities.Warehouse warehouse = warehousesWithStock.SingleOrDefault(wh => wh.ID == configWarehouse.ID && wh.StoreType == configWarehouse.StoreType) ?? new Common.Entities.Warehouse();

                // Jeżeli nie istnieje to ustawia wszystko z configu na wszelki wypadek
                if (warehouse.ID == string.Empty)
                {
                    warehouse.ID = configWarehouse.ID;
                    warehouse.StoreType = configWarehouse.StoreType;
                    warehouse.StoreName = configWarehouse.StoreName;
                }

                // With swapCalculateFlag false a matched warehouse keeps its current Calculate
                // flag. Every other limit setting and the description still come from the config.
                if (swapCalculateFlag)
                {
                    warehouse.Calculate = configWarehouse.Calculate;
                }

                warehouse.IgnoreMinimumStock = configWarehouse.IgnoreMinimumStock;
                warehouse.IgnoreMaximumStock = configWarehouse.IgnoreMaximumStock;
                warehouse.MinimumStock = configWarehouse.MinimumStock;

                warehouse.MaximumStock = configWarehouse.MaximumStock;
                // The BaseLinker quantity is reset here; CalculateStocksForWarehouses sets it
                // again.
                warehouse.BaseLinkerStockQuantity = 0;
                warehouse.StoreDescription = configWarehouse.StoreDescription;
                wharehousesConfigFilled.Add(warehouse);
            }

            return wharehousesConfigFilled;
        }


        /// <summary>
        /// Reads the form's _warehousesConfig, not a parameter, so that field must be set before
        /// this runs. Each warehouse is handled on its own thread-pool item and changes only
        /// itself.
        /// </summary>
        public List<Common.Entities.Warehouse> CalculateStocksForWarehouses(List<Common.Entities.Warehouse> warehouses)
        {
            if (warehouses == null)
            {
                return null;
            }

            Parallel.ForEach(warehouses, (warehouse) =>
            {
                // When the fixed stock is in use, per-warehouse quantities are zeroed, because the
                // article total becomes FixedStock.
                if (!_warehousesConfig.IgnoreFixedStock)
                {
                    warehouse.BaseLinkerStockQuantity = 0;
                }
                else
                {
                    warehouse.ApplyWarehouseRules();
                }
            });

            return warehouses;
        }

        /// <summary>
        /// Adds BaseLinkerStockQuantity only over warehouses whose Calculate flag is set. It
        /// returns FixedStock when the fixed mode is on; otherwise it clamps the sum to MIN and
        /// then MAX, skipping any limit marked as ignored.
        /// </summary>
        private int CalculateBaseLinkerStockForArticle(List<Common.Entities.Warehouse> warehouses, WarehouseConfigInstance config)
        {
            if (warehouses == null || config == null)
            {
                return 0;
            }

            int baseLinkerStock = warehouses.Where(wh => wh.Calculate).Sum(wh => wh.BaseLinkerStockQuantity);


            if (!config.IgnoreFixedStock)
            {
                return config.FixedStock;
            }

            // Example: with a sum of 3, MIN 5 and MAX 10 the result is 5; with a sum of 12 it is
            // 10. MAX is applied last, so with MIN 8 and MAX 4 a sum of 2 becomes 8 and then 4.
            if (baseLinkerStock < config.MinimumStock && !config.IgnoreMinimumStock)
                baseLinkerStock = config.MinimumStock;
            if (baseLinkerStock > config.MaximumStock && !config.IgnoreMaximumStock)
                baseLinkerStock = config.MaximumStock;

            return baseLinkerStock;
        }



        /// <summary>
        /// Adds up actual stock over every warehouse, whatever its Calculate flag, so it can differ
        /// from the BaseLinker figure.
        /// </summary>
        public int GetActualStockForArticle(List<Common.Entities.Warehouse> warehouses)
        {
            if (warehouses == null)
            {
                return 0;
            }
            return warehouses.Sum(wh => wh.ActualStockQuantity);
        }

        /// <summary>
        /// In Article mode an unchecked personalize box hides the global settings, the grid and the
        /// summary, since the global configuration then applies.
        /// </summary>
        private void CheckPersonalize()
        {
            if (Mode == StocksConfigurationMode.Article)
            {
                gbGlobalStocks.Visible = chbPersonalizeForArticle.Checked;
                ucBaseLinkerStockGrid.Visible = chbPersonalizeForArticle.Checked;
                gbSummary.Visible = chbPersonalizeForArticle.Checked;
            }
        }

        private void Mock()
        {
        }


        private void FrmConfigStocks2_FormClosed(object sender, FormClosedEventArgs e)
        {
            killTask = true;
        }

        #region Bindings

        private void BindModel()
        {
            // The radio states are set first, so the view matches the config before the bindings
            // take over.
            rbUseFixedStockValue.Checked = !_warehousesConfig.IgnoreFixedStock;
            rbUseMinMaxGlobal.Checked = _warehousesConfig.IgnoreFixedStock;
            // Format and Parse both invert the value, so the fixed-stock radio is checked exactly
            // when IgnoreFixedStock is false, and checking it writes false back.
            Binding ignoreFixedStockBin = new Binding("Checked", _warehousesConfig, "IgnoreFixedStock", true, DataSourceUpdateMode.OnPropertyChanged);
            ignoreFixedStockBin.Format += GiveOppositeBool;
            ignoreFixedStockBin.Parse += GiveOppositeBool;
            rbUseFixedStockValue.DataBindings.Add(ignoreFixedStockBin);


            // OnPropertyChanged pushes every click or spin into _warehousesConfig right away;
            // ValidateGeneralWareHouseSettings and the summary read those values.
            chbIgnoreMinGlobal.DataBindings.Add(new Binding("Checked", _warehousesConfig, "IgnoreMinimumStock", true, DataSourceUpdateMode.OnPropertyChanged));
            chbIgnoreMaxGlobal.DataBindings.Add(new Binding("Checked", _warehousesConfig, "IgnoreMaximumStock", true, DataSourceUpdateMode.OnPropertyChanged));

            numGlobalFixedStock.DataBindings.Add(new Binding("Value", _warehousesConfig, "FixedStock", true, DataSourceUpdateMode.OnPropertyChanged));
            numGlobalMinStock.DataBindings.Add(new Binding("Value", _warehousesConfig, "MinimumStock", true, DataSourceUpdateMode.OnPropertyChanged));
            numGlobalMaxStock.DataBindings.Add(new Binding("Value", _warehousesConfig, "MaximumStock", true, DataSourceUpdateMode.OnPropertyChanged));

            // Never means this one-way binding only greys out the MIN box while IgnoreMinimumStock
            // is true; it never writes back.
            Binding iMinEnableBind = new Binding("Enabled", _warehousesConfig, "IgnoreMinimumStock", true, DataSourceUpdateMode.Never);
            iMinEnableBind.Format += GiveOppositeBool;
            numGlobalMinStock.DataBindings.Add(iMinEnableBind);

            Binding iMaxEnableBind = new Binding("Enabled", _warehousesConfig, "IgnoreMaximumStock", true, DataSourceUpdateMode.Never);
            iMaxEnableBind.Format += GiveOppositeBool;
            numGlobalMaxStock.DataBindings.Add(iMaxEnableBind);

            // The grid is enabled only while the min/max radio is checked, so in fixed mode it
            // cannot be edited.
            Binding fixedStockEnableBind = new Binding("Enabled", rbUseMinMaxGlobal, "Checked", true, DataSourceUpdateMode.Never);

            ucBaseLinkerStockGrid.DataBindings.Add(fixedStockEnableBind);



            BindStocksGrid();

            Refresh();
        }


        private void GiveOppositeBool(object sender, ConvertEventArgs e)
        {
            e.Value = !((Boolean)e.Value);
        }

        /// <summary>
        /// Checks MIN against MAX only when neither limit is ignored; returning false stops the
        /// save. Example: MIN 8 and MAX 4 both active fail, but they pass if either is ignored.
        /// </summary>
        bool ValidateGeneralWareHouseSettings()
        {
            if (!_warehousesConfig.IgnoreMaximumStock && !_warehousesConfig.IgnoreMinimumStock)
            {
                if (_warehousesConfig.MinimumStock > _warehousesConfig.MaximumStock)
                {
                    MessageBox.Show("Wartość Minimum Nie może być większa od Maximum globalnego!");
                    return false;
                }
            }
            return true;
        }

        private void BindStocksGrid()
        {
            // An empty or null list leaves whatever the grid showed before.
            if (_warehouses == null || _warehouses.Count < 1)
                return;

            ucBaseLinkerStockGrid.LoadData(_warehouses, Mode);
        }
        private void btnRefreshSummary_Click(object sender, EventArgs e)
        {
            PrintDebug("btnRefreshSummary_Click");
            // Both flags are false so that the summary is recomputed from the current warehouse
            // objects without resetting them from the config.
            RefreshView(false, false);

        }
        private void PrintDebug(string methodName)
        {
            return;
        }
        #endregion
    }
}
