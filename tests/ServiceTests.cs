/*
 * Checks the service layer directly: how server and connection failures become the out error text,
 * the request-rate limit, how article mapping rows are written, copied orders and their journal
 * entries, and the NIP lookup of contractors. The file also holds the journal control test and the
 * UcMockControl test, and those two do drive forms through Ui.Run and Modals. Each test creates
 * its own TestEnvironment and changes ConfigCommon values such as Token, BaseUrl or
 * GetAmountOfPing inside it.
 */
using System.Diagnostics;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using Xunit;

namespace BaseLinker.Tests
{
    /// <summary>Rules of the services that the jobs rest on, against both stand-ins.</summary>
    public class ServiceTests
    {
        [Fact]
        public void ServerErrorsBecomeTheErrorText()
        {
            using (new TestEnvironment())
            {
                // A wrong token makes GetStorages return null with the server code ERROR_BAD_TOKEN
                // in the error text. The token is restored before the next call.
                ConfigCommon.Token = "wrong";
                Assert.Null(new StorageService().GetStorages(out var error));
                Assert.Contains("ERROR_BAD_TOKEN", error);
                ConfigCommon.Token = TestEnvironment.Token;
                // Category 999 is unknown to the server, which answers with ERROR_CATEGORY_ID.
                new CategoriesService().DeleteCategory("bl_1", 999, out error);
                Assert.Contains("ERROR_CATEGORY_ID", error);
                // An unreachable address also yields null, and the error text is prefixed with the
                // BaseLinker method name getStoragesList.
                ConfigCommon.BaseUrl = "http://127.0.0.1:1/connector.php";
                Assert.Null(new StorageService().GetStorages(out error));
                Assert.StartsWith("BaseLinker (getStoragesList):", error);
            }
        }

        [Fact]
        public void RequestsPerSecondAreLimited()
        {
            using (new TestEnvironment())
            {
                // With the limit set to 5, six calls must spill into a second second. They
                // therefore take about a second or more, and 950 ms leaves room for timer
                // granularity.
                ConfigCommon.GetAmountOfPing = 5;
                var clock = Stopwatch.StartNew();
                for (var i = 0; i < 6; i++)
                    new StorageService().GetStorages(out _);
                Assert.True(clock.ElapsedMilliseconds >= 950, clock.ElapsedMilliseconds.ToString());
            }
        }

        [Fact]
        public void MappingKeepsARowUnlessOverwritten()
        {
            using (new TestEnvironment())
            {
                var service = new ArticleBaseLinkerService();
                // A second insert with null ids and overwrite false keeps product 101 and category
                // 3. The row's name comes from the ERP article TAL-002.
                service.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(2, "101", "3"), false);
                service.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(2, null, null), false);
                var row = service.GetSingleArticleBySKU_BaseLinkerCommand("TAL-002");
                Assert.Equal(("101", "3", "Talerz obiadowy 27cm"), (row.ProductId, row.CategoryId, row.Name));
                // With overwrite true, both ids are replaced.
                service.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(2, "201", "4"), true);
                row = service.GetSingleArticleBySKU_BaseLinkerCommand("TAL-002");
                Assert.Equal(("201", "4"), (row.ProductId, row.CategoryId));
                // KUB-001 has no mapping row here, yet the lookup still returns a row, whose
                // ProductId is null.
                Assert.Null(service.GetSingleArticleBySKU_BaseLinkerCommand("KUB-001").ProductId);
            }
        }

        [Fact]
        public void AddedOrdersAndStatusChangesReachTheJournal()
        {
            using (new TestEnvironment())
            {
                var orders = new OrdersService();
                // Copies order 1001 as a new order marked TEST and sets its status. Journal types
                // 1 and 18 must then list the new id once each, in that order, and the copy's
                // total must match the source.
                var order = orders.GetOrders(null, null, 1001, out _, null, false).First();
                order.ExtraField2 = "TEST";
                var id = orders.AddOrder(order, out var error);
                Assert.Null(error);
                orders.SetOrderStatus(id.Value, 2, out error);
                var journal = new JournalService().GetJournalList(new[] { 1, 18 }, 5, null, out error);
                Assert.Equal(new[] { (1, id.Value), (18, id.Value) }, journal.Select(l => ((int)l.LogType, l.OrderId)));
                var copy = orders.GetOrders(null, null, id, out _, null, false).Single();
                Assert.Equal(order.CalculateTotalValue(), copy.CalculateTotalValue());
            }
        }

        [Fact]
        public void ContractorIsFoundByNipWhateverItsSeparators()
        {
            using (new TestEnvironment())
            {
                // Spaces, dashes and the PL prefix are ignored when matching, and an empty NIP
                // matches no contractor.
                Assert.Equal(new[] { 2 }, new OrdersService().GetContractorIdsByNip("PL 526-000-00-05"));
                Assert.Empty(new OrdersService().GetContractorIdsByNip(""));
            }
        }
    }
}

