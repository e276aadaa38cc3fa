/*
 * UI tests for the Zamówienia tab. Each test opens a TestEnvironment, starts the module, switches
 * to the orders tab and drives UcOrdersManagement through its grid, buttons and event handlers. It
 * then checks the outcome in up to three places: the grid, the messages collected by Modals, and
 * the data behind them. That data is read with Erp from the ERP database or with env.Api from
 * BaseLinker. The expected ids, numbers and amounts are those of the environment's orders 1001 to
 * 1005 and its ERP rows. Most rows are found through the OrderViewModel bound to them rather than
 * by position.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Statics;
using GALBEVIA.Integrations.BaseLinker.GUI;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.Services;
using SelroTro.Ogolne;
using Xunit;

namespace BaseLinker.Tests
{
    /// <summary>The Zamówienia tab, through UcOrdersManagement as FrmBaseLinker places it.</summary>
    public class OrdersTabTests
    {
        private static UcOrdersManagement OpenOrders()
        {
            // By the time this returns, the first download has run: the download test checks its
            // effects right after the call.
            var form = Ui.StartModule();
            Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab = Ui.Field<TabPage>(form, "tabpOrdersManagement");
            Ui.Pump(300);
            return Ui.Field<UcOrdersManagement>(form, "ucOrdersManagement");
        }

        private static DataGridView Orders(UcOrdersManagement orders) => Ui.Field<DataGridView>(orders, "dgvOrderList");

        /// <summary>
        /// Order ids in the grid's current row order, after any filter. A row whose bound item is
        /// not an OrderViewModel makes the cast throw.
        /// </summary>
        private static int[] ShownIds(UcOrdersManagement orders) =>
            Orders(orders).Rows.Cast<DataGridViewRow>().Select(r => ((OrderViewModel)r.DataBoundItem).OrderId).ToArray();

        /// <summary>
        /// Leaves exactly the listed orders selected; ids that are not in the grid are ignored.
        /// </summary>
        private static void Select(UcOrdersManagement orders, params int[] ids)
        {
            var grid = Orders(orders);
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = ids.Contains(((OrderViewModel)row.DataBoundItem).OrderId);
            Ui.Pump(50);
        }

        internal static object Erp(string sql, params object[] args)
        {
            using (var connection = CLOgolne.ZwrocPolaczenie())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (var i = 0; i < args.Length; i++)
                {
                    var p = command.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = args[i];
                    command.Parameters.Add(p);
                }
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void DownloadSettlesPaymentsAndListFiltersAndMarksOrders()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        // Saved before the module opens, so the date-from picker starts at today
                        // minus 3.
                        GALBEVIA.Integrations.BaseLinker.Common.Config.ConfigCommon.GetOrdersFromPastNumberOfDays = -3;
                        GALBEVIA.Integrations.BaseLinker.Services.Config.ConfigLoader.Save();
                        var orders = OpenOrders();
                        Assert.Equal(DateTime.Today.AddDays(-3), Ui.Field<DateTimePicker>(orders, "dtpOrdersDateFrom").Value);
                        // The download also settles the sale document of order 1002, writing its
                        // paid amount and payment method number to the ERP document.
                        Assert.Contains("Automatycznie rozliczono dokumenty dla zamówień: 1002.", modals.All);
                        Assert.Equal(135.10m, Convert.ToDecimal(Erp("SELECT zaplacono FROM dokumenty WHERE numer = 'FV/1/2026'")));
                        Assert.Equal(5L, Erp("SELECT nr_sposobu_platnosci FROM dokumenty WHERE numer = 'FV/1/2026'"));
                        // Without the unconfirmed box, order 1004 is left out; it appears once
                        // unconfirmed orders are fetched too.
                        Assert.Equal(new[] { 1001, 1002, 1003, 1005 }, ShownIds(orders));

                        Ui.Field<CheckBox>(orders, "chbGetUnconfirmed").Checked = true;
                        Ui.Field<Button>(orders, "btnGetOrderFromDate").PerformClick();
                        Assert.Equal(new[] { 1001, 1002, 1003, 1004, 1005 }, ShownIds(orders));

                        var grid = Orders(orders);
                        var codColumn = Ui.Field<DataGridViewColumn>(orders, "colCashOnDelivery").Index;
                        // The COD cells of the first two rows are expected to hold images 18 and
                        // 16 pixels wide.
                        Assert.Equal(18, ((Image)grid.Rows[0].Cells[codColumn].FormattedValue).Width);
                        Assert.Equal(16, ((Image)grid.Rows[1].Cells[codColumn].FormattedValue).Width);
                        var style = new DataGridViewCellStyle();
                        // The formatting handler is called directly with hand-made arguments. A
                        // paid value of 50 in the payment column of row 2 gives an orange-red
                        // background, and status 1 in row 0 gives a green foreground.
                        Ui.Call(orders, "dgvOrderList_CellFormatting", grid, new DataGridViewCellFormattingEventArgs(Ui.Field<DataGridViewColumn>(orders, "colOrderPaymentDone").Index, 2, 50m, typeof(string), style));
                        Assert.Equal(Color.OrangeRed, style.BackColor);
                        style = new DataGridViewCellStyle();
                        Ui.Call(orders, "dgvOrderList_CellFormatting", grid, new DataGridViewCellFormattingEventArgs(Ui.Field<DataGridViewColumn>(orders, "colCMBStatus").Index, 0, 1, typeof(string), style));
                        Assert.Equal(ColorTranslator.FromHtml("#2E7D32"), style.ForeColor);
                        grid.Refresh();
                        Ui.Pump(100);
                        // After the repaint, the fifth row is drawn in red.
                        Assert.Equal(Color.Red, grid.Rows[4].DefaultCellStyle.ForeColor);

                        // A text fragment keeps only 1003, and "135" keeps only 1002.
                        var filter = Ui.Field<TimedTextBox>(orders, "tbOrderListFilter");
                        filter.Text = "nowak";
                        Ui.Pump(600);
                        Assert.Equal(new[] { 1003 }, ShownIds(orders));
                        filter.Text = "135";
                        Ui.Pump(600);
                        Assert.Equal(new[] { 1002 }, ShownIds(orders));
                        filter.Text = "";
                        // With the filter cleared, the without-reservation box hides 1002, the
                        // order that already has a reservation.
                        Ui.Field<CheckBox>(orders, "chbShowOnlyOrdersWithoutReservation").Checked = true;
                        Assert.Equal(new[] { 1001, 1003, 1004, 1005 }, ShownIds(orders));

                        // A later download that finds nothing leaves no earlier order to filter or select.
                        var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", $"BaseLinker_{DateTime.Now:yyyy-MM-dd}.log");
                        // The log length before the download, so that only text written afterwards
                        // is searched.
                        var logged = File.Exists(log) ? File.ReadAllText(log).Length : 0;
                        // A start date two days ahead, for which the download finds nothing.
                        Ui.Field<DateTimePicker>(orders, "dtpOrdersDateFrom").Value = DateTime.Today.AddDays(2);
                        Ui.Field<Button>(orders, "btnGetOrderFromDate").PerformClick();
                        Assert.Empty(ShownIds(orders));
                        Assert.DoesNotContain("FilterOrders", File.Exists(log) ? File.ReadAllText(log).Substring(logged) : "");
                    }
                });
        }

        /// <summary>
        /// The one row of the named comparison grid whose first cell names the field. Single throws
        /// unless the field is listed exactly once.
        /// </summary>
        private static DataGridViewRow CompareRow(UcBaseLinkerAddressComparator comparator, string grid, string field) =>
            Ui.Field<DataGridView>(comparator, grid).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == field);

        [Fact]
        public void SelectingAnOrderFillsItsDetailsAddressesComparisonAndErrors()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (new Modals())
                    {
                        var orders = OpenOrders();
                        // Selecting 1002 fills the product grid, the details, both address grids
                        // and the processing details, and shows the address comparator.
                        Select(orders, 1002);
                        Assert.Equal("TAL-002", ((OrderProductViewModel)Ui.Field<DataGridView>(orders, "dgvOrderProducts").Rows[0].DataBoundItem).PrefiskIndeksSKU);
                        Assert.Equal("PayU", ((OrderDetailsViewModel)Ui.Field<PropertyGrid>(orders, "propGridOrderDetails").SelectedObject).PaymentMethod);
                        var addresses = Ui.Field<UcOrderAddressesData>(orders, "ucOrderAddressesDataLeft");
                        Assert.Equal("Składowa 7", ((OrderDeliveryDataViewModel)Ui.Field<PropertyGrid>(addresses, "propGridDeliveryData").SelectedObject).Adress);
                        Assert.Equal("526-000-00-05", ((OrderSaleDocumentDataViewModel)Ui.Field<PropertyGrid>(addresses, "propGridSaleDocumentData").SelectedObject).NIP);
                        var comparator = Ui.Field<UcBaseLinkerAddressComparator>(orders, "ucAddressesComparatorRight");
                        Assert.True(comparator.Visible);
                        // Cells 2 and 3 of each compared row, joined with a bar; the street
                        // matches on both sides.
                        var compared = Ui.Field<DataGridView>(comparator, "dgvSaleDocumentCompare").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value + "|" + (string)r.Cells[3].Value).ToList();
                        Assert.Contains("Przemysłowa 5|Przemysłowa 5", compared);
                        // The rows after the country rows are compared too: the NIP differs in its dashes.
                        Assert.Equal(Color.Red, CompareRow(comparator, "dgvSaleDocumentCompare", "NIP").DefaultCellStyle.ForeColor);
                        var processing = (OrderProcessingDetailsViewModel)Ui.Field<PropertyGrid>(orders, "pGridProcessingDetails").SelectedObject;
                        Assert.Equal("RZ/1/2026", processing.ReservationNumber);
                        Assert.Equal("FIRMA-ABC", processing.ContractorShortName);

                        Select(orders, 1003);
                        // For 1003 the comparator is hidden.
                        Assert.False(comparator.Visible);

                        // 1005 holds a product without an SKU and one below the minimum margin,
                        // and both show among its errors.
                        Select(orders, 1005);
                        processing = (OrderProcessingDetailsViewModel)Ui.Field<PropertyGrid>(orders, "pGridProcessingDetails").SelectedObject;
                        Assert.Contains(processing.Errors, e => e.Contains("nie ma numeru SKU"));
                        Assert.Contains("W zamówieniu znajduje się produkt poniżej minimalnej marży", processing.Errors);

                        // A contractor with no delivery address of its own has no country to compare.
                        Erp("UPDATE kontrahenci SET dost_nazwa = NULL WHERE kontr_id = 2");
                        // Reselecting the order rebuilds the comparison from the changed ERP row.
                        Select(orders, 1002);
                        Assert.Equal(Color.Red, CompareRow(comparator, "dgvDeliveryCompare", "CountryCode").DefaultCellStyle.ForeColor);
                    }
                });
        }

        [Fact]
        public void StatusChangedInTheGridIsSetInBaseLinkerAndConfirmed()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        var orders = OpenOrders();
                        var grid = Orders(orders);
                        // Opens the status cell of the first row for editing. Setting SelectedItem
                        // in code does not raise SelectionChangeCommitted, which WinForms raises
                        // only for a user's choice, so the handler is invoked directly.
                        grid.CurrentCell = grid.Rows[0].Cells[Ui.Field<DataGridViewColumn>(orders, "colCMBStatus").Index];
                        grid.BeginEdit(true);
                        var combo = (ComboBox)grid.EditingControl;
                        combo.SelectedItem = OrderStatusList.OrderStatuses.Single(s => s.Name == "Wysłane");
                        Ui.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
                        // The confirmation names the old and the new status, and BaseLinker then
                        // reports status id 3 for the order.
                        Assert.Contains("Nowe zamówienia => Wysłane", modals.All);
                        var order = env.Api("getOrders", new { id_from = 1001 })["orders"].First(o => (int)o["order_id"] == 1001);
                        Assert.Equal(3, (int)order["order_status_id"]);
                    }
                });
        }

        [Fact]
        public void ReservationsAreMadeNumberedInBaseLinkerAndRefusedForReservedOrErroneousOrders()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        var orders = OpenOrders();
                        // 1001 is valid and 1005 has errors. The click reserves 1001 and reports
                        // the errors of the rest.
                        Select(orders, 1001, 1005);
                        Ui.Field<Button>(orders, "btnCreateReservation").PerformClick();
                        Assert.Contains("Wskazane zamówienia zawierają błędy", modals.All);

                        var number = (string)Erp("SELECT numer FROM dokumenty WHERE typ = 'RZ' AND id_zewnetrzne = '1001'");
                        // The RZ/2/ prefix follows the RZ/1 reservation that 1002 already has.
                        Assert.StartsWith("RZ/2/", number);
                        // The reservation has three lines, and the line for article 5 costs 15.00
                        // gross.
                        Assert.Equal(3L, Erp("SELECT COUNT(*) FROM pozycje_dokumentow p JOIN dokumenty d ON d.dok_id = p.dok_id WHERE d.numer = @p0", number));
                        Assert.Equal(15.00m, Convert.ToDecimal(Erp("SELECT cena_brutto FROM pozycje_dokumentow p JOIN dokumenty d ON d.dok_id = p.dok_id WHERE d.numer = @p0 AND p.art_id = 5", number)));
                        // ExecuteScalar gives null here, because 1005 got no document.
                        Assert.Null(Erp("SELECT numer FROM dokumenty WHERE id_zewnetrzne = '1005'"));
                        var order = env.Api("getOrders", new { id_from = 1001 })["orders"].First(o => (int)o["order_id"] == 1001);
                        // The reservation number is written back to the order's extra_field_1 in
                        // BaseLinker and shown in the grid's reservation column.
                        Assert.Equal(number, (string)order["extra_field_1"]);
                        var row = Orders(orders).Rows.Cast<DataGridViewRow>().Single(r => ((OrderViewModel)r.DataBoundItem).OrderId == 1001);
                        Assert.Equal(number, row.Cells[Ui.Field<DataGridViewColumn>(orders, "colReservationNumber").Index].Value);

                        // An order that is already reserved gets no new reservation; the message
                        // names the one it has.
                        modals.Texts.Clear();
                        Select(orders, 1002);
                        Ui.Call(orders, "btnCreateReservation_Click", null, EventArgs.Empty);
                        Assert.Contains("Zamówienie nr: 1002 => Rezerwacja :RZ/1/2026", modals.All);
                    }
                });
        }

        [Fact]
        public void PdfColumnSendsTheSaleDocumentAsTheOrdersInvoiceFile()
        {
            using (var env = new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        var orders = OpenOrders();
                        // The grid row of order 1002, so the click hits its PDF cell whatever the
                        // row order.
                        var row = Array.IndexOf(ShownIds(orders), 1002);
                        Ui.Call(orders, "dgvOrderList_CellContentClick", Orders(orders), new DataGridViewCellEventArgs(Ui.Field<DataGridViewColumn>(orders, "colUploadPDF").Index, row));
                        // The ERP sale document's PDF is uploaded as the order's invoice file.
                        // BaseLinker lists it as sent, under the ERP number, with more than 100
                        // bytes.
                        Assert.Contains("Dokument :FV/1/2026,\ndo zamówienia 1002", modals.All);
                        var invoice = env.Api("getInvoices", new { order_id = 1002 })["invoices"].Single();
                        Assert.True((bool)invoice["file_sent"]);
                        Assert.Equal("FV/1/2026", (string)invoice["external_invoice_number"]);
                        Assert.True((int)invoice["file_size"] > 100);
                    }
                });
        }

        [Fact]
        public void LinkArticlesMapsTheOrdersProducts()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (new Modals())
                    {
                        var orders = OpenOrders();
                        // After linking, the stored mapping holds one row per product in
                        // prefix-index order. Each row carries its BaseLinker product id and, for
                        // two products, a category id.
                        Ui.Field<Button>(orders, "btnLinkArticles").PerformClick();
                        var rows = new ArticleBaseLinkerService().GetArticle_BaseLinkerCommand();
                        Assert.Equal(new[] { "KSI-006", "KUB-001", "MIS-004", "SZK-003", "TAL-002" }, rows.Select(r => r.PrefixIndex));
                        Assert.Equal("102", rows.Single(r => r.PrefixIndex == "KUB-001").ProductId);
                        Assert.Equal("101", rows.Single(r => r.PrefixIndex == "TAL-002").ProductId);
                        Assert.Equal(new[] { null, "2", null, null, "3" }, rows.Select(r => r.CategoryId));
                    }
                });
        }
    }
}
