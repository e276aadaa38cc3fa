namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerProductEditDetails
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
            this.components = new System.ComponentModel.Container();
            this.gbProductEditDetails = new System.Windows.Forms.GroupBox();
            this.gbFeatures = new System.Windows.Forms.GroupBox();
            this.dgvFeatures = new System.Windows.Forms.DataGridView();
            this.featureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.featureValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbGeneralMainImage = new System.Windows.Forms.GroupBox();
            this.pbMainImage = new System.Windows.Forms.PictureBox();
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.btnChangeCategory = new System.Windows.Forms.Button();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.gbCommon = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblEAN = new System.Windows.Forms.Label();
            this.tbEAN = new System.Windows.Forms.TextBox();
            this.lblSKU = new System.Windows.Forms.Label();
            this.tbSKU = new System.Windows.Forms.TextBox();
            this.lblManName = new System.Windows.Forms.Label();
            this.tbManName = new System.Windows.Forms.TextBox();
            this.gbQuantityAndPrices = new System.Windows.Forms.GroupBox();
            this.lblActualQuantityEdit = new System.Windows.Forms.Label();
            this.lblActualQuantity = new System.Windows.Forms.Label();
            this.btnConfigStocks = new System.Windows.Forms.Button();
            this.cbTaxRate = new System.Windows.Forms.ComboBox();
            this.lblPriceWholeSale = new System.Windows.Forms.Label();
            this.tbPriceNetto = new System.Windows.Forms.TextBox();
            this.lblTaxRate = new System.Windows.Forms.Label();
            this.lblPriceBrutto = new System.Windows.Forms.Label();
            this.tbPriceBrutto = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.tbWeight = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.gbDescription = new System.Windows.Forms.GroupBox();
            this.rtbDescription = new System.Windows.Forms.RichTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbProductEditDetails.SuspendLayout();
            this.gbFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeatures)).BeginInit();
            this.gbGeneralMainImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).BeginInit();
            this.gbCategory.SuspendLayout();
            this.gbCommon.SuspendLayout();
            this.gbQuantityAndPrices.SuspendLayout();
            this.gbDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProductEditDetails
            // 
            this.gbProductEditDetails.Controls.Add(this.gbFeatures);
            this.gbProductEditDetails.Controls.Add(this.gbGeneralMainImage);
            this.gbProductEditDetails.Controls.Add(this.gbCategory);
            this.gbProductEditDetails.Controls.Add(this.gbCommon);
            this.gbProductEditDetails.Controls.Add(this.gbQuantityAndPrices);
            this.gbProductEditDetails.Controls.Add(this.gbDescription);
            this.gbProductEditDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProductEditDetails.Location = new System.Drawing.Point(0, 0);
            this.gbProductEditDetails.Name = "gbProductEditDetails";
            this.gbProductEditDetails.Size = new System.Drawing.Size(800, 520);
            this.gbProductEditDetails.TabIndex = 2;
            this.gbProductEditDetails.TabStop = false;
            this.gbProductEditDetails.Text = "Edycja produktu ";
            // 
            // gbFeatures
            // 
            this.gbFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFeatures.Controls.Add(this.dgvFeatures);
            this.gbFeatures.Location = new System.Drawing.Point(6, 422);
            this.gbFeatures.Name = "gbFeatures";
            this.gbFeatures.Size = new System.Drawing.Size(400, 91);
            this.gbFeatures.TabIndex = 21;
            this.gbFeatures.TabStop = false;
            this.gbFeatures.Text = "Cechy Produktu";
            // 
            // dgvFeatures
            // 
            this.dgvFeatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFeatures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFeatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.featureName,
            this.featureValue});
            this.dgvFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFeatures.Location = new System.Drawing.Point(3, 16);
            this.dgvFeatures.Name = "dgvFeatures";
            this.dgvFeatures.Size = new System.Drawing.Size(394, 72);
            this.dgvFeatures.TabIndex = 0;
            // 
            // featureName
            // 
            this.featureName.HeaderText = "Nazwa";
            this.featureName.Name = "featureName";
            // 
            // featureValue
            // 
            this.featureValue.HeaderText = "Wartość";
            this.featureValue.Name = "featureValue";
            // 
            // gbGeneralMainImage
            // 
            this.gbGeneralMainImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGeneralMainImage.Controls.Add(this.pbMainImage);
            this.gbGeneralMainImage.Location = new System.Drawing.Point(412, 19);
            this.gbGeneralMainImage.Name = "gbGeneralMainImage";
            this.gbGeneralMainImage.Size = new System.Drawing.Size(385, 345);
            this.gbGeneralMainImage.TabIndex = 17;
            this.gbGeneralMainImage.TabStop = false;
            this.gbGeneralMainImage.Text = "Obraz główny ";
            // 
            // pbMainImage
            // 
            this.pbMainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMainImage.InitialImage = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_no_photography_black_48dp;
            this.pbMainImage.Location = new System.Drawing.Point(3, 16);
            this.pbMainImage.Name = "pbMainImage";
            this.pbMainImage.Size = new System.Drawing.Size(379, 326);
            this.pbMainImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMainImage.TabIndex = 19;
            this.pbMainImage.TabStop = false;
            this.pbMainImage.DoubleClick += new System.EventHandler(this.pbImage_DoubleClick);
            // 
            // gbCategory
            // 
            this.gbCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCategory.Controls.Add(this.btnChangeCategory);
            this.gbCategory.Controls.Add(this.cbCategory);
            this.gbCategory.Location = new System.Drawing.Point(6, 367);
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.Size = new System.Drawing.Size(400, 49);
            this.gbCategory.TabIndex = 20;
            this.gbCategory.TabStop = false;
            this.gbCategory.Text = "Kategoria";
            // 
            // btnChangeCategory
            // 
            this.btnChangeCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeCategory.Image = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_edit_black_18dp;
            this.btnChangeCategory.Location = new System.Drawing.Point(369, 15);
            this.btnChangeCategory.Name = "btnChangeCategory";
            this.btnChangeCategory.Size = new System.Drawing.Size(25, 25);
            this.btnChangeCategory.TabIndex = 1;
            this.btnChangeCategory.UseVisualStyleBackColor = true;
            this.btnChangeCategory.Click += new System.EventHandler(this.btnChangeCategory_Click);
            // 
            // cbCategory
            // 
            this.cbCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(3, 19);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(360, 21);
            this.cbCategory.TabIndex = 0;
            // 
            // gbCommon
            // 
            this.gbCommon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCommon.Controls.Add(this.lblName);
            this.gbCommon.Controls.Add(this.tbName);
            this.gbCommon.Controls.Add(this.lblEAN);
            this.gbCommon.Controls.Add(this.tbEAN);
            this.gbCommon.Controls.Add(this.lblSKU);
            this.gbCommon.Controls.Add(this.tbSKU);
            this.gbCommon.Controls.Add(this.lblManName);
            this.gbCommon.Controls.Add(this.tbManName);
            this.gbCommon.Location = new System.Drawing.Point(6, 19);
            this.gbCommon.Name = "gbCommon";
            this.gbCommon.Size = new System.Drawing.Size(400, 120);
            this.gbCommon.TabIndex = 19;
            this.gbCommon.TabStop = false;
            this.gbCommon.Text = "Ogólne";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(46, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Nazwa :";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(86, 13);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(308, 20);
            this.tbName.TabIndex = 3;
            // 
            // lblEAN
            // 
            this.lblEAN.AutoSize = true;
            this.lblEAN.Location = new System.Drawing.Point(6, 42);
            this.lblEAN.Name = "lblEAN";
            this.lblEAN.Size = new System.Drawing.Size(35, 13);
            this.lblEAN.TabIndex = 4;
            this.lblEAN.Text = "EAN :";
            // 
            // tbEAN
            // 
            this.tbEAN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEAN.Location = new System.Drawing.Point(86, 39);
            this.tbEAN.Name = "tbEAN";
            this.tbEAN.Size = new System.Drawing.Size(308, 20);
            this.tbEAN.TabIndex = 5;
            // 
            // lblSKU
            // 
            this.lblSKU.AutoSize = true;
            this.lblSKU.Location = new System.Drawing.Point(6, 68);
            this.lblSKU.Name = "lblSKU";
            this.lblSKU.Size = new System.Drawing.Size(69, 13);
            this.lblSKU.TabIndex = 6;
            this.lblSKU.Text = "Numer SKU :";
            // 
            // tbSKU
            // 
            this.tbSKU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSKU.Location = new System.Drawing.Point(86, 65);
            this.tbSKU.Name = "tbSKU";
            this.tbSKU.Size = new System.Drawing.Size(308, 20);
            this.tbSKU.TabIndex = 7;
            // 
            // lblManName
            // 
            this.lblManName.AutoSize = true;
            this.lblManName.Location = new System.Drawing.Point(6, 94);
            this.lblManName.Name = "lblManName";
            this.lblManName.Size = new System.Drawing.Size(62, 13);
            this.lblManName.TabIndex = 8;
            this.lblManName.Text = "Producent :";
            // 
            // tbManName
            // 
            this.tbManName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbManName.Location = new System.Drawing.Point(86, 91);
            this.tbManName.Name = "tbManName";
            this.tbManName.Size = new System.Drawing.Size(308, 20);
            this.tbManName.TabIndex = 9;
            // 
            // gbQuantityAndPrices
            // 
            this.gbQuantityAndPrices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbQuantityAndPrices.Controls.Add(this.lblActualQuantityEdit);
            this.gbQuantityAndPrices.Controls.Add(this.lblActualQuantity);
            this.gbQuantityAndPrices.Controls.Add(this.btnConfigStocks);
            this.gbQuantityAndPrices.Controls.Add(this.cbTaxRate);
            this.gbQuantityAndPrices.Controls.Add(this.lblPriceWholeSale);
            this.gbQuantityAndPrices.Controls.Add(this.tbPriceNetto);
            this.gbQuantityAndPrices.Controls.Add(this.lblTaxRate);
            this.gbQuantityAndPrices.Controls.Add(this.lblPriceBrutto);
            this.gbQuantityAndPrices.Controls.Add(this.tbPriceBrutto);
            this.gbQuantityAndPrices.Controls.Add(this.lblWeight);
            this.gbQuantityAndPrices.Controls.Add(this.tbWeight);
            this.gbQuantityAndPrices.Controls.Add(this.lblQuantity);
            this.gbQuantityAndPrices.Controls.Add(this.tbQuantity);
            this.gbQuantityAndPrices.Location = new System.Drawing.Point(6, 145);
            this.gbQuantityAndPrices.Name = "gbQuantityAndPrices";
            this.gbQuantityAndPrices.Size = new System.Drawing.Size(400, 100);
            this.gbQuantityAndPrices.TabIndex = 18;
            this.gbQuantityAndPrices.TabStop = false;
            this.gbQuantityAndPrices.Text = "Stan magazynowy i ceny";
            // 
            // lblActualQuantityEdit
            // 
            this.lblActualQuantityEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActualQuantityEdit.AutoSize = true;
            this.lblActualQuantityEdit.Location = new System.Drawing.Point(290, 16);
            this.lblActualQuantityEdit.Name = "lblActualQuantityEdit";
            this.lblActualQuantityEdit.Size = new System.Drawing.Size(21, 13);
            this.lblActualQuantityEdit.TabIndex = 23;
            this.lblActualQuantityEdit.Text = "{0}";
            this.toolTip.SetToolTip(this.lblActualQuantityEdit, "Rzeczywista Suma stanów z magazynów.");
            // 
            // lblActualQuantity
            // 
            this.lblActualQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActualQuantity.AutoSize = true;
            this.lblActualQuantity.Location = new System.Drawing.Point(220, 16);
            this.lblActualQuantity.Name = "lblActualQuantity";
            this.lblActualQuantity.Size = new System.Drawing.Size(71, 13);
            this.lblActualQuantity.TabIndex = 22;
            this.lblActualQuantity.Text = "Rzeczywisty :";
            this.toolTip.SetToolTip(this.lblActualQuantity, "Rzeczywista Suma stanów z magazynów.");
            // 
            // btnConfigStocks
            // 
            this.btnConfigStocks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigStocks.BackgroundImage = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_bar_chart_black_24dp;
            this.btnConfigStocks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigStocks.Location = new System.Drawing.Point(188, 11);
            this.btnConfigStocks.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnConfigStocks.Name = "btnConfigStocks";
            this.btnConfigStocks.Size = new System.Drawing.Size(25, 25);
            this.btnConfigStocks.TabIndex = 21;
            this.btnConfigStocks.UseVisualStyleBackColor = true;
            this.btnConfigStocks.Click += new System.EventHandler(this.btnConfigStocks_Click);
            // 
            // cbTaxRate
            // 
            this.cbTaxRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTaxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxRate.FormattingEnabled = true;
            this.cbTaxRate.Location = new System.Drawing.Point(290, 65);
            this.cbTaxRate.Name = "cbTaxRate";
            this.cbTaxRate.Size = new System.Drawing.Size(97, 21);
            this.cbTaxRate.TabIndex = 20;
            // 
            // lblPriceWholeSale
            // 
            this.lblPriceWholeSale.AutoSize = true;
            this.lblPriceWholeSale.Location = new System.Drawing.Point(6, 68);
            this.lblPriceWholeSale.Name = "lblPriceWholeSale";
            this.lblPriceWholeSale.Size = new System.Drawing.Size(64, 13);
            this.lblPriceWholeSale.TabIndex = 12;
            this.lblPriceWholeSale.Text = "Cena Netto:";
            // 
            // tbPriceNetto
            // 
            this.tbPriceNetto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPriceNetto.Location = new System.Drawing.Point(122, 65);
            this.tbPriceNetto.Name = "tbPriceNetto";
            this.tbPriceNetto.Size = new System.Drawing.Size(92, 20);
            this.tbPriceNetto.TabIndex = 13;
            this.tbPriceNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTaxRate
            // 
            this.lblTaxRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxRate.AutoSize = true;
            this.lblTaxRate.Location = new System.Drawing.Point(220, 68);
            this.lblTaxRate.Name = "lblTaxRate";
            this.lblTaxRate.Size = new System.Drawing.Size(73, 13);
            this.lblTaxRate.TabIndex = 10;
            this.lblTaxRate.Text = "Stawka VAT :";
            // 
            // lblPriceBrutto
            // 
            this.lblPriceBrutto.AutoSize = true;
            this.lblPriceBrutto.Location = new System.Drawing.Point(6, 42);
            this.lblPriceBrutto.Name = "lblPriceBrutto";
            this.lblPriceBrutto.Size = new System.Drawing.Size(66, 13);
            this.lblPriceBrutto.TabIndex = 8;
            this.lblPriceBrutto.Text = "Cena Brutto:";
            // 
            // tbPriceBrutto
            // 
            this.tbPriceBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPriceBrutto.Location = new System.Drawing.Point(122, 39);
            this.tbPriceBrutto.Name = "tbPriceBrutto";
            this.tbPriceBrutto.Size = new System.Drawing.Size(92, 20);
            this.tbPriceBrutto.TabIndex = 9;
            this.tbPriceBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(220, 42);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(60, 13);
            this.lblWeight.TabIndex = 6;
            this.lblWeight.Text = "Waga (kg):";
            // 
            // tbWeight
            // 
            this.tbWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbWeight.Location = new System.Drawing.Point(290, 39);
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Size = new System.Drawing.Size(97, 20);
            this.tbWeight.TabIndex = 7;
            this.tbWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(6, 16);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(97, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "Stan Magazynowy:";
            this.toolTip.SetToolTip(this.lblQuantity, "Stan Magazynowy Jaki został/zostanie przekazany do BaseLinker-a po zastosowaniu ustawień. ");
            // 
            // tbQuantity
            // 
            this.tbQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbQuantity.Location = new System.Drawing.Point(122, 13);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(60, 20);
            this.tbQuantity.TabIndex = 5;
            this.tbQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.tbQuantity, "Stan Magazynowy Jaki został/zostanie przekazany do BaseLinker-a.");
            // 
            // gbDescription
            // 
            this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDescription.Controls.Add(this.rtbDescription);
            this.gbDescription.Location = new System.Drawing.Point(6, 251);
            this.gbDescription.Name = "gbDescription";
            this.gbDescription.Size = new System.Drawing.Size(400, 113);
            this.gbDescription.TabIndex = 11;
            this.gbDescription.TabStop = false;
            this.gbDescription.Text = "Opis Produktu";
            // 
            // rtbDescription
            // 
            this.rtbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDescription.Location = new System.Drawing.Point(3, 16);
            this.rtbDescription.Name = "rtbDescription";
            this.rtbDescription.Size = new System.Drawing.Size(394, 94);
            this.rtbDescription.TabIndex = 10;
            this.rtbDescription.Text = "1.opis wiersz1\n2.opis wiersz2\n3.opis wiersz3\n4.opis wiersz4\n5. opis wiersz5\n6. opis wiersz6\n7. opis wiersz7\n\n";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 15000;
            this.toolTip.AutoPopDelay = 150000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // UcBaseLinkerProductEditDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbProductEditDetails);
            this.MinimumSize = new System.Drawing.Size(800, 520);
            this.Name = "UcBaseLinkerProductEditDetails";
            this.Size = new System.Drawing.Size(800, 520);
            this.gbProductEditDetails.ResumeLayout(false);
            this.gbFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeatures)).EndInit();
            this.gbGeneralMainImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).EndInit();
            this.gbCategory.ResumeLayout(false);
            this.gbCommon.ResumeLayout(false);
            this.gbCommon.PerformLayout();
            this.gbQuantityAndPrices.ResumeLayout(false);
            this.gbQuantityAndPrices.PerformLayout();
            this.gbDescription.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbProductEditDetails;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbEAN;
        private System.Windows.Forms.Label lblEAN;
        private System.Windows.Forms.TextBox tbManName;
        private System.Windows.Forms.Label lblManName;
        private System.Windows.Forms.TextBox tbSKU;
        private System.Windows.Forms.Label lblSKU;
        private System.Windows.Forms.GroupBox gbDescription;
        private System.Windows.Forms.RichTextBox rtbDescription;
        private System.Windows.Forms.GroupBox gbGeneralMainImage;
        private System.Windows.Forms.PictureBox pbMainImage;
        private System.Windows.Forms.GroupBox gbQuantityAndPrices;
        private System.Windows.Forms.GroupBox gbCommon;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.Label lblPriceWholeSale;
        private System.Windows.Forms.TextBox tbPriceNetto;
        private System.Windows.Forms.Label lblTaxRate;
        private System.Windows.Forms.Label lblPriceBrutto;
        private System.Windows.Forms.TextBox tbPriceBrutto;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox tbWeight;
        private System.Windows.Forms.ComboBox cbTaxRate;
        private System.Windows.Forms.GroupBox gbCategory;
        private System.Windows.Forms.GroupBox gbFeatures;
        private System.Windows.Forms.DataGridView dgvFeatures;
        private System.Windows.Forms.DataGridViewTextBoxColumn featureName;
        private System.Windows.Forms.DataGridViewTextBoxColumn featureValue;
        private System.Windows.Forms.Button btnChangeCategory;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Button btnConfigStocks;
        private System.Windows.Forms.Label lblActualQuantityEdit;
        private System.Windows.Forms.Label lblActualQuantity;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