namespace BaseLinker.Tests
{
    public class JournalControlTests
    {
        [Fact]
        public void JournalControlOffersTheEventTypesAndReadsTheJournal()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        // The control is hosted in a shown form, and messages are pumped so that
                        // its setup runs before the checks.
                        var journal = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerJournal();
                        var form = new System.Windows.Forms.Form();
                        form.Controls.Add(journal);
                        form.Show();
                        Ui.Pump(100);
                        var types = Ui.Field<GALBEVIA.Common.Controls.VantoCheckedComboBox>(journal, "ccmbOrderEventTypes");
                        // Six event types are offered and three are checked at first. Getting all
                        // entries checks all six and shows no message, while a wrong token shows
                        // ERROR_BAD_TOKEN in a dialog.
                        Assert.Equal(6, types.Items.Count);
                        Assert.Equal(3, types.CheckedItems.Count);
                        Assert.Contains("Zamówienie zostało utworzone", types.Text);
                        Ui.Call(journal, "btnGetJournalAll_Click", null, System.EventArgs.Empty);
                        Assert.Equal(6, types.CheckedItems.Count);
                        Assert.Empty(modals.Texts);
                        ConfigCommon.Token = "wrong";
                        Ui.Call(journal, "btnGetJournalSelected_Click", null, System.EventArgs.Empty);
                        Assert.Contains("ERROR_BAD_TOKEN", modals.All);
                    }
                });
        }
    }
}

namespace BaseLinker.Tests
{
    public class MockControlTests
    {
        [Fact]
        public void MockControlMapsProductsAndCreatesOrdersFromAnOrdersFile()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    // The orders file holds one confirmed order for SKU SZK-003 with a product_id
                    // that matches no product. Every dialog is answered Yes.
                    var file = System.IO.Path.Combine(env.Folder, "orders.json");
                    System.IO.File.WriteAllText(file, @"{""orders"":[{""order_id"":1,""confirmed"":true,""date_add"":1700000000,""delivery_fullname"":""Test"",
                        ""products"":[{""sku"":""SZK-003"",""name"":""Szklanka"",""product_id"":""x"",""price_brutto"":9.84,""quantity"":2}]}]}");
                    using (new Modals(dialog => DialogResult.Yes))
                    {
                        var mock = Ui.Field<UcMockControl>(Ui.StartModule(), "ucMockControl1");
                        Ui.Field<TextBox>(mock, "tbJsonOrdersFilePath").Text = file;
                        Ui.Call(mock, "btnMock_Click", null, System.EventArgs.Empty);
                    }
                    // The run maps SZK-003, and the only order from id 1006 on is the newly
                    // created one, marked TEST, with status 1 and the same SKU.
                    Assert.Equal("SZK-003", new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand().Single().PrefixIndex);
                    var created = env.Api("getOrders", new { id_from = 1006 })["orders"].Single();
                    Assert.Equal("TEST", (string)created["extra_field_2"]);
                    Assert.Equal(1, (int)created["order_status_id"]);
                    Assert.Equal("SZK-003", (string)created["products"][0]["sku"]);
                });
        }
    }
}
