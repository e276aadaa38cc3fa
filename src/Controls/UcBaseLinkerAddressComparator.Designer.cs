namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerAddressComparator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabcAddressComparator = new System.Windows.Forms.TabControl();
            this.tabpDeliveryCompare = new System.Windows.Forms.TabPage();
            this.dgvDeliveryCompare = new System.Windows.Forms.DataGridView();
            this.tabpSaleDocumentCompare = new System.Windows.Forms.TabPage();
            this.dgvSaleDocumentCompare = new System.Windows.Forms.DataGridView();
            this.colDeliveryFIeldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeliveryDisplayFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderDeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContractorDeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleAddressFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleAddressDisplayFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderSaleAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContractorSaleAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabcAddressComparator.SuspendLayout();
            this.tabpDeliveryCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCompare)).BeginInit();
            this.tabpSaleDocumentCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleDocumentCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // tabcAddressComparator
            // 
            this.tabcAddressComparator.Controls.Add(this.tabpDeliveryCompare);
            this.tabcAddressComparator.Controls.Add(this.tabpSaleDocumentCompare);
            this.tabcAddressComparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcAddressComparator.Location = new System.Drawing.Point(0, 0);
            this.tabcAddressComparator.Name = "tabcAddressComparator";
            this.tabcAddressComparator.SelectedIndex = 0;
            this.tabcAddressComparator.Size = new System.Drawing.Size(285, 185);
            this.tabcAddressComparator.TabIndex = 0;
            // 
            // tabpDeliveryCompare
            // 
            this.tabpDeliveryCompare.Controls.Add(this.dgvDeliveryCompare);
            this.tabpDeliveryCompare.Location = new System.Drawing.Point(4, 22);
            this.tabpDeliveryCompare.Name = "tabpDeliveryCompare";
            this.tabpDeliveryCompare.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDeliveryCompare.Size = new System.Drawing.Size(277, 159);
            this.tabpDeliveryCompare.TabIndex = 0;
            this.tabpDeliveryCompare.Text = "Dostawa";
            this.tabpDeliveryCompare.UseVisualStyleBackColor = true;
            // 
            // dgvDeliveryCompare
            // 
            this.dgvDeliveryCompare.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvDeliveryCompare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeliveryCompare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeliveryFIeldName,
            this.colDeliveryDisplayFieldName,
            this.colOrderDeliveryAddress,
            this.colContractorDeliveryAddress});
            this.dgvDeliveryCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryCompare.Location = new System.Drawing.Point(3, 3);
            this.dgvDeliveryCompare.Name = "dgvDeliveryCompare";
            this.dgvDeliveryCompare.RowHeadersVisible = false;
            this.dgvDeliveryCompare.Size = new System.Drawing.Size(271, 153);
            this.dgvDeliveryCompare.TabIndex = 0;
            // 
            // tabpSaleDocumentCompare
            // 
            this.tabpSaleDocumentCompare.Controls.Add(this.dgvSaleDocumentCompare);
            this.tabpSaleDocumentCompare.Location = new System.Drawing.Point(4, 22);
            this.tabpSaleDocumentCompare.Name = "tabpSaleDocumentCompare";
            this.tabpSaleDocumentCompare.Padding = new System.Windows.Forms.Padding(3);
            this.tabpSaleDocumentCompare.Size = new System.Drawing.Size(277, 159);
            this.tabpSaleDocumentCompare.TabIndex = 1;
            this.tabpSaleDocumentCompare.Text = "Dokument sprzedaży";
            this.tabpSaleDocumentCompare.UseVisualStyleBackColor = true;
            // 
            // dgvSaleDocumentCompare
            // 
            this.dgvSaleDocumentCompare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSaleDocumentCompare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaleDocumentCompare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSaleAddressFieldName,
            this.colSaleAddressDisplayFieldName,
            this.colOrderSaleAddress,
            this.colContractorSaleAddress});
            this.dgvSaleDocumentCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSaleDocumentCompare.Location = new System.Drawing.Point(3, 3);
            this.dgvSaleDocumentCompare.Name = "dgvSaleDocumentCompare";
            this.dgvSaleDocumentCompare.RowHeadersVisible = false;
            this.dgvSaleDocumentCompare.Size = new System.Drawing.Size(271, 153);
            this.dgvSaleDocumentCompare.TabIndex = 0;
            // 
            // colDeliveryFIeldName
            // 
            this.colDeliveryFIeldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colDeliveryFIeldName.DataPropertyName = "ComparingFieldName";
            this.colDeliveryFIeldName.HeaderText = "FieldName";
            this.colDeliveryFIeldName.Name = "colDeliveryFIeldName";
            this.colDeliveryFIeldName.ReadOnly = true;
            this.colDeliveryFIeldName.Width = 21;
            // 
            // colDeliveryDisplayFieldName
            // 
            this.colDeliveryDisplayFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colDeliveryDisplayFieldName.DataPropertyName = "DisplayName";
            this.colDeliveryDisplayFieldName.HeaderText = "";
            this.colDeliveryDisplayFieldName.Name = "colDeliveryDisplayFieldName";
            this.colDeliveryDisplayFieldName.ReadOnly = true;
            this.colDeliveryDisplayFieldName.Width = 21;
            // 
            // colOrderDeliveryAddress
            // 
            this.colOrderDeliveryAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOrderDeliveryAddress.DataPropertyName = "OrderFieldValue";
            this.colOrderDeliveryAddress.HeaderText = "Zamówienie:";
            this.colOrderDeliveryAddress.Name = "colOrderDeliveryAddress";
            this.colOrderDeliveryAddress.ReadOnly = true;
            // 
            // colContractorDeliveryAddress
            // 
            this.colContractorDeliveryAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colContractorDeliveryAddress.DataPropertyName = "ContractorFieldValue";
            this.colContractorDeliveryAddress.HeaderText = "Kontrahent:";
            this.colContractorDeliveryAddress.Name = "colContractorDeliveryAddress";
            this.colContractorDeliveryAddress.ReadOnly = true;
            // 
            // colSaleAddressFieldName
            // 
            this.colSaleAddressFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colSaleAddressFieldName.DataPropertyName = "ComparingFieldName";
            this.colSaleAddressFieldName.HeaderText = "FieldName";
            this.colSaleAddressFieldName.Name = "colSaleAddressFieldName";
            this.colSaleAddressFieldName.ReadOnly = true;
            this.colSaleAddressFieldName.Width = 21;
            // 
            // colSaleAddressDisplayFieldName
            // 
            this.colSaleAddressDisplayFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colSaleAddressDisplayFieldName.DataPropertyName = "DisplayName";
            this.colSaleAddressDisplayFieldName.HeaderText = "";
            this.colSaleAddressDisplayFieldName.Name = "colSaleAddressDisplayFieldName";
            this.colSaleAddressDisplayFieldName.ReadOnly = true;
            this.colSaleAddressDisplayFieldName.Width = 21;
            // 
            // colOrderSaleAddress
            // 
            this.colOrderSaleAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOrderSaleAddress.DataPropertyName = "OrderFieldValue";
            this.colOrderSaleAddress.HeaderText = "Zamówienie:";
            this.colOrderSaleAddress.Name = "colOrderSaleAddress";
            this.colOrderSaleAddress.ReadOnly = true;
            // 
            // colContractorSaleAddress
            // 
            this.colContractorSaleAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colContractorSaleAddress.DataPropertyName = "ContractorFieldValue";
            this.colContractorSaleAddress.HeaderText = "Kontrahent";
            this.colContractorSaleAddress.Name = "colContractorSaleAddress";
            this.colContractorSaleAddress.ReadOnly = true;
            // 
            // UcBaseLinkerAddressComparator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabcAddressComparator);
            this.Name = "UcBaseLinkerAddressComparator";
            this.Size = new System.Drawing.Size(285, 185);
            this.tabcAddressComparator.ResumeLayout(false);
            this.tabpDeliveryCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryCompare)).EndInit();
            this.tabpSaleDocumentCompare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleDocumentCompare)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabcAddressComparator;
        private System.Windows.Forms.TabPage tabpDeliveryCompare;
        private System.Windows.Forms.TabPage tabpSaleDocumentCompare;
        private System.Windows.Forms.DataGridView dgvDeliveryCompare;
        private System.Windows.Forms.DataGridView dgvSaleDocumentCompare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeliveryFIeldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeliveryDisplayFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDeliveryAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContractorDeliveryAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleAddressFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleAddressDisplayFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderSaleAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContractorSaleAddress;
    }
}
