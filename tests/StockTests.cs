/*
 * Tests that drive the stock configuration dialogs and then check what was stored and how article
 * stock is calculated from it. Each test creates a fresh TestEnvironment and runs its body on the
 * UI thread through Ui.Run. The dialog tests set up a Modals answer function that edits each
 * dialog as it opens. They then open the module window and click the button that shows the dialog.
 * Once the Modals block is disposed, they read the saved settings back through
 * WarehouseConfigInstance.FromGlobal and StocksBaseLinkerService.CalculateArticleStock. The last
 * test skips the dialogs and writes the configuration through the Save helper instead.
 */
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using Xunit;

namespace BaseLinker.Tests
{
    /// <summary>Stock configuration: the global one from Konfiguracja and an article's own from the edit form.</summary>
    public class StockTests
    {
        /// <summary>
        /// One answer function handles two dialogs: the warehouse edit dialog, which is opened by
        /// the double-click inside the stock dialog, and the stock dialog itself. Modals answers
        /// nested dialogs too because it also checks from Application.Idle while the outer dialog's
        /// loop runs.
        /// </summary>
        [Fact]
        public void GlobalConfigurationListsAllWarehousesChecksEditsAndComesBack()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    // The flags prove the callback branches actually ran. An assertion that throws
                    // inside the callback is only rethrown when Modals is disposed.
                    var checkedForm = false;
                    var minAboveMaxRefused = false;
                    using (var modals = new Modals(dialog =>
                    {
                        if (dialog is FrmEditWareHouseSettings edit)
                        {
                            // Both ignore flags are cleared so the limits are checked. Minimum 5
                            // above maximum 3 must fail validation, then maximum 10 makes the
                            // model valid before OK closes the dialog.
                            edit.Model.IgnoreMinimumStock = edit.Model.IgnoreMaximumStock = false;
                            edit.Model.MinimumStock = 5;
                            edit.Model.MaximumStock = 3;
                            minAboveMaxRefused = !edit.ValidateModel();
                            edit.Model.MaximumStock = 10;
                            edit.Model.Calculate = false;
                            return DialogResult.OK;
                        }
                        // Any other modal, such as a message box, is closed with OK.
                        if (!(dialog is FrmConfigStocks2 stocks))
                            return DialogResult.OK;
                        var grid = Ui.Field<UcBaseLinkerStockGrid>(stocks, "ucBaseLinkerStockGrid");
                        // Expected order is the BaseLinker warehouse, two ERP warehouses, then an
                        // external one, so row 1 is warehouse "1".
                        Assert.Equal(new[] { "bl_1", "1", "2", "shop_7" }, grid.Warehouses.Select(w => w.ID));
                        Assert.Equal("BaseLinker,SelroTro,SelroTro,External", string.Join(",", grid.Warehouses.Select(w => w.StoreType)));
                        var rows = Ui.Field<DataGridView>(grid, "dgvStocks");
                        // The double-click is on column 0 of row 1, warehouse "1", which opens the
                        // edit dialog answered above.
                        Ui.Call(grid, "dgvStocks_CellMouseDoubleClick", rows, new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)));
                        Ui.Field<RadioButton>(stocks, "rbUseFixedStockValue").Checked = true;
                        Ui.Field<NumericUpDown>(stocks, "numGlobalFixedStock").Value = 7;
                        Ui.Field<Button>(stocks, "btnSaveConfig").PerformClick();
                        checkedForm = true;
                        // None leaves the stock dialog open, so the save button's own handler
                        // closes it.
                        return DialogResult.None;
                    }))
                    {
                        // PerformClick shows the dialog modally and returns only after it closes.
                        // Pump then lets any remaining queued work finish.
                        var form = Ui.StartModule();
                        Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab = Ui.Field<TabPage>(form, "tabpBaseLinkerConfig");
                        Ui.Field<Button>(Ui.Field<UcBaseLinkerConfig>(form, "ucBaseLinkerConfig"), "btnConfigureStocks").PerformClick();
                        Ui.Pump();
                    }
                    Assert.True(checkedForm && minAboveMaxRefused);
                    var saved = new WarehouseConfigInstance().FromGlobal();
                    Assert.False(saved.IgnoreFixedStock);
                    Assert.Equal(7, saved.FixedStock);
                    var main = saved.WarehousesSettings.Single(w => w.ID == "1");
                    Assert.False(main.Calculate);
                    Assert.Equal(10, main.MaximumStock);
                    // With the fixed stock value enabled, the calculated stock is the fixed 7.
                    Assert.Equal("7", new StocksBaseLinkerService().CalculateArticleStock("1"));

                    // A configured warehouse that the ERP no longer has keeps its stored settings.
                    OrdersTabTests.Erp("DELETE FROM magazyny WHERE mag_id = 1");
                    // The dialog is shown without being modal, after Modals is disposed, so
                    // nothing answers it and its grid can be read directly.
                    using (var stocks = new FrmConfigStocks2(StocksConfigurationMode.Common))
                    {
                        stocks.Show();
                        var gone = Ui.Field<UcBaseLinkerStockGrid>(stocks, "ucBaseLinkerStockGrid").Warehouses.Single(w => w.ID == "1");
                        Assert.Equal("Magazyn główny", gone.StoreName);
                        Assert.Equal(10, gone.MaximumStock);
                    }
                });
        }

        /// <summary>
        /// The answer function cancels every dialog except the stock dialog, including the
        /// warehouse edit dialog opened by the double-click. It then checks that the global min/max
        /// mode and the enabled grid survive that cancel.
        /// </summary>
        [Fact]
        public void OkWithNoChangesKeepsTheIgnoredLimitsAndTheModeAfterTheWarehouseDialog()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    var minMaxKept = false;
                    using (new Modals(dialog =>
                    {
                        if (!(dialog is FrmConfigStocks2 stocks))
                            return DialogResult.Cancel;
                        var grid = Ui.Field<UcBaseLinkerStockGrid>(stocks, "ucBaseLinkerStockGrid");
                        Ui.Call(grid, "dgvStocks_CellMouseDoubleClick", Ui.Field<DataGridView>(grid, "dgvStocks"), new DataGridViewCellMouseEventArgs(0, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)));
                        minMaxKept = Ui.Field<RadioButton>(stocks, "rbUseMinMaxGlobal").Checked && grid.Enabled;
                        Ui.Field<Button>(stocks, "btnSaveConfig").PerformClick();
                        return DialogResult.None;
                    }))
                    {
                        var form = Ui.StartModule();
                        Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab = Ui.Field<TabPage>(form, "tabpBaseLinkerConfig");
                        Ui.Field<Button>(Ui.Field<UcBaseLinkerConfig>(form, "ucBaseLinkerConfig"), "btnConfigureStocks").PerformClick();
                        Ui.Pump();
                    }
                    Assert.True(minMaxKept);
                    var saved = new WarehouseConfigInstance().FromGlobal();
                    // Saving without changes keeps both global limits ignored.
                    Assert.True(saved.IgnoreMinimumStock && saved.IgnoreMaximumStock);
                    Assert.Equal("58", new StocksBaseLinkerService().CalculateArticleStock("3"));
                });
        }

        /// <summary>
        /// Links article 1 first so the edit form can open. The personalize flag makes the same
        /// answer function either set an article-specific maximum of 5 or remove the article's
        /// configuration. Other dialogs get Yes.
        /// </summary>
        [Fact]
        public void ArticleConfigurationFromTheEditFormIsSavedClearedAndFollowedByTheQuantity()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    new ArticleBaseLinkerService().InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(1, "102", "2"), false);
                    var personalize = true;
                    using (new Modals(dialog =>
                    {
                        if (!(dialog is FrmConfigStocks2 stocks))
                            return DialogResult.Yes;
                        var grid = Ui.Field<UcBaseLinkerStockGrid>(stocks, "ucBaseLinkerStockGrid");
                        if (personalize)
                        {
                            // Actual quantities of article 1 per warehouse, in grid order bl_1, 1,
                            // 2, shop_7.
                            Assert.Equal("15,12,3,40", string.Join(",", grid.Warehouses.Select(w => w.ActualStockQuantity)));
                            Ui.Field<CheckBox>(stocks, "chbPersonalizeForArticle").Checked = true;
                            Ui.Field<CheckBox>(stocks, "chbIgnoreMaxGlobal").Checked = false;
                            Ui.Field<NumericUpDown>(stocks, "numGlobalMaxStock").Value = 5;
                        }
                        else
                            Ui.Field<CheckBox>(stocks, "chbPersonalizeForArticle").Checked = false;
                        Ui.Field<Button>(stocks, "btnSaveConfig").PerformClick();
                        return DialogResult.None;
                    }))
                    {
                        Ui.StartModule();
                        var edit = new FrmBaseLinkerEditDetailsProduct(1, "102", new Category(2, "Kubki i szklanki", 1));
                        edit.Show();
                        var details = Ui.Field<UcBaseLinkerProductEditDetails>(edit, "ucProductDetailsTab");
                        Assert.Equal("15", Ui.Field<TextBox>(details, "tbQuantity").Text);
                        Ui.Field<Button>(details, "btnConfigStocks").PerformClick();
                        // The quantity box follows the personalized maximum, 15 capped to 5, and a
                        // per-article configuration row now exists.
                        Assert.Equal("5", Ui.Field<TextBox>(details, "tbQuantity").Text);
                        Assert.NotNull(new ArticleBaseLinkerService().GetSingleArticleStockConfig_BaseLinkerCommand(1));

                        personalize = false;
                        Ui.Field<Button>(details, "btnConfigStocks").PerformClick();
                        // Turning personalization off deletes the article's configuration and the
                        // quantity returns to 15.
                        Assert.Equal("15", Ui.Field<TextBox>(details, "tbQuantity").Text);
                        Assert.Null(new ArticleBaseLinkerService().GetSingleArticleStockConfig_BaseLinkerCommand(1));
                    }
                });
        }

        /// <summary>
        /// Each step changes the stored global configuration, saves it, and recalculates article 1.
        /// </summary>
        [Fact]
        public void StockCalculationAppliesWarehouseAndGlobalLimits()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    var service = new StocksBaseLinkerService();
                    var config = new WarehouseConfigInstance().FromGlobal();
                    // Consistent with the quantities 15,12,3,40 seen in the grid: warehouses 1 and
                    // 2 give 12+3=15.
                    Assert.Equal("15", service.CalculateArticleStock("1"));

                    config.WarehousesSettings.Single(w => w.ID == "1").IgnoreMaximumStock = false;
                    config.WarehousesSettings.Single(w => w.ID == "1").MaximumStock = 4;
                    config.WarehousesSettings.Single(w => w.ID == "shop_7").Calculate = true;
                    Save(config);
                    // Warehouse 1 is capped at 4 and shop_7 is now counted: 4+3+40=47. The out
                    // list reports the capped 4 for warehouse 1.
                    Assert.Equal("47", service.CalculateArticleStock("1", out var warehouses));
                    Assert.Equal(4, warehouses.Single(w => w.ID == "1").BaseLinkerStockQuantity);

                    config.IgnoreMinimumStock = false;
                    config.MinimumStock = 60;
                    Save(config);
                    // A global minimum of 60 raises 47 to 60.
                    Assert.Equal("60", service.CalculateArticleStock("1"));

                    config.IgnoreMaximumStock = false;
                    config.MaximumStock = 20;
                    config.MinimumStock = 0;
                    Save(config);
                    // With the minimum back at 0, a global maximum of 20 cuts 47 to 20. Article 5
                    // yields "0".
                    Assert.Equal("20", service.CalculateArticleStock("1"));
                    Assert.Equal("0", service.CalculateArticleStock("5"));
                });
        }

        /// <summary>
        /// Writes the configuration to the database so that StocksBaseLinkerService, which is
        /// constructed independently, sees it on its next calculation.
        /// </summary>
        private static void Save(WarehouseConfigInstance config)
        {
            var state = new WarehouseConfigMonoState(false, false);
            state.FromInstance(config);
            state.SaveToDb();
        }
    }
}
