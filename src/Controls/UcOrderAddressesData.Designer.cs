namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcOrderAddressesData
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
            this.tabcAddressesData = new System.Windows.Forms.TabControl();
            this.tabpDeliveryData = new System.Windows.Forms.TabPage();
            this.propGridDeliveryData = new System.Windows.Forms.PropertyGrid();
            this.tabpSaleDocumentData = new System.Windows.Forms.TabPage();
            this.propGridSaleDocumentData = new System.Windows.Forms.PropertyGrid();
            this.tabpPickUpPoint = new System.Windows.Forms.TabPage();
            this.propGridPickUpPoint = new System.Windows.Forms.PropertyGrid();
            this.tabcAddressesData.SuspendLayout();
            this.tabpDeliveryData.SuspendLayout();
            this.tabpSaleDocumentData.SuspendLayout();
            this.tabpPickUpPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcAddressesData
            // 
            this.tabcAddressesData.Controls.Add(this.tabpDeliveryData);
            this.tabcAddressesData.Controls.Add(this.tabpSaleDocumentData);
            this.tabcAddressesData.Controls.Add(this.tabpPickUpPoint);
            this.tabcAddressesData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcAddressesData.Location = new System.Drawing.Point(0, 0);
            this.tabcAddressesData.Name = "tabcAddressesData";
            this.tabcAddressesData.SelectedIndex = 0;
            this.tabcAddressesData.Size = new System.Drawing.Size(285, 185);
            this.tabcAddressesData.TabIndex = 0;
            // 
            // tabpDeliveryData
            // 
            this.tabpDeliveryData.Controls.Add(this.propGridDeliveryData);
            this.tabpDeliveryData.Location = new System.Drawing.Point(4, 22);
            this.tabpDeliveryData.Name = "tabpDeliveryData";
            this.tabpDeliveryData.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDeliveryData.Size = new System.Drawing.Size(277, 159);
            this.tabpDeliveryData.TabIndex = 0;
            this.tabpDeliveryData.Text = "Dostawa";
            this.tabpDeliveryData.UseVisualStyleBackColor = true;
            // 
            // propGridDeliveryData
            // 
            this.propGridDeliveryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridDeliveryData.Location = new System.Drawing.Point(3, 3);
            this.propGridDeliveryData.Name = "propGridDeliveryData";
            this.propGridDeliveryData.Size = new System.Drawing.Size(271, 153);
            this.propGridDeliveryData.TabIndex = 0;
            this.propGridDeliveryData.ToolbarVisible = false;
            // 
            // tabpSaleDocumentData
            // 
            this.tabpSaleDocumentData.Controls.Add(this.propGridSaleDocumentData);
            this.tabpSaleDocumentData.Location = new System.Drawing.Point(4, 22);
            this.tabpSaleDocumentData.Name = "tabpSaleDocumentData";
            this.tabpSaleDocumentData.Padding = new System.Windows.Forms.Padding(3);
            this.tabpSaleDocumentData.Size = new System.Drawing.Size(277, 159);
            this.tabpSaleDocumentData.TabIndex = 1;
            this.tabpSaleDocumentData.Text = "Dokument Sprzedaży";
            this.tabpSaleDocumentData.UseVisualStyleBackColor = true;
            // 
            // propGridSaleDocumentData
            // 
            this.propGridSaleDocumentData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridSaleDocumentData.Location = new System.Drawing.Point(3, 3);
            this.propGridSaleDocumentData.Name = "propGridSaleDocumentData";
            this.propGridSaleDocumentData.Size = new System.Drawing.Size(271, 153);
            this.propGridSaleDocumentData.TabIndex = 0;
            this.propGridSaleDocumentData.ToolbarVisible = false;
            // 
            // tabpPickUpPoint
            // 
            this.tabpPickUpPoint.Controls.Add(this.propGridPickUpPoint);
            this.tabpPickUpPoint.Location = new System.Drawing.Point(4, 22);
            this.tabpPickUpPoint.Name = "tabpPickUpPoint";
            this.tabpPickUpPoint.Padding = new System.Windows.Forms.Padding(3);
            this.tabpPickUpPoint.Size = new System.Drawing.Size(277, 159);
            this.tabpPickUpPoint.TabIndex = 2;
            this.tabpPickUpPoint.Text = "Punkt Odbioru";
            this.tabpPickUpPoint.UseVisualStyleBackColor = true;
            // 
            // propGridPickUpPoint
            // 
            this.propGridPickUpPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGridPickUpPoint.Location = new System.Drawing.Point(3, 3);
            this.propGridPickUpPoint.Name = "propGridPickUpPoint";
            this.propGridPickUpPoint.Size = new System.Drawing.Size(271, 153);
            this.propGridPickUpPoint.TabIndex = 0;
            this.propGridPickUpPoint.ToolbarVisible = false;
            // 
            // UcOrderAddressesData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tabcAddressesData);
            this.Name = "UcOrderAddressesData";
            this.Size = new System.Drawing.Size(285, 185);
            this.tabcAddressesData.ResumeLayout(false);
            this.tabpDeliveryData.ResumeLayout(false);
            this.tabpSaleDocumentData.ResumeLayout(false);
            this.tabpPickUpPoint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabcAddressesData;
        private System.Windows.Forms.TabPage tabpDeliveryData;
        private System.Windows.Forms.TabPage tabpSaleDocumentData;
        private System.Windows.Forms.TabPage tabpPickUpPoint;
        private System.Windows.Forms.PropertyGrid propGridSaleDocumentData;
        private System.Windows.Forms.PropertyGrid propGridPickUpPoint;
        private System.Windows.Forms.PropertyGrid propGridDeliveryData;
    }
}
