/*
 * Runs a manual test that loads orders from a JSON file, can map their products and rewrite their
 * product ids, and then creates the orders through the orders service with a chosen status id.
 * Clicking the mock button walks through a chain of Yes/No dialogs. Each step fills or changes the
 * shared _orders and _products lists, and later steps read what earlier steps left there. The
 * status id goes from the text box (the default, or a value looked up by name) into every created
 * order. Progress and service errors are appended to the log box, and a second group of buttons
 * calls single sale-document service methods.
 */
namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    using Newtonsoft.Json;
    using GALBEVIA.Integrations.BaseLinker.Common.Config;
    using GALBEVIA.Integrations.BaseLinker.Common.Entities;
    using GALBEVIA.Integrations.BaseLinker.Services;
    using GALBEVIA.Integrations.BaseLinker.Services.Config;
    using GALBEVIA.Integrations.BaseLinker.Services.Service;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public class UcMockControl : UserControl
    {
        #region [C-tor]

        /// <summary>
        /// Default JSON path, shown at start-up and used again whenever the path box is empty or
        /// names a missing file.
        /// </summary>
        private string _jsonFilePath => @"D:\REPOS\POLIGON\MOCKS\BaseLinkerOrders.txt";
        /// <summary>
        /// Initial text of the status id box, which the status lookup can replace.
        /// </summary>
        private int _newOrderStatusID => 33597;
        /// <summary>
        /// Loads the shared configuration only when ConfigCommon.Loaded is false, so building
        /// several instances does not reload it.
        /// </summary>
        private void LoadConfig()
        {
            //poniewaz load w program.cs nie jest wykonywany przed konstrukcja tego controlca
            if (!ConfigCommon.Loaded)
            {
                ConfigLoader.Load();
            }
        }
        public UcMockControl()
        {
            // Runs before the designer code so configuration is ready before any handler on this
            // control can fire.
            LoadConfig();

            InitializeComponent();
            tbJsonOrdersFilePath.Text = _jsonFilePath;
            tbIDStatus.Text = _newOrderStatusID.ToString();

            // The test-method group box stays visible only on one machine whose name is fixed
            // here.
            if (Environment.MachineName != "DESKTOP-670VDL7")
            {
                gbPelsalixsStuffs.Visible = false;
            }
        }
        #endregion

        #region [Methods -> Events]

        /// <summary>
        /// Replaced on each mock click and then changed in place by the id rewrite step, and
        /// CreateOrders sends those changed orders.
        /// </summary>
        private List<Order> _orders = new List<Order>();
        private List<OrderProduct> _products = new List<OrderProduct>();

        /// <summary>
        /// Every dialog except the continue prompt only skips its own step; answering No to the
        /// continue prompt returns before any order is created.
        /// </summary>
        private void btnMock_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"Czy pobrać i ustawić ID statusu ""Nowe zamówienie"" dla aktywnego konta BaseLinker ?",
            "Pobrać i ustawić ID statusu zamówień?",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Asterisk)
            == DialogResult.Yes)
            {
                // Overwrites the status box before its text is parsed below, so the looked-up id
                // wins over a typed one.
                SetupDefaultStatusOrderId();
            }

            _orders = LoadOrdersFromJson();
            rtbLogs.Text += $"\nOdczytano zamówień : {_orders.Count}";

            //orders have ocassionaly the products with the same SKU
            _products = new List<OrderProduct>();
            // Flattens every order's product lines; duplicates are kept, so the logged count
            // counts lines, not distinct SKUs.
            foreach (var o in _orders)
            {
                _products.AddRange(o.Products);
            }
            _products = _products.OrderBy(o => o.SKU).ToList();

            rtbLogs.Text += $"\nProduktów w zamówieniach : {_products.Count}";

            // Looks up database products for the distinct SKUs only; the result drives the mapping
            // inserts.
            var prods = GetProducts(_products);

            var abls = new ArticleBaseLinkerService();
            if (MessageBox.Show("Czy zmapować znalezione produkty z Mockowanych zamówień ? =>Tzn.czy wstawić wpisy do tabeli article_baseLinker.?",
                        "",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are U Fucking Sure ?",
                        "",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Each mapping row is written with only the article id and null for the other
                    // two values.
                    foreach (var p in prods)
                    {  
                        abls.InsertOrUpdateArticle_BaseLinkerCommand(
                            new ArticleBaseLinkerBase(p.ArticleId, null, null),
                            false
                        );
                        rtbLogs.Text += $"\nZmapowano :{p.ArticleId} ";
                    }
                    MessageBox.Show("A teraz z GUI wyślij produkty do baseLinker-a ;)");
                }
            }

            if (MessageBox.Show("Nadpisać oryginalne ID produktów?",
                    "",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Loads all mapping rows once and matches each product line by comparing
                // PrefixIndex to its SKU.
                var abs = abls.GetArticle_BaseLinkerCommand();
                foreach (var o in _orders)
                {
                    foreach (var prod in o.Products)
                    {
                        var ar = abs.Where(ab => ab.PrefixIndex == prod.SKU)?.Select(ab => ab.ProductId).ToArray();

                        if (ar.Length == 0)
                        {
                            rtbLogs.Text += $"\n nie znaleziono:{prod.SKU}";
                        }
                        else
                        {
                            // When several rows share a SKU the first wins, e.g. SKU "A1" mapped
                            // to ids 10 then 12 gives 10.
                            var newId = ar[0]; //moze byc barcode jakis lewy

                            rtbLogs.Text += $"\n stareId:{prod.ProductId}, noweId:{newId}";
                            prod.ProductId = newId;
                        }
                    }
                }
            }

            var newOrderStatusId =0;
            // TryParse leaves 0 for non-numeric text, so "abc" sends status 0 to every order.
            int.TryParse(tbIDStatus.Text, out newOrderStatusId);
            bool goOn = false;
            if (MessageBox.Show(
                        $"Id Statusu nowych zamówień to : {newOrderStatusId} , \n" +
                        $" Dla konta tester@shop.example domyślny to:33597 \n "+
                        $"dla konta office@shop.example domyslny to:14770 :)",
                        "Czy kontynuować Tworzenie zamówień ?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk
                    ) == DialogResult.Yes)
            {
                goOn = true;
            }
            else 
            { 
                // Leaving here keeps any mappings and id rewrites already made, but creates no
                // orders.
                return; 
            }

            // goOn is always true at this point because the else branch has already returned.
            if (goOn && DialogResult.Yes == MessageBox.Show("Utworzyć Mocki Zamówień ?",
                            "",
                            MessageBoxButtons.YesNo))
            {
                CreateOrders(_orders, newOrderStatusId);
            }
        }

        /// <summary>
        /// After a warning it falls back to the default path, and File.ReadAllText throws if that
        /// file is missing too.
        /// </summary>
        private List<Order> LoadOrdersFromJson()
        {
            var path = tbJsonOrdersFilePath.Text;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                MessageBox.Show("Podana scieżka jest nie prawidłowa lub plik nie istnieje , używam domyślnej ścieżki :\n " + _jsonFilePath);
                path = _jsonFilePath;
            }

            var json = File.ReadAllText(path);
            // The file must hold an object whose "orders" array fills OrdersTemp.Orders; the
            // status field is not read.
            var ordersContainer = JsonConvert.DeserializeObject<OrdersTemp>(json);
            return ordersContainer.Orders.ToList();
        }

        /// <summary>
        /// Stamps each order with the status id and ExtraField2 "TEST" before sending it; the
        /// finally block restores the cursor even when a call throws, and the exception still
        /// propagates.
        /// </summary>
        private void CreateOrders(List<Order> orders, int newOrderStatusId)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var i = 0;
                foreach (var order in orders)
                {
                    order.OrderStatusId = newOrderStatusId;
                    order.ExtraField2 = "TEST";

                    // Compares the size of the whole list, not the loop position, so either every
                    // order pauses 550 ms or none does.
                    if (orders.Count == ConfigCommon.GetAmountOfPing)
                    {
                        System.Threading.Thread.Sleep(550);
                    }

                    string err;
                    var orderResult = CreateOrder(order, out err);
                    if (orderResult != null)
                    {
                        rtbLogs.Text += $"\nUtworzono zamówienie nr : {i}, orderID;{order.OrderId} => {orderResult.Value}";
                        // The counter advances only inside the Console line, so the log box and
                        // the console show the same number for an order, e.g. 0 for the first.
                        Console.WriteLine($"\nUtworzono zamówienie nr : {i++}, orderID;{order.OrderId} => {orderResult.Value}");
                    }
                    else
                    {
                        rtbLogs.Text += $"\n FUCKUP zamówienie nr : {i}, orderID;{order.OrderId} => BRAK PEWNIE PORAŻKA";
                        Console.WriteLine($"\n FUCKUP zamówienie nr : {i++}, orderID;{order.OrderId} => BRAK PEWNIE PORAŻKA");
                    }

                    // Service error text is appended whether or not an id came back.
                    if (!string.IsNullOrWhiteSpace(err))
                    {
                        rtbLogs.Text += err;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses a new service instance per order; a null result means no new order id was returned.
        /// </summary>
        private int? CreateOrder(Order order, out string error)
        {
            var service = new OrdersService();
            return service.AddOrder(order, out error);
        }

        /// <summary>
        /// Returns null for null input; otherwise it queries distinct SKUs, e.g. lines A, A, B
        /// query A and B.
        /// </summary>
        private List<Product> GetProducts(List<OrderProduct> products)
        {
            if (products == null)
            {
                return null;
            }

            var skus = products.Select(p => p.SKU).Distinct().ToList();

            var serv = new ProductService();
            return serv.GetProductsFromDB(skus);
        }

        private void SetupDefaultStatusOrderId()
        {
            var ordersService = new OrdersService();
            // The error is logged, but the statuses are still read on the next step.
            var statuses = ordersService.GetOrderStatusList(out string error);
            if (!string.IsNullOrWhiteSpace(error))
            {
                rtbLogs.Text += error;
            }

            // Matches the status name exactly, including case; SingleOrDefault gives 0 when no
            // status matches, so the box shows "0", and it throws if two statuses share the name.
            tbIDStatus.Text = statuses.Where(os => os.Name.Equals("Nowe zamówienia"))
                .Select(os => os.Id)
                .SingleOrDefault()
                .ToString();
        }
        #endregion

        #region BastionnalStuff
        private void btnGetSeries_Click(object sender, EventArgs e)
        {
            var sdms = new SaleDocumentService();
            sdms.GetSeries(out string error);
            // Any error replaces the whole log text instead of being appended.
            if (error != null)
            {
                rtbLogs.Text = error;
            }
        }

        private void btnGetInvoices_Click(object sender, EventArgs e)
        {
            var sdms = new SaleDocumentService();
        }

        private void btnAddInvoice_Click(object sender, EventArgs e)
        {
            var sdps = new SaleDocumentService();
        }

        private void btnAddOrderInvoiceFile_Click(object sender, EventArgs e)
        {
            var sdms = new SaleDocumentService();
            var pathToFile = @"D:\TestImages\OTHER TEST FILES\O_FA_MT_16_02_2021.pdf";
            sdms.AddOrderInvoiceFile(2059889, pathToFile, @"FA/MT 16/02/2021", out string error, true);
            if (error != null)
            {
                rtbLogs.Text = error;
            }
        }

        private void btnGetNewReceipts_Click(object sender, EventArgs e)
        {

        }

        private void btnSetOrderRecipt_Click(object sender, EventArgs e)
        {

        }

        private void btnGetReceipt_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region Controls
        private IContainer components =null;
        private Button btnMock;
        private RichTextBox rtbLogs;
        private TextBox tbJsonOrdersFilePath;
        private Label lblPath;
        private Label lblNewOrderStatusId;
        private TextBox tbIDStatus;
        private Button btnGetSeries;
        private Button btnGetInvoices;
        private Button btnGetNewReceipts;
        private Button btnGetReceipt;
        private Button btnAddInvoice;
        private Button btnSetOrderRecipt;
        private Button btnAddOrderInvoiceFile;
        private GroupBox gbPelsalixsStuffs;

        /// <summary>
        /// Designer pattern: components are disposed only on an explicit Dispose, never from the
        /// finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnMock = new System.Windows.Forms.Button();
            this.rtbLogs = new System.Windows.Forms.RichTextBox();
            this.tbJsonOrdersFilePath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblNewOrderStatusId = new System.Windows.Forms.Label();
            this.tbIDStatus = new System.Windows.Forms.TextBox();
            this.btnGetSeries = new System.Windows.Forms.Button();
            this.btnGetInvoices = new System.Windows.Forms.Button();
            this.btnGetNewReceipts = new System.Windows.Forms.Button();
            this.btnGetReceipt = new System.Windows.Forms.Button();
            this.btnAddInvoice = new System.Windows.Forms.Button();
            this.btnSetOrderRecipt = new System.Windows.Forms.Button();
            this.btnAddOrderInvoiceFile = new System.Windows.Forms.Button();
            this.gbPelsalixsStuffs = new System.Windows.Forms.GroupBox();
            this.gbPelsalixsStuffs.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMock
            // 
            this.btnMock.Location = new System.Drawing.Point(3, 3);
            this.btnMock.Name = "btnMock";
            this.btnMock.Size = new System.Drawing.Size(51, 23);
            this.btnMock.TabIndex = 1;
            this.btnMock.Text = "Mock Orders";
            this.btnMock.UseVisualStyleBackColor = true;
            this.btnMock.Click += new System.EventHandler(this.btnMock_Click);
            // 
            // rtbLogs
            // 
            this.rtbLogs.Location = new System.Drawing.Point(3, 32);
            this.rtbLogs.Name = "rtbLogs";
            this.rtbLogs.Size = new System.Drawing.Size(768, 174);
            this.rtbLogs.TabIndex = 2;
            this.rtbLogs.Text = "";
            // 
            // tbJsonOrdersFilePath
            // 
            this.tbJsonOrdersFilePath.Location = new System.Drawing.Point(95, 6);
            this.tbJsonOrdersFilePath.Name = "tbJsonOrdersFilePath";
            this.tbJsonOrdersFilePath.Size = new System.Drawing.Size(475, 20);
            this.tbJsonOrdersFilePath.TabIndex = 3;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(60, 9);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(29, 13);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "Path";
            // 
            // lblNewOrderStatusId
            // 
            this.lblNewOrderStatusId.AutoSize = true;
            this.lblNewOrderStatusId.Location = new System.Drawing.Point(588, 8);
            this.lblNewOrderStatusId.Name = "lblNewOrderStatusId";
            this.lblNewOrderStatusId.Size = new System.Drawing.Size(56, 13);
            this.lblNewOrderStatusId.TabIndex = 5;
            this.lblNewOrderStatusId.Text = "Id statusu:";
            // 
            // tbIDStatus
            // 
            this.tbIDStatus.Location = new System.Drawing.Point(650, 5);
            this.tbIDStatus.Name = "tbIDStatus";
            this.tbIDStatus.Size = new System.Drawing.Size(100, 20);
            this.tbIDStatus.TabIndex = 6;
            // 
            // btnGetSeries
            // 
            this.btnGetSeries.Location = new System.Drawing.Point(6, 19);
            this.btnGetSeries.Name = "btnGetSeries";
            this.btnGetSeries.Size = new System.Drawing.Size(75, 23);
            this.btnGetSeries.TabIndex = 7;
            this.btnGetSeries.Text = "getSeries";
            this.btnGetSeries.UseVisualStyleBackColor = true;
            this.btnGetSeries.Click += new System.EventHandler(this.btnGetSeries_Click);
            // 
            // btnGetInvoices
            // 
            this.btnGetInvoices.Location = new System.Drawing.Point(6, 48);
            this.btnGetInvoices.Name = "btnGetInvoices";
            this.btnGetInvoices.Size = new System.Drawing.Size(75, 23);
            this.btnGetInvoices.TabIndex = 8;
            this.btnGetInvoices.Text = "getInvoices";
            this.btnGetInvoices.UseVisualStyleBackColor = true;
            this.btnGetInvoices.Click += new System.EventHandler(this.btnGetInvoices_Click);
            // 
            // btnGetNewReceipts
            // 
            this.btnGetNewReceipts.Location = new System.Drawing.Point(6, 77);
            this.btnGetNewReceipts.Name = "btnGetNewReceipts";
            this.btnGetNewReceipts.Size = new System.Drawing.Size(102, 23);
            this.btnGetNewReceipts.TabIndex = 9;
            this.btnGetNewReceipts.Text = "getNewReceipts";
            this.btnGetNewReceipts.UseVisualStyleBackColor = true;
            this.btnGetNewReceipts.Click += new System.EventHandler(this.btnGetNewReceipts_Click);
            // 
            // btnGetReceipt
            // 
            this.btnGetReceipt.Location = new System.Drawing.Point(114, 77);
            this.btnGetReceipt.Name = "btnGetReceipt";
            this.btnGetReceipt.Size = new System.Drawing.Size(75, 23);
            this.btnGetReceipt.TabIndex = 10;
            this.btnGetReceipt.Text = "getReceipt";
            this.btnGetReceipt.UseVisualStyleBackColor = true;
            this.btnGetReceipt.Click += new System.EventHandler(this.btnGetReceipt_Click);
            // 
            // btnAddInvoice
            // 
            this.btnAddInvoice.Location = new System.Drawing.Point(87, 48);
            this.btnAddInvoice.Name = "btnAddInvoice";
            this.btnAddInvoice.Size = new System.Drawing.Size(75, 23);
            this.btnAddInvoice.TabIndex = 11;
            this.btnAddInvoice.Text = "addIncoive";
            this.btnAddInvoice.UseVisualStyleBackColor = true;
            this.btnAddInvoice.Click += new System.EventHandler(this.btnAddInvoice_Click);
            // 
            // btnSetOrderRecipt
            // 
            this.btnSetOrderRecipt.Location = new System.Drawing.Point(195, 77);
            this.btnSetOrderRecipt.Name = "btnSetOrderRecipt";
            this.btnSetOrderRecipt.Size = new System.Drawing.Size(94, 23);
            this.btnSetOrderRecipt.TabIndex = 12;
            this.btnSetOrderRecipt.Text = "setOrderRecipt";
            this.btnSetOrderRecipt.UseVisualStyleBackColor = true;
            this.btnSetOrderRecipt.Click += new System.EventHandler(this.btnSetOrderRecipt_Click);
            // 
            // btnAddOrderInvoiceFile
            // 
            this.btnAddOrderInvoiceFile.Location = new System.Drawing.Point(168, 48);
            this.btnAddOrderInvoiceFile.Name = "btnAddOrderInvoiceFile";
            this.btnAddOrderInvoiceFile.Size = new System.Drawing.Size(94, 23);
            this.btnAddOrderInvoiceFile.TabIndex = 13;
            this.btnAddOrderInvoiceFile.Text = "addOrderInvoiceFile";
            this.btnAddOrderInvoiceFile.UseVisualStyleBackColor = true;
            this.btnAddOrderInvoiceFile.Click += new System.EventHandler(this.btnAddOrderInvoiceFile_Click);
            // 
            // gbPelsalixsStuffs
            // 
            this.gbPelsalixsStuffs.Controls.Add(this.btnGetSeries);
            this.gbPelsalixsStuffs.Controls.Add(this.btnAddOrderInvoiceFile);
            this.gbPelsalixsStuffs.Controls.Add(this.btnGetInvoices);
            this.gbPelsalixsStuffs.Controls.Add(this.btnSetOrderRecipt);
            this.gbPelsalixsStuffs.Controls.Add(this.btnGetNewReceipts);
            this.gbPelsalixsStuffs.Controls.Add(this.btnAddInvoice);
            this.gbPelsalixsStuffs.Controls.Add(this.btnGetReceipt);
            this.gbPelsalixsStuffs.Location = new System.Drawing.Point(3, 212);
            this.gbPelsalixsStuffs.Name = "gbPelsalixsStuffs";
            this.gbPelsalixsStuffs.Size = new System.Drawing.Size(296, 107);
            this.gbPelsalixsStuffs.TabIndex = 14;
            this.gbPelsalixsStuffs.TabStop = false;
            this.gbPelsalixsStuffs.Text = "Przyciski testowe poszczególnych metod api BaseLinker-a";
            // 
            // UcMockControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPelsalixsStuffs);
            this.Controls.Add(this.tbIDStatus);
            this.Controls.Add(this.lblNewOrderStatusId);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.tbJsonOrdersFilePath);
            this.Controls.Add(this.rtbLogs);
            this.Controls.Add(this.btnMock);
            this.Name = "UcMockControl";
            this.Size = new System.Drawing.Size(777, 531);
            this.gbPelsalixsStuffs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region [Nested Class-> Just for retrieving Orders From Json]
        /// <summary>
        /// Wrapper that matches the top-level JSON object so Newtonsoft can fill the orders array.
        /// </summary>
        public class OrdersTemp
        {
            [JsonProperty(PropertyName = "status")]
            public virtual string Status { get; set; }

            [JsonProperty(PropertyName = "orders")]
            public Order[] Orders { get; set; }
        }
        #endregion
    }
}
