/*
 * Fetches shop orders from the date picked in dtpOrdersDateFrom and settles payments on the sale
 * documents linked to them. It then validates each order, flags products priced below the minimum
 * margin, and lets the user create reservations, change an order's status from the grid and upload
 * the latest sale document PDF as an invoice file. PrepareView builds the shared state: _orders
 * holds the raw orders, _ordersViewModels the grid rows, _orderProcessingDetails the per-order
 * errors and document numbers, and _orderListViewOriginalBindingSource the unfiltered binding. The
 * grid handlers and FilterOrders read these lists, so they depend on PrepareView having run; Load
 * and the fetch button both call it.
 */
using SelroTro.MotoCls.Models.Contractor;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using GALBEVIA.Common.Controls;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Exceptions;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using GALBEVIA.Integrations.BaseLinker.Common.Statics;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using GALBEVIA.Integrations.ExternalServices.Service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;



namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcOrdersManagement : UserControl
    {
        /// <summary>
        /// Keys into _gridImages. EmptyImage is the blank bitmap shown in an image column when the
        /// order's flag is false.
        /// </summary>
        private enum OrderImages { EmptyImage, IsCashOnDelivery, WantInvoice, UploadInvoice, UploadInvoiceDone }

        #region Consts

        /// <summary>
        /// Text colour for whole order or product rows that carry errors, applied by
        /// MarkCellForError.
        /// </summary>
        private readonly Color ErrorRowTextColor = Color.Red;

        /// <summary>
        /// Text colour used on top of ErrorCellBackColor, so amounts stay readable on the
        /// orange-red background.
        /// </summary>
        private readonly Color ErrorCellTextColor = Color.White;

        /// <summary>
        /// Background for the total and paid cells when the two amounts differ. MarkCellForError
        /// also checks for it to choose the text colour.
        /// </summary>
        private readonly Color ErrorCellBackColor = Color.OrangeRed;

        /// <summary>
        /// Selection background for selected rows that carry errors, so they stay visibly marked
        /// while highlighted.
        /// </summary>
        private readonly Color ErrorSelectionBackColor = Color.Red;

        /// <summary>
        /// Background for the amount cells when the paid amount equals the total.
        /// </summary>
        private readonly Color NormalCellBackColor = SystemColors.Window;

        private readonly Color NormalCellTextColor = SystemColors.WindowText;
        #region MESSAGES

        /// <summary>
        /// {0} receives the output of GetReservationLockMessage, one line per selected order with
        /// its reservation value.
        /// </summary>
        private const string STR_MSG_CANNOT_CREATE_RESERVATION = "Nie można utworzyć rezerwacji dla zaznaczonych zamówień! " +
                                                                "\n Wskazane zamówienia już są zarezerwowane: " +
                                                                "\n{0}";

        /// <summary>
        /// Shown by CheckIfErrors when any result from CreateReservations carries errors.
        /// </summary>
        private const string STR_MSG_CANNOT_CREATE_RESERVATION_PRODUCT_ERROR = "Nie można utworzyć rezerwacji dla wybranych zamówień! " +
                                                                "\n Wskazane zamówienia zawierają błędy, szczegóły w sekcji przetwarzania zamówień";

        private const string STR_MSG_CAPTION_RESERVATION_PREPARE = "Przygotowanie rezerwacji";

        /// <summary>
        /// {0} is the old status name, which can be null, and {1} is the new status name.
        /// </summary>
        private const string STR_MSG_ORDER_STATUS_CHANGED = "Zmieniono status zamówienia :\n {0} => {1}";

        private const string STR_MSG_CAPTION_ORDER_STATUS = "Zmiana statusu zamówienia";

        /// <summary>
        /// The wait texts below are passed to PleaseWaitSmall.Show, each paired with a Close in a
        /// finally block or after the work.
        /// </summary>
        private const string STR_MSG_WAIT_ORDERS_DOWNLOAD = "Trwa pobieranie zamówień...";

        private const string STR_MSG_WAIT_LINK_ARTICLES = "Trwa wiązanie artykułów...";

        private const string STR_MSG_WAIT_ORDERS_PROCESSING = "Trwa przetwarzanie zamówień...";

        private const string STR_MSG_WAIT_ORDER_PDF_SENDING = "Trwa  przygotowanie i wysyłka dokumentu ...";

        private const string STR_CAP_PDF_SENDING = "Wysyłanie dokumentu sprzedaży ";

        /// <summary>
        /// {0} is the document number returned by DocumentService and {1} is the order id.
        /// </summary>
        private const string STR_MSG_PDF_SENDING_SUCCESS = "Dokument :{0},\ndo zamówienia {1} - \n\nWysłany z powodzeniem.";


        #endregion

        #endregion Consts

        #region Proerties

        /// <summary>
        /// Raw orders from the last fetch, replaced by every PrepareView. The details panel,
        /// reservation creation, margin checks and article linking all read from this list.
        /// </summary>
        private List<Order> _orders { get; set; }

        /// <summary>
        /// Wrappers bound to the order grid. FilterOrders always filters this list rather than the
        /// grid's current binding, so filters do not narrow each other cumulatively.
        /// </summary>
        private List<OrderViewModel> _ordersViewModels { get; set; }

        /// <summary>
        /// One entry per order holding processing numbers, errors and state. Validation, margin
        /// marking and reservation creation merge into it by order id, and row painting plus the
        /// "without reservation" filter read it.
        /// </summary>
        private List<OrderProcessingDetails> _orderProcessingDetails { get; set; }

        /// <summary>
        /// Binding of the full sorted order list. FilterOrders restores it when the filter is too
        /// short to apply or when filtering throws.
        /// </summary>
        private BindingSource _orderListViewOriginalBindingSource { get; set; }

        /// <summary>
        /// Static, so every instance of the control shares one image set. Each Load replaces it
        /// with a freshly built dictionary.
        /// </summary>
        private static Dictionary<OrderImages, Image> _gridImages { get; set; }


        #endregion Proerties

        #region Constructors

        public UcOrdersManagement()
        {
            // Must run first because it creates dtpOrdersDateFrom, which is set below.
            InitializeComponent();

            // Loads configuration before ConfigCommon is read on the next line.
            ConfigLoader.Load();
            // The setting is added to today as it stands, so -7 starts the range a week back. A
            // setting of zero becomes -1, which makes the default start yesterday.
            var orderFromPastDays = ConfigCommon.GetOrdersFromPastNumberOfDays == 0 ? -1 : ConfigCommon.GetOrdersFromPastNumberOfDays;
            dtpOrdersDateFrom.Value = DateTime.Today.AddDays(orderFromPastDays);
        }
        #endregion Constructors

        #region Event Handlers

        private void UcOrdersManagement_Load(object sender, EventArgs e)
        {
            // Runs before the DesignMode check, so the images also exist when the control is shown
            // in the designer.
            LoadOrdersGridImages();

            // Everything after this line calls services and configuration, so it is skipped in the
            // designer.
            if (DesignMode) { return; }

            // The combo column binds OrderStatus objects: the cell value is matched against Id and
            // Name is displayed. DisplayStyle Nothing hides the drop-down button until the cell is
            // edited.
            colCMBStatus.ValueMember = "Id";
            colCMBStatus.DisplayMember = "Name";
            colCMBStatus.DataPropertyName = "OrderStatusId";
            colCMBStatus.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // Fetches and shows orders as soon as the control loads, using the default date set in
            // the constructor.
            PrepareView();

            // The right address panel starts uncollapsed but hidden; ShowAddressComaprator later
            // collapses or shows it depending on whether a contractor is found.
            splitContainerAddresses.Panel2Collapsed = false;
            splitContainerAddresses.Panel2.Hide();

            ucAddressesComparatorRight.Visible = true;
        }


        /// <summary>
        /// Builds a blank 16x16 bitmap cleared to the window colour, so image cells for false flags
        /// look empty instead of showing a missing-image placeholder.
        /// </summary>
        private static void LoadOrdersGridImages()
        {
            var emotyImage = new System.Drawing.Bitmap(16,16);

            using (Graphics g = Graphics.FromImage(emotyImage))
                g.Clear(Color.FromKnownColor(KnownColor.Window));

            _gridImages = new Dictionary<OrderImages, Image>();
            _gridImages.Add(OrderImages.IsCashOnDelivery, Properties.Resources.round_done_black_18dp);
            _gridImages.Add(OrderImages.EmptyImage, emotyImage);
            _gridImages.Add(OrderImages.WantInvoice, Properties.Resources.round_invoice_black_18dp);
            _gridImages.Add(OrderImages.UploadInvoice, Properties.Resources.round_upload_file_black_18dp);
            _gridImages.Add(OrderImages.UploadInvoiceDone, Properties.Resources.upload_file_green_18dp);
        }

        /// <summary>
        /// Binds a freshly sorted copy of the view models and remembers that binding as the
        /// unfiltered source used by FilterOrders.
        /// </summary>
        private void SetOrdersListGrid(List<OrderViewModel> orders)
        {            
            // The status list is set before binding so the combo cells can resolve OrderStatusId
            // to a name as soon as the rows appear.
            colCMBStatus.DataSource = OrderStatusList.OrderStatuses;
            var orderBindingSource = new BindingSource();
            // Sorted oldest first by DateAdd; FilterOrders applies the same ordering, so rows keep
            // their order when a filter is applied.
            orderBindingSource.DataSource = orders.OrderBy(o => o.DateAdd).ToList();

            #region GridOptions
            dgvOrderList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvOrderList.AutoGenerateColumns = false;
            dgvOrderList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            // The grid is hidden while its DataSource is swapped and shown again afterwards.
            dgvOrderList.Visible = false;
            _orderListViewOriginalBindingSource = orderBindingSource;
            dgvOrderList.DataSource = _orderListViewOriginalBindingSource;
            dgvOrderList.Visible = true;
            #endregion GridOptions
        }

        /// <summary>
        /// Unbinds the grid and drops the stored unfiltered binding, so a later filter reset also
        /// binds nothing.
        /// </summary>
        private void ClearOrdersListGrid()
        {
            dgvOrderList.Visible = false;
            _orderListViewOriginalBindingSource = null;
            dgvOrderList.DataSource = _orderListViewOriginalBindingSource;
            dgvOrderList.Visible = true;

            this.dgvOrderList.ClearSelection();

        }

        /// <summary>
        /// Single place where the grid is rebound by the filter; passing null empties the grid.
        /// </summary>
        private void BindOrderListGridDataSouce(BindingSource bindingSource)
        {
            dgvOrderList.DataSource = bindingSource;
        }

        /// <summary>
        /// Fetches orders, then looks up the sale document linked to each order. When that document
        /// still uses the payment method named "ZamBaselinker", it settles the debt and switches
        /// the document to the order's own payment method. It sorts orders into settled and
        /// unsettled lists for a summary box. The full fetched list is returned whatever the
        /// settlement outcome.
        /// </summary>
        private List<Order> GetOrders(DateTime? dateFrom = null, DateTime? dateConfirmedFrom = null, int? orderIdFrom = null, int? statusId = null)
        {
            OrdersService os = new OrdersService();
            string info;


            bool includeUnconfirmedOrders = chbGetUnconfirmed.Checked;

            // The unconfirmed flag comes from the checkbox. info receives any error text, which
            // ShowMessage reports further down.
            var orders = os.GetOrders(dateFrom, dateConfirmedFrom, orderIdFrom, out info, statusId, includeUnconfirmedOrders);

            //sprawdzenie czy jeśli przyszła płatność i dodatanie jej do dokumentu typu faktura oraz rozliczenie dokumentu

            var ds = new DebtService();
            // The payment method list is read once and reused for the lookup on every order in the
            // loop.
            var klasycznaPlatnosc = ds.ZwrocListeSposobowPlatnosci(); 
            CLSposobPlatnosci spPlatnoscZamBaselinker = klasycznaPlatnosc.Where(a => a.Nazwa == "ZamBaselinker").FirstOrDefault();

            var rozliczonychZamowien = new List<Order>();
            var nierozliczonychZamowien = new List<Order>();

            foreach (var order in orders)
            {
                // Element 0 is the sale document id and element 1 is that document's payment
                // method number; a document id of 0 means no document is linked.
                var docIdSpIdAndPaymentMethodNumber = ds.GetDocumentSpIdAndPaymentMethodNumber(order.ExtraField1);
                var dokSpId = docIdSpIdAndPaymentMethodNumber[0];
                var spIdPlatnosci = docIdSpIdAndPaymentMethodNumber[1];

                // The document still carries the placeholder method, so it can be settled only
                // when the order names a known payment method and reports a positive payment.
                if (spIdPlatnosci == spPlatnoscZamBaselinker.NrSposobuPlatnosci)
                {
                    var spPlatnoscKlasycznaZamowienia = klasycznaPlatnosc.Where(a => a.Nazwa == order.PaymentMethod).FirstOrDefault();
                    if (spPlatnoscKlasycznaZamowienia != null && dokSpId != 0 && order.PaymentDone > 0M)
                    {

                        // Current debt state of the document, passed on so CheckAndUpdateDebt can
                        // apply the order's payment to it.
                        var debt = ds.GetDebtInfo(dokSpId);

                        ds.CheckAndUpdateDebt(debt, order, dokSpId, spPlatnoscKlasycznaZamowienia.NrSposobuPlatnosci);

                        ds.UpdatePaymentMethodInDokSp(dokSpId, spPlatnoscKlasycznaZamowienia.NrSposobuPlatnosci); //w dokSp wpisana jest normalna forma płatności, którą ustawiamy zamiast "Zam Baselinker"
                        rozliczonychZamowien.Add(order);
                    }
                    else
                    {
                        nierozliczonychZamowien.Add(order);
                    }
                }
                else
                {
                    // Documents already using a regular method are only reported as unsettled when
                    // their debt is still open. Orders with no document at all appear in neither
                    // list.
                    if (dokSpId != 0 && !ds.GetDebtInfo(dokSpId).IsPaid)
                    {
                        nierozliczonychZamowien.Add(order);
                    }
                }
               
               
            }

            // Service errors are shown and logged before the settlement summary.
            ShowMessage(nameof(GetOrders), "Pobierz zamówienia", info);
            var wiadomosc = "";
            if (rozliczonychZamowien.Count>0)
            {
                var dodatkowyNapis = "Automatycznie rozliczono dokumenty dla zamówień: ";
                foreach (var rozliczoneZamowienie in rozliczonychZamowien)
                {
                    dodatkowyNapis += $"{rozliczoneZamowienie.OrderId}, ";
                    
                }
                // Replaces the trailing ", " with ". "; for orders 12 and 15 the text ends "12,
                // 15. ".
                dodatkowyNapis = dodatkowyNapis.Substring(0, dodatkowyNapis.Length - 2) + ". ";
                wiadomosc += dodatkowyNapis;
            }
            if (nierozliczonychZamowien.Count > 0)
            {
                var dodatkowyNapis = "Nie rozliczono dokumentów dla zamówień: ";
                foreach (var rozliczoneZamowienie in nierozliczonychZamowien)
                {
                    dodatkowyNapis += $"{rozliczoneZamowienie.OrderId}, ";

                }
                dodatkowyNapis = dodatkowyNapis.Substring(0, dodatkowyNapis.Length - 2) + ". ";
                wiadomosc += dodatkowyNapis;
            }
            // Closes the wait box before the summary message box, which it could otherwise cover.
            // The finally block in PrepareView closes it again.
            PleaseWaitSmall.Close();
            if (rozliczonychZamowien.Count > 0 || nierozliczonychZamowien.Count>0)
            {
                MessageBox.Show(wiadomosc, "Automatyczne dodawanie płatności", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return orders;
        }

        /// <summary>
        /// Returns null for null or empty input, which ValidateOrders turns into an empty list.
        /// Otherwise it asks the service for reservation details keyed by order id strings, then
        /// overlays document numbers found by external id.
        /// </summary>
        private List<OrderProcessingDetails> GetOrderProcessingDetails(int[] baseLinkerOrderIds)
        {
            if (baseLinkerOrderIds == null) { return null; }
            if (baseLinkerOrderIds.Length == 0) { return null; }

            var os = new OrdersService();
            var cbOrderIds = new string[baseLinkerOrderIds.Length];

            for (int i = 0; i < baseLinkerOrderIds.Length; i++)
            {
                cbOrderIds[i] = baseLinkerOrderIds[i].ToString();
            }

            var orderProcessingDetails = os.GetReservationDetails(null, cbOrderIds).ToList();

            var documentNumbers = SaleDocumentNumbersService.GetDocumentNumbersWithExternalIds(cbOrderIds);

            foreach(var details in orderProcessingDetails)
            {
                // Entries with no matching external id keep the numbers the reservation service
                // returned.
                var pdNumbers = documentNumbers.Where(dn => dn.ExternalId == details.ProcessingNumbers.ExternalId).FirstOrDefault();
                if (pdNumbers != null)
                {
                    details.ProcessingNumbers = pdNumbers;
                }
            }

            return orderProcessingDetails;
        }

        private void btnGetOrderFromDate_Click(object sender, EventArgs e)
        {
            if(this.DesignMode)
            {
                return;
            }

            // The button repeats the same fetch-validate-bind sequence that Load runs.
            PrepareView();
        }

        /// <summary>
        /// The steps run in this order: fetch, wrap into view models, load processing details,
        /// validate, mark margins, bind. Margin marking only updates orders that already have an
        /// entry after validation, so it runs last.
        /// </summary>
        private void PrepareView()
        {
            try
            {
                PleaseWaitSmall.Show(this, STR_MSG_WAIT_ORDERS_DOWNLOAD);
                this.Cursor = Cursors.WaitCursor;
                var dataOd = dtpOrdersDateFrom.Value;
                // The configured status id narrows the fetch to orders in that status.
                var statusId = ConfigCommon.StatusId;

                _orders = GetOrders(dataOd, null, null, statusId);
                if (_orders != null && _orders.Count() > 0)
                {
                    _ordersViewModels = _orders.Select(o => new OrderViewModel(o)).ToList();

                    _orderProcessingDetails = GetOrderProcessingDetails(_orders.Select(o => o.OrderId).ToArray());

                    _orderProcessingDetails = ValidateOrders(_orders, _orderProcessingDetails, chbGetUnconfirmed.Checked);
                    _orderProcessingDetails = MarkUnderTheMargin(_orders,_orderProcessingDetails);
                    SetOrdersListGrid(_ordersViewModels);

                    // Enabled after a successful fetch; the next SelectionChanged recomputes it
                    // from the selected rows.
                    btnCreateReservation.Enabled = true;
                }
                else
                {
                    // The old rows go too, so the filter below has no stale orders to show.
                    _ordersViewModels = new List<OrderViewModel>();
                    ClearOrdersListGrid();
                }
            }
            finally
            {
                // Runs even when the fetch throws. Re-applying the current text and checkbox
                // filter keeps the user's filter in force on the new list.
                PleaseWaitSmall.Close();
                FilterOrders(tbOrderListFilter.Text, chbShowOnlyOrdersWithoutReservation.Checked);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Calls Validate on each order. Error texts from a failing order are appended to that
        /// order's existing entry, or its new details object is added when no entry exists. Orders
        /// that pass validation leave the list unchanged.
        /// </summary>
        private List<OrderProcessingDetails> ValidateOrders(List<Order> orders, List<OrderProcessingDetails> orderProcessingDetails, bool allowNotConfirmed)
        {
            if (orders == null) { return orderProcessingDetails; }

            if (orderProcessingDetails == null) { orderProcessingDetails = new List<OrderProcessingDetails>(); }

            OrderProcessingDetails opDetailsTmp;

            foreach (var order in orders)
            {
                if (!order.Validate(out opDetailsTmp,allowNotConfirmed))
                {
                    // SingleOrDefault expects at most one entry per order id; two entries sharing
                    // an id throw here.
                    var processing = orderProcessingDetails.Where(opd => opd.BaseLinkerOrderId == order.OrderId).SingleOrDefault();
                    if (processing != null)
                    {
                        foreach (var error in opDetailsTmp.Errors)
                        {
                            processing.AddError(error);
                        }
                        continue;
                    }
                    orderProcessingDetails.Add(opDetailsTmp);
                }
            }

            return orderProcessingDetails;
        }
                
        /// <summary>
        /// For each product with a margin article, computes the minimum price as the FIFO purchase
        /// price divided by CLOgolne.WalutaDomyslna, then by (1 - minMargin/100), rounded to 2
        /// places away from zero. With cost 80, divisor 1 and margin 20 this gives 80/0.8 = 100.00,
        /// so a gross price of 99.99 is flagged.
        /// </summary>
        private List<OrderProcessingDetails> MarkUnderTheMargin(List<Order> orders, List<OrderProcessingDetails> orderProcessingDetails)
        {
            foreach(var order in orders)
            {
                var contractor = GetOrderContractor(order);
                // Without a linked contractor, id 0 is passed to the margin lookup.
                int contractorId = contractor?.Id??0;

                foreach(var product in order.Products)
                {
                    var sku = product.SKU;
                    var articleForMargin = CLArtykul.ZwrocArtykulDlaMarzy(sku, CLOgolne.AktualnieWybranaFilia);

                    if(articleForMargin != null)
                    {
                        // The price comes from the first product with this SKU, so duplicate SKUs
                        // are all checked against that one price.
                        var priceBrutto = order.Products.Where(p => p.SKU == sku).FirstOrDefault().PriceBrutto;
                        var minMargin = KontrahentMinMarza.ZwrocMarzeDlaKontrahenta(contractorId, CLOgolne.KsztaltowanieCenyRabat, articleForMargin.ArticleId, articleForMargin.Grupa_rabatowa, articleForMargin.Cena_bazowa);
                        var cenaMinWg_marzy = Math.Round((articleForMargin.Cena_zakupu_fifo / (decimal)CLOgolne.WalutaDomyslna) / (1 - minMargin / 100), 2, MidpointRounding.AwayFromZero);

                        if(priceBrutto<cenaMinWg_marzy)
                        {
                            string messageError = "W zamówieniu znajduje się produkt poniżej minimalnej marży";
                            // Only orders with an existing processing entry receive the error
                            // text, added once, and the invalid-product state.
                            if (orderProcessingDetails.Count > 0)
                            {
                                var details = orderProcessingDetails.Where(opd => opd.BaseLinkerOrderId == order.OrderId).FirstOrDefault();
                                if (details != null)
                                {
                                    if (!details.Errors.Contains(messageError))
                                    {
                                        details.AddError(messageError);
                                    }
                                    details.OrderState = OrderProcessingState.NieprawidlowyProdukt;
                                }
                            }
                        }
                    }
                }
            }

            return orderProcessingDetails;
        }
        
        /// <summary>
        /// Acts on any non-null error, including an empty string: shows an error box and logs the
        /// text under the function name.
        /// </summary>
        private void ShowMessage(string function, string name, string error)
        {
            if (error != null)
            {
                MessageBox.Show(error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogService logService = new LogService();
                logService.ZapiszBlad(function, error);
            }
        }

        /// <summary>
        /// Keeps year, month and day with the time set to midnight; the result's Kind is
        /// Unspecified.
        /// </summary>
        protected DateTime ZwrocDatePolnoc(DateTime data)
        {
            return new DateTime(data.Year, data.Month, data.Day, 0, 0, 0);
        }

        /// <summary>
        /// Runs for each cell being painted. The image columns have no DataPropertyName, so their
        /// images are supplied here from the row's view model on every format pass.
        /// </summary>
        private void dgvOrderList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv.RowCount <= 0) { return; }

            if (!(dgv.Rows[e.RowIndex].DataBoundItem is OrderViewModel ovm)) { return; }

            if (e.ColumnIndex == colCMBStatus.Index)
            {
                // Looks up the status by id and parses its HTML colour string. SingleOrDefault
                // expects exactly one matching status.
                var statusColor = ColorTranslator.FromHtml(OrderStatusList.OrderStatuses.Where(os => os.Id == ovm.OrderStatusId).SingleOrDefault().Color);
                e.CellStyle.ForeColor = statusColor;
                return;
            }
            if (e.ColumnIndex == colCashOnDelivery.Index)
            {
                e.Value = ovm.CashOnDelivery ? _gridImages[OrderImages.IsCashOnDelivery] : _gridImages[OrderImages.EmptyImage];
                return;
            }

            if(e.ColumnIndex == colOrderWantInvoice.Index)
            {
                e.Value = ovm.WantInvoice ? _gridImages[OrderImages.WantInvoice] : _gridImages[OrderImages.EmptyImage];
                return;
            }

            if(e.ColumnIndex == colUploadPDF.Index)
            {
                e.Value = ovm.WantInvoice ? _gridImages[OrderImages.UploadInvoice] : _gridImages[OrderImages.EmptyImage];
                return;
            }

            // Both amount cells are marked when paid differs from total; a total of 150.00 with 0
            // paid turns both cells orange-red.
            if (e.ColumnIndex == colOrderValueSummary.Index || e.ColumnIndex == colOrderPaymentDone.Index)
            {
                bool markExpectedPayment = ovm.PaymentDone != ovm.OrderTotalValue;
                e.CellStyle.BackColor = markExpectedPayment ? ErrorCellBackColor : NormalCellBackColor;

                // Text colour is only overridden on the error background; matching amounts keep
                // the default text colour.
                if(e.CellStyle.BackColor == ErrorCellBackColor)
                {
                    e.CellStyle.ForeColor = markExpectedPayment ? ErrorCellTextColor : NormalCellTextColor;
                }

                return;
            }
        }

        /// <summary>
        /// Refreshes the products grid, the order property grid, the address panels and the
        /// processing grid for the first selected row. With no selection it clears them and leaves
        /// the reservation button disabled.
        /// </summary>
        private void dgvOrderList_SelectionChanged(object sender, EventArgs e)
        {
            btnCreateReservation.Enabled = false;

            var dgv = sender as DataGridView;
            if (dgv.SelectedRows.Count < 1)
            {
                dgvOrderProducts.DataSource = null;

                var emptyOrderDetailsVm = new OrderDetailsViewModel();
                // TypeDescriptor.AddAttributes attaches ReadOnly to this instance only, so the
                // PropertyGrid shows every property as non-editable.
                TypeDescriptor.AddAttributes(emptyOrderDetailsVm, new Attribute[] { new ReadOnlyAttribute(true) });
                this.propGridOrderDetails.SelectedObject = emptyOrderDetailsVm;

                this.ucOrderAddressesDataLeft.ClearData();

                return;
            }

            if (!(dgv.SelectedRows[0].DataBoundItem is OrderViewModel orderRow)) { return; }
            // Reservation is offered when at least one selected row has no reservation number yet.
            btnCreateReservation.Enabled = dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).Cast<OrderViewModel>().Any(owm => string.IsNullOrEmpty(owm.ReservationNumber));

            // The raw order, not the view model, supplies products, addresses and contractor
            // lookup.
            var order = _orders.Where(o => o.OrderId == orderRow.OrderId).SingleOrDefault();

            BindingSource bsOrderProducts = new BindingSource
            {
                DataSource = order.Products?.Select(p => new OrderProductViewModel(p)).ToList()
            };

            dgvOrderProducts.AutoGenerateColumns = false;
            dgvOrderProducts.DataSource = bsOrderProducts;

            var gridOrderDetailsVm = new OrderDetailsViewModel(order);
            TypeDescriptor.AddAttributes(gridOrderDetailsVm, new Attribute[] { new ReadOnlyAttribute(true) });
            this.propGridOrderDetails.SelectedObject = gridOrderDetailsVm;

            var deliveryDataVm = new OrderDeliveryDataViewModel(order);
            var saleDocumentDataVm = new OrderSaleDocumentDataViewModel(order);
            var pickUpPointDataVm = new OrderPickUpPointDataViewModel(order);

            ucOrderAddressesDataLeft.LoadData(deliveryDataVm, saleDocumentDataVm, pickUpPointDataVm, InitTabPage.Default);
            var contractor = GetOrderContractor(order);

            // The comparator is shown only when a contractor is found through the order's sale
            // document numbers.
            if (contractor != null)
            {
                ShowAddressComaprator(true);
                ucAddressesComparatorRight.LoadData(contractor, deliveryDataVm, saleDocumentDataVm, order.WantInvoiceBool, InitTabPage.Delivery);
            }
            else
            {
                ShowAddressComaprator(false);
            }

            // The entry may be null; the view model is still built from it so the processing grid
            // is always replaced.
            var orderProcessingDetails  = _orderProcessingDetails.Where(op => op.BaseLinkerOrderId == order.OrderId).SingleOrDefault();            
            if (orderProcessingDetails != null && !orderProcessingDetails.ProcessingNumbers.IsEmpty())
            {
                // The latest document id is looked up only when the order has document numbers.
                orderProcessingDetails.LatestDocumentId = SaleDocumentNumbersService.GetLatestDocumentId(orderProcessingDetails.ProcessingNumbers);
            }

            var orderProcessingDetailsVm = new OrderProcessingDetailsViewModel(orderProcessingDetails);

            TypeDescriptor.AddAttributes(orderProcessingDetailsVm, new Attribute[] { new ReadOnlyAttribute(true) });

            this.pGridProcessingDetails.SelectedObject = orderProcessingDetailsVm;
        }

        /// <summary>
        /// Collapsing Panel2 as well as hiding it lets the left address panel take the full width
        /// when there is no contractor.
        /// </summary>
        private void ShowAddressComaprator(bool show)
        {
            this.ucAddressesComparatorRight.Visible = show;
            this.splitContainerAddresses.Panel2Collapsed = !show;
            if (show) { this.splitContainerAddresses.Panel2.Show(); }
            else { this.splitContainerAddresses.Panel2.Hide(); }
        }

        /// <summary>
        /// Takes the first document-number entry for the order and returns the first contractor
        /// found by its numbers, or null at any empty step. Each call queries the services,
        /// including calls made while painting product rows.
        /// </summary>
        private Contractor GetOrderContractor(Order order)
        {
            OrderProcessingDocumentNumbers[] doucments = SaleDocumentNumbersService.GetDocumentNumbersWithExternalIds(new string[] { order.OrderId.ToString() });
            if (doucments == null || doucments.Length == 0) { return null; }
            var document = doucments[0];

            if (document.IsEmpty()) { return null; }

            Contractor[] contractors = ContractorService.GetContractorsByDocumentNumbers(document.GetNumbers());
            if (contractors == null) { return null; }

            return contractors.FirstOrDefault();
        }

        private void dgvOrderList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if ((sender as DataGridView).CurrentCell.ColumnIndex==colCMBStatus.Index)
            {
                var cmb = e.Control as DataGridViewComboBoxEditingControl;
                if (cmb != null)
                {
                    // The editing control is reused across cells, so Tag is reset to the current
                    // row's order each time editing starts.
                    cmb.Tag = (sender as DataGridView).CurrentRow.DataBoundItem as OrderViewModel;
                    // Removing before adding keeps exactly one subscription; repeated adds would
                    // send the status change once per subscription.
                    cmb.SelectionChangeCommitted -= colCMBStatusComboBox_SelectionChangeCommited;
                    cmb.SelectionChangeCommitted += colCMBStatusComboBox_SelectionChangeCommited;
                }

            }
        }

        /// <summary>
        /// Sends the chosen status to the service, then updates the view model's status even when
        /// the service reports an error. The error goes through ShowMessage; a confirmation with
        /// old and new names appears only when info is blank.
        /// </summary>
        private void colCMBStatusComboBox_SelectionChangeCommited(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl cmb = sender as DataGridViewComboBoxEditingControl;
            if (cmb == null) { return; }

            OrderStatus newStatus = (OrderStatus)cmb.SelectedItem;
            var orderViewModel = (OrderViewModel)cmb.Tag;

            if (newStatus != null)
            {
                if (orderViewModel != null)
                {
                    string info;

                    var os = new OrdersService();
                    os.SetOrderStatus(orderViewModel.OrderId, newStatus.Id, out info);

                    // The old name is read before the view model is overwritten on the next line.
                    var oldStatusName = orderViewModel.OrderStatus?.Name;
                    orderViewModel.OrderStatus = newStatus;

                    ShowMessage(nameof(colCMBStatusComboBox_SelectionChangeCommited), "Zmiana sekcji w colCMBStatusComboBox", info);

                    if (string.IsNullOrWhiteSpace(info))
                    {
                        MessageBox.Show(string.Format(
                                                      STR_MSG_ORDER_STATUS_CHANGED,
                                                      oldStatusName,
                                                      newStatus.Name),
                                                      STR_MSG_CAPTION_ORDER_STATUS,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Reserves the selected orders that have no reservation yet, then merges the results into
        /// _orderProcessingDetails. It writes reservation numbers back into the selected rows and
        /// re-runs the selection handler to refresh the panels. The early returns inside try still
        /// reach finally, which closes the wait box.
        /// </summary>
        private void btnCreateReservation_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor = Cursors.WaitCursor;
                PleaseWaitSmall.Show(this, STR_MSG_WAIT_ORDERS_PROCESSING);
                if (dgvOrderList.SelectedRows.Count < 1) { return; }

                List<OrderViewModel> orderViewModels = new List<OrderViewModel>();

                for (int i = 0; i < dgvOrderList.SelectedRows.Count; i++)
                {
                    orderViewModels.Add((OrderViewModel)dgvOrderList.SelectedRows[i].DataBoundItem);
                }

                var orders_ids = orderViewModels.Select(o => o.OrderId).ToArray();
                // Orders whose ExtraField1 is empty count as unreserved; GetReservationLockMessage
                // reports ExtraField1 as the reservation.
                var orders = _orders.Where(o => orders_ids.Contains(o.OrderId) && o.ExtraField1 == string.Empty).ToList();

                // When every selected order is already reserved, the message lists the selected
                // orders with their reservation values and nothing is created.
                if (orders.Count == 0)
                {
                    MessageBox.Show(string.Format(STR_MSG_CANNOT_CREATE_RESERVATION, GetReservationLockMessage(_orders, orders_ids)),
                                    STR_MSG_CAPTION_RESERVATION_PREPARE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }
                OrdersService os = new OrdersService();

                List<OrderProcessingDetails> orderProcessingList = os.CreateReservations(orders, 1000);
                // Only warns; the returned details are still merged and any reservation numbers
                // written below.
                CheckIfErrors(orderProcessingList);

                // On first use the list starts as the returned results, so the merge loop below
                // then replaces each entry with itself.
                if (_orderProcessingDetails == null)
                {
                    _orderProcessingDetails = new List<OrderProcessingDetails>();
                    _orderProcessingDetails.AddRange(orderProcessingList);
                }

                foreach (var oDetails in orderProcessingList)
                {
                    int index = -1;

                    // Entries are matched by external id when the result carries one, otherwise by
                    // order id. A match is replaced; anything unmatched is appended.
                    if (!string.IsNullOrEmpty(oDetails.ProcessingNumbers.ExternalId))
                    {
                        index = _orderProcessingDetails.FindIndex(opd => oDetails.ProcessingNumbers.ExternalId.Equals(opd.ProcessingNumbers.ExternalId));
                    }
                    else
                    {
                        index = _orderProcessingDetails.FindIndex(opd => opd.BaseLinkerOrderId == oDetails.BaseLinkerOrderId);
                    }

                    if (index != -1)
                    {
                        _orderProcessingDetails[index] = oDetails;
                    }
                    else
                    {
                        _orderProcessingDetails.Add(oDetails);
                    }
                }

                // Writes the reservation number both into the view model, which FilterOrders
                // reads, and into the cell, so the row updates without rebinding.
                for (int orderIndex = 0; orderIndex < dgvOrderList.SelectedRows.Count; orderIndex++)
                {
                    OrderViewModel orderViewModel = (OrderViewModel)dgvOrderList.SelectedRows[orderIndex].DataBoundItem;
                    var orderProcessingList_element = _orderProcessingDetails.Where(od => od.BaseLinkerOrderId == orderViewModel.OrderId).SingleOrDefault();
                    if (orderProcessingList_element != null)
                    {
                        if (orderViewModel.OrderId == orderProcessingList_element.BaseLinkerOrderId)
                        {

                            orderViewModel.ReservationNumber = orderProcessingList_element.ProcessingNumbers.RZNumber;
                            dgvOrderList.SelectedRows[orderIndex].Cells[colReservationNumber.Index].Value = orderProcessingList_element.ProcessingNumbers.RZNumber;
                        }
                    }
                }

                this.dgvOrderList.Refresh();

                // Called directly so the details panels and the reservation button reflect the new
                // reservation numbers.
                dgvOrderList_SelectionChanged(this.dgvOrderList, new EventArgs());
            }
            catch (InvalidDeveloperOperationException expectedEx)
            {
                var logService = new LogService();
                logService.ZapiszBlad("Baselinker - " + nameof(btnCreateReservation_Click), $"Tworzenie rezerwacji - InwalidDeveloperOperationExpectiom", expectedEx);
                // This exception type is logged and passed on to the caller instead of being shown
                // in a message box.
                throw expectedEx;
            }
            catch (Exception ex)
            {
                var logService = new LogService();
                logService.ZapiszBlad("Baselinker - " + nameof(btnCreateReservation_Click), $"Tworzenie rezerwacji", ex);
                MessageBox.Show(ex.Message, STR_MSG_CAPTION_RESERVATION_PREPARE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                PleaseWaitSmall.Close();
            }


        }

        /// <summary>
        /// Warns once if any result has errors; it does not stop further processing.
        /// </summary>
        private void CheckIfErrors(List<OrderProcessingDetails> orderProcessingList)
        {
            if (orderProcessingList.Any(opd => opd.Errors.Count() > 0))
            {
                MessageBox.Show(STR_MSG_CANNOT_CREATE_RESERVATION_PRODUCT_ERROR,
                                                            STR_MSG_CAPTION_RESERVATION_PREPARE,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds one line per selected order, in the order of the full list, pairing each order id
        /// with its ExtraField1 value.
        /// </summary>
        private string GetReservationLockMessage(List<Order> orders, int[] orders_ids)
        {
            var lockedOrders = orders.Where(o => orders_ids.Contains(o.OrderId));
            StringBuilder sb = new StringBuilder();
            foreach (var lockedOrder in lockedOrders)
            {
                sb.AppendLine($"Zamówienie nr: {lockedOrder.OrderId} => Rezerwacja :{lockedOrder.ExtraField1}");
            }
            return sb.ToString();
        }

        private void tbOrderListFilter_TextChangedComplete(object sender, EventArgs e)
        {
            // Both the text box and the checkbox re-run the filter with both current values, so
            // the two filters combine.
            FilterOrders(tbOrderListFilter.Text, chbShowOnlyOrdersWithoutReservation.Checked);
        }

        private void chbShowOnlyOrdersWithoutReservation_CheckedChanged(object sender, EventArgs e)
        {
            FilterOrders(tbOrderListFilter.Text, chbShowOnlyOrdersWithoutReservation.Checked);
        }

        /// <summary>
        /// Filters _ordersViewModels by text or number, optionally keeps only unreserved or
        /// erroneous orders, and binds a new sorted list. Nothing matching leaves the grid unbound,
        /// and any exception restores the unfiltered binding.
        /// </summary>
        private void FilterOrders(string filterText, bool showOrdersWihtoutReservation)
        {
            try
            {
                decimal decFilterValue = -1.00M;
                // Parsing uses the current culture; TryParse leaves 0 in decFilterValue when the
                // text is not a number.
                bool isFilterTextNumber = decimal.TryParse(filterText, out decFilterValue);

                // Text of up to 2 characters that is not a number, with the checkbox off, shows
                // the full list: "ab" resets, while "7" is filtered as a number.
                if (filterText.Length <= 2 && !isFilterTextNumber && !showOrdersWihtoutReservation)
                {
                    this.BindOrderListGridDataSouce(_orderListViewOriginalBindingSource);
                    return;
                }

                var ordersFiltered = _ordersViewModels;


                if (!isFilterTextNumber)
                {

                    // Case-insensitive substring match on the delivery name, the reservation
                    // number or the order id.
                    ordersFiltered = ordersFiltered.Where(ovm => ovm.DeliveryFullName.ToLowerInvariant().Contains(filterText.ToLowerInvariant())
                                                             || ovm.ReservationNumber.ToLowerInvariant().Contains(filterText.ToLowerInvariant())
                                                             || ovm.OrderId.ToString().ToLowerInvariant().Contains(filterText.ToLowerInvariant())).ToList();
                }
                else
                {
                    // Compares text forms: the filter "150" matches a total of 150.00 because
                    // "150.00" contains "150".
                    ordersFiltered = ordersFiltered.Where(ovm =>
                                                                 ovm.PaymentDone.ToString().Contains(decFilterValue.ToString())
                                                                 || ovm.OrderTotalValue.ToString().Contains(decFilterValue.ToString())
                                                                 || ovm.ReservationNumber.ToLowerInvariant().Contains(decFilterValue.ToString().ToLowerInvariant())
                                                                 || ovm.OrderId.ToString().ToLowerInvariant().Contains(decFilterValue.ToString().ToLowerInvariant())).ToList();
                }
                if (showOrdersWihtoutReservation)
                {
                    // Orders with processing errors stay visible alongside orders that have no
                    // reservation number.
                    var tmpProcessingList = _orderProcessingDetails.Where(opd => opd.Errors.Count() > 0);
                    ordersFiltered = ordersFiltered.Where(ovm => tmpProcessingList.Any(opd => opd.BaseLinkerOrderId == ovm.OrderId) || string.IsNullOrEmpty(ovm.ReservationNumber)).ToList();
                }

                if (ordersFiltered.Count == 0)
                {
                    BindOrderListGridDataSouce(null);
                    return;
                }

                BindingSource ordersBinding = new BindingSource();
                // Same DateAdd ordering as SetOrdersListGrid.
                ordersBinding.DataSource = ordersFiltered.OrderBy(o => o.DateAdd).ToList();

                BindOrderListGridDataSouce(ordersBinding);
            }
            catch (Exception ex)
            {

                LogService logService = new LogService();
                logService.ZapiszBlad("Baselinker - " + nameof(FilterOrders), "Filtrowanie zamówień", ex);
                this.BindOrderListGridDataSouce(_orderListViewOriginalBindingSource);
            }
        }

        /// <summary>
        /// Runs before each order row is painted and styles the row as an error when that order's
        /// processing entry has errors.
        /// </summary>
        private void dgvOrderList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv.Rows == null) { return; }
            var orderRow = dgv.Rows[e.RowIndex].DataBoundItem as OrderViewModel;

            if (_orderProcessingDetails.Any(opd => opd.BaseLinkerOrderId == orderRow.OrderId && opd.Errors.Count > 0))
            {
                MarkCellForError(dgv.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// Finds the order that owns the product row, then applies error styling when the product's
        /// SKU is non-empty and priced under the minimum margin. The margin check runs on every
        /// paint of the row.
        /// </summary>
        private void dgvOrderProductsList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv.Rows == null) { return; }
            var productVM = dgv.Rows[e.RowIndex].DataBoundItem as OrderProductViewModel;
            var order = _orders.Where(o => o.Products.Any(op => op.OrderProductId == productVM.BaseLinkerId)).FirstOrDefault();

            if (productVM.PrefiskIndeksSKU != "" && IsProductUnderMargin(productVM.PrefiskIndeksSKU, order))
            {
                MarkCellForError(dgv.Rows[e.RowIndex]);
                return;
            }
        }

        /// <summary>
        /// Changes the row's default style, which stays on the row until changed again. A row
        /// already on the error background gets white text, any other row red text; selected rows
        /// also get a red selection background.
        /// </summary>
        private void MarkCellForError(DataGridViewRow row)
        {
            if (row.DefaultCellStyle.BackColor == ErrorCellBackColor)
            {
                row.DefaultCellStyle.ForeColor = ErrorCellTextColor;
            }
            else
            {
                row.DefaultCellStyle.ForeColor = ErrorRowTextColor;
            }

            if (row.Selected)
            {
                row.DefaultCellStyle.SelectionBackColor = ErrorSelectionBackColor;
            }
        }

        /// <summary>
        /// Handles clicks in the PDF column only. It gets the order's latest sale document, fetches
        /// that document's PDF and number, obtains an invoice id, and uploads the PDF as base64. It
        /// reports the service error or a success message; every early return still closes the wait
        /// box in finally.
        /// </summary>
        private void dgvOrderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
             
            var dgv = sender as DataGridView;
            if (e.RowIndex < 0 || e.ColumnIndex != colUploadPDF.Index) { return; }
            if (dgv.Columns[e.ColumnIndex] is DataGridViewImageColumn && e.RowIndex >= 0)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                     PleaseWaitSmall.Show(this, STR_MSG_WAIT_ORDER_PDF_SENDING);

                    var orderId = (dgv.Rows[e.RowIndex].DataBoundItem as OrderViewModel).OrderId;
                    // Processing details are fetched afresh rather than taken from
                    // _orderProcessingDetails.
                    var orderProcessingDetails = GetOrderProcessingDetails(new int[] { orderId })?.SingleOrDefault();
                    if( orderProcessingDetails!=null)
                    {
                        var docService = new DocumentService();
                        int documentId = SaleDocumentNumbersService.GetLatestDocumentId(orderProcessingDetails.ProcessingNumbers);
                        // A latest document id of 0 means no document exists, so nothing is sent.
                        if(documentId==0)
                        {
                            return;
                        }

                        var pdfByteArray = docService.GetPDFDocument(documentId.ToString());
                        string number = docService.GetDocumentNumber(documentId.ToString());
                        var invoiceId = GetInvoiceId(orderId);
                        if (!invoiceId.HasValue) { return; }

                        var saleDoc = new SaleDocumentService();
                        var errorMessage = string.Empty;
                        saleDoc.AddOrderInvoiceFile(invoiceId.Value, System.Convert.ToBase64String(pdfByteArray), number, out errorMessage);
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            MessageBox.Show(errorMessage);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(STR_MSG_PDF_SENDING_SUCCESS, number, orderId), STR_CAP_PDF_SENDING, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }


                    }

                }
                catch (Exception ex)
                {
                    var logService = new LogService();
                    logService.ZapiszBlad("Baselinker - " + nameof(dgvOrderList_CellContentClick),"Wiersz listy dgvOrderList", ex);
                    MessageBox.Show(ex.Message, STR_CAP_PDF_SENDING, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                finally
                {
                    PleaseWaitSmall.Close();
                    Cursor = Cursors.Default;
                }


            }
        }

        /// <summary>
        /// Returns the id of a not-yet-sent invoice for the order. When the query returns an empty
        /// list it adds an invoice in the series from SaleDocumentSeriesList, queries again and
        /// reports any error. A service error on the first query shows a box and returns null.
        /// </summary>
        private int? GetInvoiceId(int orderId)
        {
            var os = new OrdersService();
            string info;

            var invoices = os.GetInvoices(orderId: orderId, onlyNotSent: true, out info);
            if (!string.IsNullOrWhiteSpace(info))
            {
                MessageBox.Show(info);
                return null;
            }
            if (invoices?.Count <= 0)
            {
                os.AddInvoice(orderId, SaleDocumentSeriesList.GetInvoiceSeriesId(), out info);
                // info is overwritten here, so only this second query's error text is checked.
                invoices = os.GetInvoices(orderId: orderId, onlyNotSent: true, out info);

                if (!string.IsNullOrWhiteSpace(info))
                {
                    ShowMessage(nameof(GetInvoiceId), "Pobierz invoiceId", info);
                    return null;
                }
            }

            return invoices.Where(i => i.OrderId == orderId).Select(i => i.InvoiceId).FirstOrDefault();
        }

        /// <summary>
        /// Computes the minimum price as the warehouse FIFO purchase price divided by
        /// KursExportowy, then by (1 - minMargin/100), rounded to 2 places. With cost 60, divisor 1
        /// and margin 25 this gives 80.00, so a gross price of 79.99 returns true. No article found
        /// means false.
        /// </summary>
        private bool IsProductUnderMargin(string sku, Order order)
        {
            var contractor = GetOrderContractor(order);
            int contractorId = contractor?.Id ?? 0;
            CLArtykul artykul = CLArtykul.ZwrocArtykul(sku, contractorId, CLOgolne.WalutaDomyslna, true, CLOgolne.AktualnieWybranaFilia);
            if(artykul!=null)
            {
                // Warehouse data is taken from the entry at the article's own NrMagazynu.
                var magInfo=artykul.Magazyny[artykul.NrMagazynu];
                var priceBrutto = order.Products.Where(p => p.SKU == sku).FirstOrDefault().PriceBrutto;
                var minMargin = KontrahentMinMarza.ZwrocMarzeDlaKontrahenta(contractorId, artykul, CLOgolne.KsztaltowanieCenyRabat);
                var cenaMinWg_marzy = Math.Round((magInfo.CenaZakupuFIFO / artykul.KursExportowy) / (1 - minMargin / 100), 2, MidpointRounding.AwayFromZero);

                if (priceBrutto < cenaMinWg_marzy)
                {
                    return true;
                }
            }
            
            return false;
        }

        private void btnLinkArticles_Click(object sender, EventArgs e)
        {
            PleaseWaitSmall.Show(this, STR_MSG_WAIT_LINK_ARTICLES);
            try
            {
                var os = new OrdersService();
                // Passes the whole fetched list, not just the selected rows, to the service.
                os.LinkArticlesForOrders(_orders);
            }
            finally
            {
                PleaseWaitSmall.Close();
            }
        }
        #endregion Event Handlers
    }
}
