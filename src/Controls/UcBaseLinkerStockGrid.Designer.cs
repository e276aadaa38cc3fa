namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerStockGrid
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

        private void InitializeComponent()
        {
            this.dgvStocks = new System.Windows.Forms.DataGridView();
            this.col_Calculate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_SotreName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IgnoreMinimumStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_MinimumStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IgnoreMaximumStock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_MaximumStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ActualStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_QuantityForBaseLinker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_StoreDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStocks)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStocks
            // 
            this.dgvStocks.AllowUserToAddRows = false;
            this.dgvStocks.AllowUserToDeleteRows = false;
            this.dgvStocks.AllowUserToOrderColumns = true;
            this.dgvStocks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStocks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Calculate,
            this.col_SotreName,
            this.col_Type,
            this.col_IgnoreMinimumStock,
            this.col_MinimumStock,
            this.col_IgnoreMaximumStock,
            this.col_MaximumStock,
            this.col_ActualStock,
            this.col_QuantityForBaseLinker,
            this.col_StoreDescription});
            this.dgvStocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStocks.Location = new System.Drawing.Point(0, 0);
            this.dgvStocks.Name = "dgvStocks";
            this.dgvStocks.RowHeadersVisible = false;
            this.dgvStocks.Size = new System.Drawing.Size(726, 336);
            this.dgvStocks.TabIndex = 0;
            this.dgvStocks.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvStocks_CellFormatting);
            this.dgvStocks.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvStocks_CellMouseDoubleClick);
            this.dgvStocks.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvStocks_CellValidating);
            this.dgvStocks.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvStocks_EditingControlShowing);
            this.dgvStocks.EnabledChanged += new System.EventHandler(this.dgvStocks_EnabledChanged);
            // 
            // col_Calculate
            // 
            this.col_Calculate.DataPropertyName = "Calculate";
            this.col_Calculate.HeaderText = "Użyj";
            this.col_Calculate.Name = "col_Calculate";
            this.col_Calculate.ReadOnly = true;
            this.col_Calculate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_Calculate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_SotreName
            // 
            this.col_SotreName.DataPropertyName = "StoreName";
            this.col_SotreName.HeaderText = "Nazwa Magazynu";
            this.col_SotreName.Name = "col_SotreName";
            this.col_SotreName.ReadOnly = true;
            // 
            // col_Type
            // 
            this.col_Type.DataPropertyName = "StoreTypeStr";
            this.col_Type.HeaderText = "Typ";
            this.col_Type.Name = "col_Type";
            this.col_Type.ReadOnly = true;
            // 
            // col_IgnoreMinimumStock
            // 
            this.col_IgnoreMinimumStock.DataPropertyName = "IgnoreMinimumStock";
            this.col_IgnoreMinimumStock.HeaderText = "Ignoruj Minimalny Stan";
            this.col_IgnoreMinimumStock.Name = "col_IgnoreMinimumStock";
            this.col_IgnoreMinimumStock.ReadOnly = true;
            this.col_IgnoreMinimumStock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_IgnoreMinimumStock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_MinimumStock
            // 
            this.col_MinimumStock.DataPropertyName = "MinimumStock";
            this.col_MinimumStock.HeaderText = "Minimalny stan";
            this.col_MinimumStock.Name = "col_MinimumStock";
            this.col_MinimumStock.ReadOnly = true;
            // 
            // col_IgnoreMaximumStock
            // 
            this.col_IgnoreMaximumStock.DataPropertyName = "IgnoreMaximumStock";
            this.col_IgnoreMaximumStock.HeaderText = "Ignoruj Maksymalny stan";
            this.col_IgnoreMaximumStock.Name = "col_IgnoreMaximumStock";
            this.col_IgnoreMaximumStock.ReadOnly = true;
            this.col_IgnoreMaximumStock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_IgnoreMaximumStock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_MaximumStock
            // 
            this.col_MaximumStock.DataPropertyName = "MaximumStock";
            this.col_MaximumStock.HeaderText = "Maxymalny Stan";
            this.col_MaximumStock.Name = "col_MaximumStock";
            this.col_MaximumStock.ReadOnly = true;
            // 
            // col_ActualStock
            // 
            this.col_ActualStock.DataPropertyName = "ActualStockQuantity";
            this.col_ActualStock.HeaderText = "Aktualny Stan";
            this.col_ActualStock.Name = "col_ActualStock";
            this.col_ActualStock.ReadOnly = true;
            // 
            // col_QuantityForBaseLinker
            // 
            this.col_QuantityForBaseLinker.DataPropertyName = "BaseLinkerStockQuantity";
            this.col_QuantityForBaseLinker.HeaderText = "Stan dla BaseLinker-a";
            this.col_QuantityForBaseLinker.Name = "col_QuantityForBaseLinker";
            this.col_QuantityForBaseLinker.ReadOnly = true;
            // 
            // col_StoreDescription
            // 
            this.col_StoreDescription.DataPropertyName = "StoreDescription";
            this.col_StoreDescription.HeaderText = "Uwagi do Magazynu";
            this.col_StoreDescription.Name = "col_StoreDescription";
            this.col_StoreDescription.ReadOnly = true;
            // 
            // UcBaseLinkerStockGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvStocks);
            this.Name = "UcBaseLinkerStockGrid";
            this.Size = new System.Drawing.Size(726, 336);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStocks)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvStocks;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Calculate;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SotreName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IgnoreMinimumStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_MinimumStock;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IgnoreMaximumStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_MaximumStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ActualStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_QuantityForBaseLinker;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_StoreDescription;
    }
}
