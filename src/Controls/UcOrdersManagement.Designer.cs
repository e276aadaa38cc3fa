namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcOrdersManagement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlpOrderManagement;

        private System.Windows.Forms.Panel pnlOrderDetails;

        private System.Windows.Forms.DataGridView dgvOrderList;

        private System.Windows.Forms.Panel pnlActionsOrders;

        private System.Windows.Forms.CheckBox chbGetUnconfirmed;

        private System.Windows.Forms.Button btnGetOrderFromDate;

        private System.Windows.Forms.DateTimePicker dtpOrdersDateFrom;

        private System.Windows.Forms.Panel pnlOrderProps;

        private System.Windows.Forms.PropertyGrid propGridOrderDetails;

        private System.Windows.Forms.Panel pnlOrderProducts;

        private System.Windows.Forms.DataGridView dgvOrderProducts;

        private System.Windows.Forms.SplitContainer splitContainerAddresses;

        private Controls.UcOrderAddressesData ucOrderAddressesDataLeft;

        private System.Windows.Forms.Button btnCreateReservation;

        private TimedTextBox tbOrderListFilter;

        private System.Windows.Forms.Label lblOrderListFilter;

        private System.Windows.Forms.PropertyGrid pGridProcessingDetails;

        private System.Windows.Forms.SplitContainer splitDgvOrderAndProcessingPropertyGrid;

        private System.Windows.Forms.SplitContainer splitContainerActionsAndFilters;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductOrderProductId;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductProductId;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductPrefiksIndexSKU;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductQuantity;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductPriceGross;

        private System.Windows.Forms.DataGridViewTextBoxColumn colProductTaxRate;
        private System.Windows.Forms.CheckBox chbShowOnlyOrdersWithoutReservation;
        private System.Windows.Forms.ToolTip toolTip;
        private UcBaseLinkerAddressComparator ucAddressesComparatorRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReservationNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderFirstLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderValueSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderPaymentDone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderState;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCMBStatus;
        private System.Windows.Forms.DataGridViewImageColumn colCashOnDelivery;
        private System.Windows.Forms.DataGridViewImageColumn colOrderWantInvoice;
        private System.Windows.Forms.DataGridViewImageColumn colUploadPDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderCreated;
        private System.Windows.Forms.Button btnLinkArticles;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpOrderManagement = new System.Windows.Forms.TableLayoutPanel();
            this.pnlActionsOrders = new System.Windows.Forms.Panel();
            this.splitDgvOrderAndProcessingPropertyGrid = new System.Windows.Forms.SplitContainer();
            this.dgvOrderList = new System.Windows.Forms.DataGridView();
            this.colOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReservationNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderFirstLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderValueSummary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderPaymentDone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCMBStatus = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCashOnDelivery = new System.Windows.Forms.DataGridViewImageColumn();
            this.colOrderWantInvoice = new System.Windows.Forms.DataGridViewImageColumn();
            this.colUploadPDF = new System.Windows.Forms.DataGridViewImageColumn();
            this.colOrderCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pGridProcessingDetails = new System.Windows.Forms.PropertyGrid();
            this.splitContainerActionsAndFilters = new System.Windows.Forms.SplitContainer();
            this.btnLinkArticles = new System.Windows.Forms.Button();
            this.btnCreateReservation = new System.Windows.Forms.Button();
            this.btnGetOrderFromDate = new System.Windows.Forms.Button();
            this.chbGetUnconfirmed = new System.Windows.Forms.CheckBox();
            this.dtpOrdersDateFrom = new System.Windows.Forms.DateTimePicker();
            this.chbShowOnlyOrdersWithoutReservation = new System.Windows.Forms.CheckBox();
            this.tbOrderListFilter = new GALBEVIA.Integrations.BaseLinker.GUI.TimedTextBox();
            this.lblOrderListFilter = new System.Windows.Forms.Label();
            this.pnlOrderDetails = new System.Windows.Forms.Panel();
            this.splitContainerAddresses = new System.Windows.Forms.SplitContainer();
            this.ucOrderAddressesDataLeft = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcOrderAddressesData();
            this.ucAddressesComparatorRight = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerAddressComparator();
            this.pnlOrderProps = new System.Windows.Forms.Panel();
            this.propGridOrderDetails = new System.Windows.Forms.PropertyGrid();
            this.pnlOrderProducts = new System.Windows.Forms.Panel();
            this.dgvOrderProducts = new System.Windows.Forms.DataGridView();
            this.colProductOrderProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductProductId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductPrefiksIndexSKU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductPriceGross = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpOrderManagement.SuspendLayout();
            this.pnlActionsOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDgvOrderAndProcessingPropertyGrid)).BeginInit();
            this.splitDgvOrderAndProcessingPropertyGrid.Panel1.SuspendLayout();
            this.splitDgvOrderAndProcessingPropertyGrid.Panel2.SuspendLayout();
            this.splitDgvOrderAndProcessingPropertyGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerActionsAndFilters)).BeginInit();
            this.splitContainerActionsAndFilters.Panel1.SuspendLayout();
            this.splitContainerActionsAndFilters.Panel2.SuspendLayout();
            this.splitContainerActionsAndFilters.SuspendLayout();
            this.pnlOrderDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAddresses)).BeginInit();
            this.splitContainerAddresses.Panel1.SuspendLayout();
            this.splitContainerAddresses.Panel2.SuspendLayout();
            this.splitContainerAddresses.SuspendLayout();
            this.pnlOrderProps.SuspendLayout();
            this.pnlOrderProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpOrderManagement
            // 
            this.tlpOrderManagement.ColumnCount = 2;
            this.tlpOrderManagement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.82609F));
            this.tlpOrderManagement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.17391F));
            this.tlpOrderManagement.Controls.Add(this.pnlActionsOrders, 0, 0);
            this.tlpOrderManagement.Controls.Add(this.pnlOrderDetails, 1, 0);
            this.tlpOrderManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOrderManagement.Location = new System.Drawing.Point(0, 0);
            this.tlpOrderManagement.Name = "tlpOrderManagement";
            this.tlpOrderManagement.RowCount = 1;
            this.tlpOrderManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOrderManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 850F));
            this.tlpOrderManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 850F));
            this.tlpOrderManagement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 850F));
            this.tlpOrderManagement.Size = new System.Drawing.Size(1500, 850);
            this.tlpOrderManagement.TabIndex = 11;
            // 
            // pnlActionsOrders
            // 
            this.pnlActionsOrders.Controls.Add(this.splitDgvOrderAndProcessingPropertyGrid);
            this.pnlActionsOrders.Controls.Add(this.splitContainerActionsAndFilters);
            this.pnlActionsOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionsOrders.Location = new System.Drawing.Point(3, 3);
            this.pnlActionsOrders.MinimumSize = new System.Drawing.Size(460, 0);
            this.pnlActionsOrders.Name = "pnlActionsOrders";
            this.pnlActionsOrders.Padding = new System.Windows.Forms.Padding(3);
            this.pnlActionsOrders.Size = new System.Drawing.Size(711, 844);
            this.pnlActionsOrders.TabIndex = 18;
            // 
            // splitDgvOrderAndProcessingPropertyGrid
            // 
            this.splitDgvOrderAndProcessingPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDgvOrderAndProcessingPropertyGrid.Location = new System.Drawing.Point(3, 57);
            this.splitDgvOrderAndProcessingPropertyGrid.Name = "splitDgvOrderAndProcessingPropertyGrid";
            this.splitDgvOrderAndProcessingPropertyGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDgvOrderAndProcessingPropertyGrid.Panel1
            // 
            this.splitDgvOrderAndProcessingPropertyGrid.Panel1.Controls.Add(this.dgvOrderList);
            // 
            // splitDgvOrderAndProcessingPropertyGrid.Panel2
            // 
            this.splitDgvOrderAndProcessingPropertyGrid.Panel2.Controls.Add(this.pGridProcessingDetails);
            this.splitDgvOrderAndProcessingPropertyGrid.Size = new System.Drawing.Size(705, 784);
            this.splitDgvOrderAndProcessingPropertyGrid.SplitterDistance = 428;
            this.splitDgvOrderAndProcessingPropertyGrid.SplitterWidth = 10;
            this.splitDgvOrderAndProcessingPropertyGrid.TabIndex = 27;
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            this.dgvOrderList.AllowUserToOrderColumns = true;
            this.dgvOrderList.AllowUserToResizeRows = false;
            this.dgvOrderList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNumber,
            this.colReservationNumber,
            this.colOrderFirstLastName,
            this.colOrderValueSummary,
            this.colOrderPaymentDone,
            this.colOrderState,
            this.colCMBStatus,
            this.colCashOnDelivery,
            this.colOrderWantInvoice,
            this.colUploadPDF,
            this.colOrderCreated});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderList.Location = new System.Drawing.Point(0, 0);
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.RowHeadersVisible = false;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(705, 428);
            this.dgvOrderList.TabIndex = 17;
            this.dgvOrderList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellContentClick);
            this.dgvOrderList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvOrderList_CellFormatting);
            this.dgvOrderList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvOrderList_EditingControlShowing);
            this.dgvOrderList.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvOrderList_RowPrePaint);
            this.dgvOrderList.SelectionChanged += new System.EventHandler(this.dgvOrderList_SelectionChanged);
            // 
            // colOrderNumber
            // 
            this.colOrderNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNumber.DataPropertyName = "OrderId";
            this.colOrderNumber.FillWeight = 9F;
            this.colOrderNumber.HeaderText = "Zew. Numer";
            this.colOrderNumber.MinimumWidth = 20;
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.ReadOnly = true;
            this.colOrderNumber.ToolTipText = "Numer Zamówienia BaseLinker";
            this.colOrderNumber.Width = 90;
            // 
            // colReservationNumber
            // 
            this.colReservationNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colReservationNumber.DataPropertyName = "ReservationNumber";
            this.colReservationNumber.FillWeight = 10F;
            this.colReservationNumber.HeaderText = "Numer";
            this.colReservationNumber.MinimumWidth = 20;
            this.colReservationNumber.Name = "colReservationNumber";
            this.colReservationNumber.ReadOnly = true;
            this.colReservationNumber.ToolTipText = "Numer Rezerwacji.";
            this.colReservationNumber.Width = 63;
            // 
            // colOrderFirstLastName
            // 
            this.colOrderFirstLastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOrderFirstLastName.DataPropertyName = "DeliveryFullName";
            this.colOrderFirstLastName.FillWeight = 25F;
            this.colOrderFirstLastName.HeaderText = "Imię Nazwisko";
            this.colOrderFirstLastName.MinimumWidth = 120;
            this.colOrderFirstLastName.Name = "colOrderFirstLastName";
            this.colOrderFirstLastName.ReadOnly = true;
            this.colOrderFirstLastName.ToolTipText = "Imię i Nazwisko z adresu dostawy";
            // 
            // colOrderValueSummary
            // 
            this.colOrderValueSummary.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderValueSummary.DataPropertyName = "OrderTotalValue";
            this.colOrderValueSummary.FillWeight = 10F;
            this.colOrderValueSummary.HeaderText = "Wartość";
            this.colOrderValueSummary.Name = "colOrderValueSummary";
            this.colOrderValueSummary.ReadOnly = true;
            this.colOrderValueSummary.ToolTipText = "Łączna wartość zamówienia - suma wartości produktów + koszt wysyłki";
            this.colOrderValueSummary.Width = 72;
            // 
            // colOrderPaymentDone
            // 
            this.colOrderPaymentDone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderPaymentDone.DataPropertyName = "PaymentDone";
            this.colOrderPaymentDone.FillWeight = 10F;
            this.colOrderPaymentDone.HeaderText = "Wpłacono";
            this.colOrderPaymentDone.Name = "colOrderPaymentDone";
            this.colOrderPaymentDone.ReadOnly = true;
            this.colOrderPaymentDone.ToolTipText = "Kwota jaka została wpałcona za zamówienie";
            this.colOrderPaymentDone.Width = 83;
            // 
            // colOrderState
            // 
            this.colOrderState.DataPropertyName = "OrderStatusId";
            this.colOrderState.FillWeight = 10F;
            this.colOrderState.HeaderText = "StatusNumber";
            this.colOrderState.Name = "colOrderState";
            this.colOrderState.ReadOnly = true;
            this.colOrderState.Visible = false;
            // 
            // colCMBStatus
            // 
            this.colCMBStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCMBStatus.DataPropertyName = "OrderStatusId";
            this.colCMBStatus.FillWeight = 20F;
            this.colCMBStatus.HeaderText = "Status";
            this.colCMBStatus.Name = "colCMBStatus";
            this.colCMBStatus.ToolTipText = "Status zamówienia z systemu BaseLinker";
            this.colCMBStatus.Width = 43;
            // 
            // colCashOnDelivery
            // 
            this.colCashOnDelivery.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCashOnDelivery.FillWeight = 8F;
            this.colCashOnDelivery.HeaderText = "COD";
            this.colCashOnDelivery.Name = "colCashOnDelivery";
            this.colCashOnDelivery.ReadOnly = true;
            this.colCashOnDelivery.ToolTipText = "(Cash On Delivery)- Płatność za pobraniem";
            this.colCashOnDelivery.Width = 36;
            // 
            // colOrderWantInvoice
            // 
            this.colOrderWantInvoice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderWantInvoice.FillWeight = 8F;
            this.colOrderWantInvoice.HeaderText = "FV";
            this.colOrderWantInvoice.Name = "colOrderWantInvoice";
            this.colOrderWantInvoice.ReadOnly = true;
            this.colOrderWantInvoice.ToolTipText = "Czy Faktura Vat";
            this.colOrderWantInvoice.Width = 26;
            // 
            // colUploadPDF
            // 
            this.colUploadPDF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUploadPDF.FillWeight = 8F;
            this.colUploadPDF.HeaderText = "PDF";
            this.colUploadPDF.Name = "colUploadPDF";
            this.colUploadPDF.ReadOnly = true;
            this.colUploadPDF.ToolTipText = "Wysyłka PDF do BaseLinker-a ";
            this.colUploadPDF.Width = 34;
            // 
            // colOrderCreated
            // 
            this.colOrderCreated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderCreated.DataPropertyName = "DateAdd";
            this.colOrderCreated.FillWeight = 15F;
            this.colOrderCreated.HeaderText = "Data złożenia";
            this.colOrderCreated.Name = "colOrderCreated";
            this.colOrderCreated.ReadOnly = true;
            this.colOrderCreated.ToolTipText = "Data i czas złożenia zamówienia..";
            this.colOrderCreated.Width = 98;
            // 
            // pGridProcessingDetails
            // 
            this.pGridProcessingDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGridProcessingDetails.Location = new System.Drawing.Point(0, 0);
            this.pGridProcessingDetails.Name = "pGridProcessingDetails";
            this.pGridProcessingDetails.Size = new System.Drawing.Size(705, 346);
            this.pGridProcessingDetails.TabIndex = 23;
            this.pGridProcessingDetails.ToolbarVisible = false;
            // 
            // splitContainerActionsAndFilters
            // 
            this.splitContainerActionsAndFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerActionsAndFilters.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerActionsAndFilters.Location = new System.Drawing.Point(3, 3);
            this.splitContainerActionsAndFilters.Name = "splitContainerActionsAndFilters";
            this.splitContainerActionsAndFilters.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerActionsAndFilters.Panel1
            // 
            this.splitContainerActionsAndFilters.Panel1.Controls.Add(this.btnLinkArticles);
            this.splitContainerActionsAndFilters.Panel1.Controls.Add(this.btnCreateReservation);
            this.splitContainerActionsAndFilters.Panel1.Controls.Add(this.btnGetOrderFromDate);
            this.splitContainerActionsAndFilters.Panel1.Controls.Add(this.chbGetUnconfirmed);
            this.splitContainerActionsAndFilters.Panel1.Controls.Add(this.dtpOrdersDateFrom);
            // 
            // splitContainerActionsAndFilters.Panel2
            // 
            this.splitContainerActionsAndFilters.Panel2.Controls.Add(this.chbShowOnlyOrdersWithoutReservation);
            this.splitContainerActionsAndFilters.Panel2.Controls.Add(this.tbOrderListFilter);
            this.splitContainerActionsAndFilters.Panel2.Controls.Add(this.lblOrderListFilter);
            this.splitContainerActionsAndFilters.Size = new System.Drawing.Size(705, 54);
            this.splitContainerActionsAndFilters.SplitterDistance = 25;
            this.splitContainerActionsAndFilters.TabIndex = 2;
            // 
            // btnLinkArticles
            // 
            this.btnLinkArticles.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLinkArticles.Location = new System.Drawing.Point(536, 0);
            this.btnLinkArticles.MaximumSize = new System.Drawing.Size(106, 23);
            this.btnLinkArticles.Name = "btnLinkArticles";
            this.btnLinkArticles.Size = new System.Drawing.Size(106, 23);
            this.btnLinkArticles.TabIndex = 21;
            this.btnLinkArticles.Text = "Powiąż artykuły";
            this.btnLinkArticles.UseVisualStyleBackColor = true;
            this.btnLinkArticles.Click += new System.EventHandler(this.btnLinkArticles_Click);
            // 
            // btnCreateReservation
            // 
            this.btnCreateReservation.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateReservation.Enabled = false;
            this.btnCreateReservation.Location = new System.Drawing.Point(430, 0);
            this.btnCreateReservation.MaximumSize = new System.Drawing.Size(106, 23);
            this.btnCreateReservation.Name = "btnCreateReservation";
            this.btnCreateReservation.Size = new System.Drawing.Size(106, 23);
            this.btnCreateReservation.TabIndex = 20;
            this.btnCreateReservation.Text = "Twórz Rezerwacje";
            this.btnCreateReservation.UseVisualStyleBackColor = true;
            this.btnCreateReservation.Click += new System.EventHandler(this.btnCreateReservation_Click);
            // 
            // btnGetOrderFromDate
            // 
            this.btnGetOrderFromDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetOrderFromDate.Location = new System.Drawing.Point(314, 0);
            this.btnGetOrderFromDate.MaximumSize = new System.Drawing.Size(116, 23);
            this.btnGetOrderFromDate.Name = "btnGetOrderFromDate";
            this.btnGetOrderFromDate.Size = new System.Drawing.Size(116, 23);
            this.btnGetOrderFromDate.TabIndex = 18;
            this.btnGetOrderFromDate.Text = "Pobierz Zamówienia";
            this.btnGetOrderFromDate.UseVisualStyleBackColor = true;
            this.btnGetOrderFromDate.Click += new System.EventHandler(this.btnGetOrderFromDate_Click);
            // 
            // chbGetUnconfirmed
            // 
            this.chbGetUnconfirmed.AutoSize = true;
            this.chbGetUnconfirmed.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbGetUnconfirmed.Location = new System.Drawing.Point(200, 0);
            this.chbGetUnconfirmed.MaximumSize = new System.Drawing.Size(114, 17);
            this.chbGetUnconfirmed.Name = "chbGetUnconfirmed";
            this.chbGetUnconfirmed.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.chbGetUnconfirmed.Size = new System.Drawing.Size(114, 17);
            this.chbGetUnconfirmed.TabIndex = 19;
            this.chbGetUnconfirmed.Text = "Nie potwierdzone";
            this.chbGetUnconfirmed.UseVisualStyleBackColor = true;
            // 
            // dtpOrdersDateFrom
            // 
            this.dtpOrdersDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtpOrdersDateFrom.Location = new System.Drawing.Point(0, 0);
            this.dtpOrdersDateFrom.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpOrdersDateFrom.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpOrdersDateFrom.Name = "dtpOrdersDateFrom";
            this.dtpOrdersDateFrom.Size = new System.Drawing.Size(200, 20);
            this.dtpOrdersDateFrom.TabIndex = 17;
            // 
            // chbShowOnlyOrdersWithoutReservation
            // 
            this.chbShowOnlyOrdersWithoutReservation.AutoSize = true;
            this.chbShowOnlyOrdersWithoutReservation.Dock = System.Windows.Forms.DockStyle.Right;
            this.chbShowOnlyOrdersWithoutReservation.Location = new System.Drawing.Point(579, 0);
            this.chbShowOnlyOrdersWithoutReservation.Name = "chbShowOnlyOrdersWithoutReservation";
            this.chbShowOnlyOrdersWithoutReservation.Size = new System.Drawing.Size(126, 25);
            this.chbShowOnlyOrdersWithoutReservation.TabIndex = 25;
            this.chbShowOnlyOrdersWithoutReservation.Text = "Pokaż bez rezerwacji";
            this.toolTip.SetToolTip(this.chbShowOnlyOrdersWithoutReservation, "Pokaż tylko zamówienia niezarezerwowane");
            this.chbShowOnlyOrdersWithoutReservation.UseVisualStyleBackColor = true;
            this.chbShowOnlyOrdersWithoutReservation.CheckedChanged += new System.EventHandler(this.chbShowOnlyOrdersWithoutReservation_CheckedChanged);
            // 
            // tbOrderListFilter
            // 
            this.tbOrderListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOrderListFilter.Delay = 300;
            this.tbOrderListFilter.Location = new System.Drawing.Point(31, 0);
            this.tbOrderListFilter.Name = "tbOrderListFilter";
            this.tbOrderListFilter.Size = new System.Drawing.Size(542, 20);
            this.tbOrderListFilter.TabIndex = 22;
            this.tbOrderListFilter.TextChangedCompleteDelay = System.TimeSpan.Parse("00:00:00.3000000");
            this.tbOrderListFilter.TextChangedComplete += new System.EventHandler<System.EventArgs>(this.tbOrderListFilter_TextChangedComplete);
            // 
            // lblOrderListFilter
            // 
            this.lblOrderListFilter.AutoSize = true;
            this.lblOrderListFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOrderListFilter.Location = new System.Drawing.Point(0, 0);
            this.lblOrderListFilter.MaximumSize = new System.Drawing.Size(32, 15);
            this.lblOrderListFilter.Name = "lblOrderListFilter";
            this.lblOrderListFilter.Size = new System.Drawing.Size(31, 13);
            this.lblOrderListFilter.TabIndex = 24;
            this.lblOrderListFilter.Text = "Filtruj";
            // 
            // pnlOrderDetails
            // 
            this.pnlOrderDetails.Controls.Add(this.splitContainerAddresses);
            this.pnlOrderDetails.Controls.Add(this.pnlOrderProps);
            this.pnlOrderDetails.Controls.Add(this.pnlOrderProducts);
            this.pnlOrderDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrderDetails.Location = new System.Drawing.Point(722, 0);
            this.pnlOrderDetails.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlOrderDetails.Name = "pnlOrderDetails";
            this.pnlOrderDetails.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlOrderDetails.Size = new System.Drawing.Size(778, 850);
            this.pnlOrderDetails.TabIndex = 1;
            // 
            // splitContainerAddresses
            // 
            this.splitContainerAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAddresses.IsSplitterFixed = true;
            this.splitContainerAddresses.Location = new System.Drawing.Point(5, 570);
            this.splitContainerAddresses.Name = "splitContainerAddresses";
            // 
            // splitContainerAddresses.Panel1
            // 
            this.splitContainerAddresses.Panel1.Controls.Add(this.ucOrderAddressesDataLeft);
            // 
            // splitContainerAddresses.Panel2
            // 
            this.splitContainerAddresses.Panel2.Controls.Add(this.ucAddressesComparatorRight);
            this.splitContainerAddresses.Size = new System.Drawing.Size(773, 280);
            this.splitContainerAddresses.SplitterDistance = 377;
            this.splitContainerAddresses.SplitterWidth = 10;
            this.splitContainerAddresses.TabIndex = 26;
            // 
            // ucOrderAddressesDataLeft
            // 
            this.ucOrderAddressesDataLeft.AutoSize = true;
            this.ucOrderAddressesDataLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOrderAddressesDataLeft.Location = new System.Drawing.Point(0, 0);
            this.ucOrderAddressesDataLeft.MinimumSize = new System.Drawing.Size(275, 200);
            this.ucOrderAddressesDataLeft.Name = "ucOrderAddressesDataLeft";
            this.ucOrderAddressesDataLeft.Size = new System.Drawing.Size(377, 280);
            this.ucOrderAddressesDataLeft.TabIndex = 6;
            // 
            // ucAddressesComparatorRight
            // 
            this.ucAddressesComparatorRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddressesComparatorRight.Location = new System.Drawing.Point(0, 0);
            this.ucAddressesComparatorRight.Name = "ucAddressesComparatorRight";
            this.ucAddressesComparatorRight.Size = new System.Drawing.Size(386, 280);
            this.ucAddressesComparatorRight.TabIndex = 0;
            // 
            // pnlOrderProps
            // 
            this.pnlOrderProps.AutoSize = true;
            this.pnlOrderProps.Controls.Add(this.propGridOrderDetails);
            this.pnlOrderProps.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderProps.Location = new System.Drawing.Point(5, 250);
            this.pnlOrderProps.MaximumSize = new System.Drawing.Size(0, 330);
            this.pnlOrderProps.MinimumSize = new System.Drawing.Size(550, 320);
            this.pnlOrderProps.Name = "pnlOrderProps";
            this.pnlOrderProps.Size = new System.Drawing.Size(773, 320);
            this.pnlOrderProps.TabIndex = 21;
            // 
            // propGridOrderDetails
            // 
            this.propGridOrderDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridOrderDetails.Location = new System.Drawing.Point(0, 0);
            this.propGridOrderDetails.Name = "propGridOrderDetails";
            this.propGridOrderDetails.Size = new System.Drawing.Size(773, 320);
            this.propGridOrderDetails.TabIndex = 21;
            this.propGridOrderDetails.ToolbarVisible = false;
            // 
            // pnlOrderProducts
            // 
            this.pnlOrderProducts.Controls.Add(this.dgvOrderProducts);
            this.pnlOrderProducts.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderProducts.Location = new System.Drawing.Point(5, 0);
            this.pnlOrderProducts.MaximumSize = new System.Drawing.Size(0, 330);
            this.pnlOrderProducts.MinimumSize = new System.Drawing.Size(550, 250);
            this.pnlOrderProducts.Name = "pnlOrderProducts";
            this.pnlOrderProducts.Size = new System.Drawing.Size(773, 250);
            this.pnlOrderProducts.TabIndex = 22;
            // 
            // dgvOrderProducts
            // 
            this.dgvOrderProducts.AllowUserToAddRows = false;
            this.dgvOrderProducts.AllowUserToDeleteRows = false;
            this.dgvOrderProducts.AllowUserToOrderColumns = true;
            this.dgvOrderProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOrderProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProductOrderProductId,
            this.colProductProductId,
            this.colProductPrefiksIndexSKU,
            this.colProductName,
            this.colProductQuantity,
            this.colProductPriceGross,
            this.colProductTaxRate});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderProducts.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOrderProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvOrderProducts.MultiSelect = false;
            this.dgvOrderProducts.Name = "dgvOrderProducts";
            this.dgvOrderProducts.ReadOnly = true;
            this.dgvOrderProducts.RowHeadersVisible = false;
            this.dgvOrderProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderProducts.Size = new System.Drawing.Size(773, 250);
            this.dgvOrderProducts.TabIndex = 0;
            this.dgvOrderProducts.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvOrderProductsList_RowPrePaint);
            // 
            // colProductOrderProductId
            // 
            this.colProductOrderProductId.DataPropertyName = "BaseLinkerId";
            this.colProductOrderProductId.FillWeight = 10F;
            this.colProductOrderProductId.HeaderText = "Id. BaseLinker";
            this.colProductOrderProductId.MaxInputLength = 20;
            this.colProductOrderProductId.Name = "colProductOrderProductId";
            this.colProductOrderProductId.ReadOnly = true;
            // 
            // colProductProductId
            // 
            this.colProductProductId.DataPropertyName = "BaseLinkerId_second";
            this.colProductProductId.FillWeight = 10F;
            this.colProductProductId.HeaderText = "Id. Produktu";
            this.colProductProductId.MaxInputLength = 20;
            this.colProductProductId.Name = "colProductProductId";
            this.colProductProductId.ReadOnly = true;
            // 
            // colProductPrefiksIndexSKU
            // 
            this.colProductPrefiksIndexSKU.DataPropertyName = "PrefiskIndeksSKU";
            this.colProductPrefiksIndexSKU.FillWeight = 10F;
            this.colProductPrefiksIndexSKU.HeaderText = "SKU(PrefiksIndex)";
            this.colProductPrefiksIndexSKU.MaxInputLength = 100;
            this.colProductPrefiksIndexSKU.Name = "colProductPrefiksIndexSKU";
            this.colProductPrefiksIndexSKU.ReadOnly = true;
            this.colProductPrefiksIndexSKU.ToolTipText = "PrefixIndex , Baselinker SKU";
            // 
            // colProductName
            // 
            this.colProductName.DataPropertyName = "Name";
            this.colProductName.FillWeight = 30F;
            this.colProductName.HeaderText = "Nazwa Produktu";
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            this.colProductName.ToolTipText = "Nazwa produktu w zamówieniu Baselinker";
            // 
            // colProductQuantity
            // 
            this.colProductQuantity.DataPropertyName = "Quantity";
            this.colProductQuantity.FillWeight = 8F;
            this.colProductQuantity.HeaderText = "Ilość";
            this.colProductQuantity.Name = "colProductQuantity";
            this.colProductQuantity.ReadOnly = true;
            this.colProductQuantity.ToolTipText = "Ilość";
            // 
            // colProductPriceGross
            // 
            this.colProductPriceGross.DataPropertyName = "PriceGross";
            this.colProductPriceGross.FillWeight = 10F;
            this.colProductPriceGross.HeaderText = "Cena Brutto";
            this.colProductPriceGross.Name = "colProductPriceGross";
            this.colProductPriceGross.ReadOnly = true;
            this.colProductPriceGross.ToolTipText = "Cena Btutto ";
            // 
            // colProductTaxRate
            // 
            this.colProductTaxRate.DataPropertyName = "TaxRate";
            this.colProductTaxRate.FillWeight = 8F;
            this.colProductTaxRate.HeaderText = "VAT";
            this.colProductTaxRate.Name = "colProductTaxRate";
            this.colProductTaxRate.ReadOnly = true;
            this.colProductTaxRate.ToolTipText = "Kwota VAT";
            // 
            // UcOrdersManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpOrderManagement);
            this.DoubleBuffered = true;
            this.Name = "UcOrdersManagement";
            this.Size = new System.Drawing.Size(1500, 850);
            this.Load += new System.EventHandler(this.UcOrdersManagement_Load);
            this.tlpOrderManagement.ResumeLayout(false);
            this.pnlActionsOrders.ResumeLayout(false);
            this.splitDgvOrderAndProcessingPropertyGrid.Panel1.ResumeLayout(false);
            this.splitDgvOrderAndProcessingPropertyGrid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDgvOrderAndProcessingPropertyGrid)).EndInit();
            this.splitDgvOrderAndProcessingPropertyGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.splitContainerActionsAndFilters.Panel1.ResumeLayout(false);
            this.splitContainerActionsAndFilters.Panel1.PerformLayout();
            this.splitContainerActionsAndFilters.Panel2.ResumeLayout(false);
            this.splitContainerActionsAndFilters.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerActionsAndFilters)).EndInit();
            this.splitContainerActionsAndFilters.ResumeLayout(false);
            this.pnlOrderDetails.ResumeLayout(false);
            this.pnlOrderDetails.PerformLayout();
            this.splitContainerAddresses.Panel1.ResumeLayout(false);
            this.splitContainerAddresses.Panel1.PerformLayout();
            this.splitContainerAddresses.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAddresses)).EndInit();
            this.splitContainerAddresses.ResumeLayout(false);
            this.pnlOrderProps.ResumeLayout(false);
            this.pnlOrderProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderProducts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
