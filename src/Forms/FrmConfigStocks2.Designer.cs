namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    partial class FrmConfigStocks2
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.lblActualStockText = new System.Windows.Forms.Label();
            this.gbSummary = new System.Windows.Forms.GroupBox();
            this.btnRefreshSummary = new System.Windows.Forms.Button();
            this.lblBaseLinkerStockValue = new System.Windows.Forms.Label();
            this.lblBaseLinkerStockText = new System.Windows.Forms.Label();
            this.lblActualStockValue = new System.Windows.Forms.Label();
            this.clvCalculateColumnHeader = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.gbGlobalStocks = new System.Windows.Forms.GroupBox();
            this.pnlMinMaxFixedGlobal = new System.Windows.Forms.Panel();
            this.gbxGlobalFixed = new System.Windows.Forms.GroupBox();
            this.numGlobalFixedStock = new System.Windows.Forms.NumericUpDown();
            this.gbxGlobalMAX = new System.Windows.Forms.GroupBox();
            this.chbIgnoreMaxGlobal = new System.Windows.Forms.CheckBox();
            this.numGlobalMaxStock = new System.Windows.Forms.NumericUpDown();
            this.gbxGlobalMIN = new System.Windows.Forms.GroupBox();
            this.chbIgnoreMinGlobal = new System.Windows.Forms.CheckBox();
            this.numGlobalMinStock = new System.Windows.Forms.NumericUpDown();
            this.rbUseFixedStockValue = new System.Windows.Forms.RadioButton();
            this.rbUseMinMaxGlobal = new System.Windows.Forms.RadioButton();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.chbPersonalizeForArticle = new System.Windows.Forms.CheckBox();
            this.ucBaseLinkerStockGrid = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerStockGrid();
            this.gbSummary.SuspendLayout();
            this.gbGlobalStocks.SuspendLayout();
            this.pnlMinMaxFixedGlobal.SuspendLayout();
            this.gbxGlobalFixed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalFixedStock)).BeginInit();
            this.gbxGlobalMAX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalMaxStock)).BeginInit();
            this.gbxGlobalMIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalMinStock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnSaveConfig.Location = new System.Drawing.Point(647, 433);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(75, 25);
            this.btnSaveConfig.TabIndex = 1;
            this.btnSaveConfig.Text = "OK";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // lblActualStockText
            // 
            this.lblActualStockText.AutoSize = true;
            this.lblActualStockText.Location = new System.Drawing.Point(6, 16);
            this.lblActualStockText.Name = "lblActualStockText";
            this.lblActualStockText.Size = new System.Drawing.Size(104, 13);
            this.lblActualStockText.TabIndex = 9;
            this.lblActualStockText.Text = "Suma z magazynów:";
            // 
            // gbSummary
            // 
            this.gbSummary.Controls.Add(this.btnRefreshSummary);
            this.gbSummary.Controls.Add(this.lblBaseLinkerStockValue);
            this.gbSummary.Controls.Add(this.lblBaseLinkerStockText);
            this.gbSummary.Controls.Add(this.lblActualStockValue);
            this.gbSummary.Controls.Add(this.lblActualStockText);
            this.gbSummary.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSummary.Location = new System.Drawing.Point(0, 399);
            this.gbSummary.MaximumSize = new System.Drawing.Size(357, 58);
            this.gbSummary.MinimumSize = new System.Drawing.Size(357, 58);
            this.gbSummary.Name = "gbSummary";
            this.gbSummary.Size = new System.Drawing.Size(357, 58);
            this.gbSummary.TabIndex = 15;
            this.gbSummary.TabStop = false;
            this.gbSummary.Text = "Podsumowanie";
            // 
            // btnRefreshSummary
            // 
            this.btnRefreshSummary.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnRefreshSummary.BackgroundImage = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_refresh_black_24dp;
            this.btnRefreshSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshSummary.Location = new System.Drawing.Point(325, 27);
            this.btnRefreshSummary.Name = "btnRefreshSummary";
            this.btnRefreshSummary.Size = new System.Drawing.Size(25, 25);
            this.btnRefreshSummary.TabIndex = 13;
            this.btnRefreshSummary.UseVisualStyleBackColor = true;
            this.btnRefreshSummary.Click += new System.EventHandler(this.btnRefreshSummary_Click);
            // 
            // lblBaseLinkerStockValue
            // 
            this.lblBaseLinkerStockValue.AutoSize = true;
            this.lblBaseLinkerStockValue.Location = new System.Drawing.Point(209, 31);
            this.lblBaseLinkerStockValue.Name = "lblBaseLinkerStockValue";
            this.lblBaseLinkerStockValue.Size = new System.Drawing.Size(110, 13);
            this.lblBaseLinkerStockValue.TabIndex = 12;
            this.lblBaseLinkerStockValue.Text = "{Stan Do BaseLinker}";
            // 
            // lblBaseLinkerStockText
            // 
            this.lblBaseLinkerStockText.AutoSize = true;
            this.lblBaseLinkerStockText.Location = new System.Drawing.Point(7, 31);
            this.lblBaseLinkerStockText.Name = "lblBaseLinkerStockText";
            this.lblBaseLinkerStockText.Size = new System.Drawing.Size(193, 13);
            this.lblBaseLinkerStockText.TabIndex = 11;
            this.lblBaseLinkerStockText.Text = "Stan do Przekazania dla BaseLinker-a :";
            // 
            // lblActualStockValue
            // 
            this.lblActualStockValue.AutoSize = true;
            this.lblActualStockValue.Location = new System.Drawing.Point(116, 16);
            this.lblActualStockValue.Name = "lblActualStockValue";
            this.lblActualStockValue.Size = new System.Drawing.Size(109, 13);
            this.lblActualStockValue.TabIndex = 10;
            this.lblActualStockValue.Text = "{Suma z magazynów}";
            // 
            // clvCalculateColumnHeader
            // 
            this.clvCalculateColumnHeader.CustomSortTag = null;
            this.clvCalculateColumnHeader.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.clvCalculateColumnHeader.OmitDefaultSortColumnClick = false;
            this.clvCalculateColumnHeader.OmitFixedSortColumn = false;
            this.clvCalculateColumnHeader.Tag = null;
            this.clvCalculateColumnHeader.ToolTip = "Określa czy Dany magazyn ma być uwzglęniany przy przeliczaniu stanów dla baselink" +
    "er-a.";
            // 
            // gbGlobalStocks
            // 
            this.gbGlobalStocks.Controls.Add(this.pnlMinMaxFixedGlobal);
            this.gbGlobalStocks.Controls.Add(this.rbUseFixedStockValue);
            this.gbGlobalStocks.Controls.Add(this.rbUseMinMaxGlobal);
            this.gbGlobalStocks.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGlobalStocks.Location = new System.Drawing.Point(0, 23);
            this.gbGlobalStocks.Name = "gbGlobalStocks";
            this.gbGlobalStocks.Size = new System.Drawing.Size(726, 66);
            this.gbGlobalStocks.TabIndex = 17;
            this.gbGlobalStocks.TabStop = false;
            this.gbGlobalStocks.Text = "Stany Globalne";
            // 
            // pnlMinMaxFixedGlobal
            // 
            this.pnlMinMaxFixedGlobal.Controls.Add(this.gbxGlobalFixed);
            this.pnlMinMaxFixedGlobal.Controls.Add(this.gbxGlobalMAX);
            this.pnlMinMaxFixedGlobal.Controls.Add(this.gbxGlobalMIN);
            this.pnlMinMaxFixedGlobal.Location = new System.Drawing.Point(212, 7);
            this.pnlMinMaxFixedGlobal.Name = "pnlMinMaxFixedGlobal";
            this.pnlMinMaxFixedGlobal.Size = new System.Drawing.Size(453, 54);
            this.pnlMinMaxFixedGlobal.TabIndex = 24;
            // 
            // gbxGlobalFixed
            // 
            this.gbxGlobalFixed.Controls.Add(this.numGlobalFixedStock);
            this.gbxGlobalFixed.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxGlobalFixed.Location = new System.Drawing.Point(300, 0);
            this.gbxGlobalFixed.MaximumSize = new System.Drawing.Size(150, 50);
            this.gbxGlobalFixed.Name = "gbxGlobalFixed";
            this.gbxGlobalFixed.Size = new System.Drawing.Size(150, 50);
            this.gbxGlobalFixed.TabIndex = 24;
            this.gbxGlobalFixed.TabStop = false;
            this.gbxGlobalFixed.Text = "Stan Ustalony na Sztywno";
            // 
            // numGlobalFixedStock
            // 
            this.numGlobalFixedStock.Location = new System.Drawing.Point(6, 18);
            this.numGlobalFixedStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numGlobalFixedStock.Name = "numGlobalFixedStock";
            this.numGlobalFixedStock.Size = new System.Drawing.Size(138, 20);
            this.numGlobalFixedStock.TabIndex = 20;
            this.numGlobalFixedStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTips.SetToolTip(this.numGlobalFixedStock, "Wartość która ma być stosowana zawsze przy użyciu globalnych");
            // 
            // gbxGlobalMAX
            // 
            this.gbxGlobalMAX.Controls.Add(this.chbIgnoreMaxGlobal);
            this.gbxGlobalMAX.Controls.Add(this.numGlobalMaxStock);
            this.gbxGlobalMAX.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxGlobalMAX.Location = new System.Drawing.Point(150, 0);
            this.gbxGlobalMAX.MaximumSize = new System.Drawing.Size(150, 50);
            this.gbxGlobalMAX.Name = "gbxGlobalMAX";
            this.gbxGlobalMAX.Size = new System.Drawing.Size(150, 50);
            this.gbxGlobalMAX.TabIndex = 22;
            this.gbxGlobalMAX.TabStop = false;
            this.gbxGlobalMAX.Text = "Maksymalny stan (MAX)";
            // 
            // chbIgnoreMaxGlobal
            // 
            this.chbIgnoreMaxGlobal.AutoSize = true;
            this.chbIgnoreMaxGlobal.Checked = true;
            this.chbIgnoreMaxGlobal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIgnoreMaxGlobal.Location = new System.Drawing.Point(6, 19);
            this.chbIgnoreMaxGlobal.Name = "chbIgnoreMaxGlobal";
            this.chbIgnoreMaxGlobal.Size = new System.Drawing.Size(58, 17);
            this.chbIgnoreMaxGlobal.TabIndex = 21;
            this.chbIgnoreMaxGlobal.Text = "Ignoruj";
            this.chbIgnoreMaxGlobal.UseVisualStyleBackColor = true;
            // 
            // numGlobalMaxStock
            // 
            this.numGlobalMaxStock.Location = new System.Drawing.Point(71, 18);
            this.numGlobalMaxStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numGlobalMaxStock.Name = "numGlobalMaxStock";
            this.numGlobalMaxStock.Size = new System.Drawing.Size(74, 20);
            this.numGlobalMaxStock.TabIndex = 18;
            this.numGlobalMaxStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTips.SetToolTip(this.numGlobalMaxStock, "Wartość stanu globalnego Maksimum (MAX)\r\n    -Wartość stanu dla poszczególnego ar" +
        "tykułu nigdy nie przekroczy tej wartości\r\n jeśli nie jest ona oznaczona jako igno" +
        "rowana.");
            // 
            // gbxGlobalMIN
            // 
            this.gbxGlobalMIN.Controls.Add(this.chbIgnoreMinGlobal);
            this.gbxGlobalMIN.Controls.Add(this.numGlobalMinStock);
            this.gbxGlobalMIN.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxGlobalMIN.Location = new System.Drawing.Point(0, 0);
            this.gbxGlobalMIN.MaximumSize = new System.Drawing.Size(150, 50);
            this.gbxGlobalMIN.Name = "gbxGlobalMIN";
            this.gbxGlobalMIN.Size = new System.Drawing.Size(150, 50);
            this.gbxGlobalMIN.TabIndex = 23;
            this.gbxGlobalMIN.TabStop = false;
            this.gbxGlobalMIN.Text = "Minimalny stan (MIN)";
            // 
            // chbIgnoreMinGlobal
            // 
            this.chbIgnoreMinGlobal.AutoSize = true;
            this.chbIgnoreMinGlobal.Checked = true;
            this.chbIgnoreMinGlobal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIgnoreMinGlobal.Location = new System.Drawing.Point(6, 19);
            this.chbIgnoreMinGlobal.Name = "chbIgnoreMinGlobal";
            this.chbIgnoreMinGlobal.Size = new System.Drawing.Size(58, 17);
            this.chbIgnoreMinGlobal.TabIndex = 22;
            this.chbIgnoreMinGlobal.Text = "Ignoruj";
            this.chbIgnoreMinGlobal.UseVisualStyleBackColor = true;
            // 
            // numGlobalMinStock
            // 
            this.numGlobalMinStock.Location = new System.Drawing.Point(71, 18);
            this.numGlobalMinStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numGlobalMinStock.Name = "numGlobalMinStock";
            this.numGlobalMinStock.Size = new System.Drawing.Size(74, 20);
            this.numGlobalMinStock.TabIndex = 17;
            this.numGlobalMinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTips.SetToolTip(this.numGlobalMinStock, "Wartość stanu globalnego Minimum (MIN)\r\n    -Wartość stanu dla poszczególnego ar" +
        "tykułu nigdy nie bedzie niższa niż ustawiona tu wartość\r\n jeśli nie jest ona ozn" +
        "aczona jako ignorowana.\r\n");
            // 
            // rbUseFixedStockValue
            // 
            this.rbUseFixedStockValue.AutoSize = true;
            this.rbUseFixedStockValue.Location = new System.Drawing.Point(10, 42);
            this.rbUseFixedStockValue.Name = "rbUseFixedStockValue";
            this.rbUseFixedStockValue.Size = new System.Drawing.Size(196, 17);
            this.rbUseFixedStockValue.TabIndex = 20;
            this.rbUseFixedStockValue.Text = "Użyj stanu ustawionego na sztywno.";
            this.rbUseFixedStockValue.UseVisualStyleBackColor = true;
            this.rbUseFixedStockValue.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            // 
            // rbUseMinMaxGlobal
            // 
            this.rbUseMinMaxGlobal.AutoSize = true;
            this.rbUseMinMaxGlobal.Location = new System.Drawing.Point(10, 19);
            this.rbUseMinMaxGlobal.Name = "rbUseMinMaxGlobal";
            this.rbUseMinMaxGlobal.Size = new System.Drawing.Size(143, 17);
            this.rbUseMinMaxGlobal.TabIndex = 19;
            this.rbUseMinMaxGlobal.Text = "Użyj Min Max globalnego";
            this.rbUseMinMaxGlobal.UseVisualStyleBackColor = true;
            this.rbUseMinMaxGlobal.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            // 
            // ToolTips
            // 
            this.ToolTips.AutomaticDelay = 600000;
            this.ToolTips.AutoPopDelay = 600000;
            this.ToolTips.InitialDelay = 500;
            this.ToolTips.ReshowDelay = 100;
            this.ToolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // chbPersonalizeForArticle
            // 
            this.chbPersonalizeForArticle.AutoSize = true;
            this.chbPersonalizeForArticle.Dock = System.Windows.Forms.DockStyle.Top;
            this.chbPersonalizeForArticle.Location = new System.Drawing.Point(0, 0);
            this.chbPersonalizeForArticle.Name = "chbPersonalizeForArticle";
            this.chbPersonalizeForArticle.Padding = new System.Windows.Forms.Padding(10, 3, 0, 3);
            this.chbPersonalizeForArticle.Size = new System.Drawing.Size(726, 23);
            this.chbPersonalizeForArticle.TabIndex = 19;
            this.chbPersonalizeForArticle.Text = "Personalizuj dla Artykułu";
            this.chbPersonalizeForArticle.UseVisualStyleBackColor = true;
            this.chbPersonalizeForArticle.CheckedChanged += new System.EventHandler(this.chbPersonalizeForArticle_CheckedChanged);
            // 
            // ucBaseLinkerStockGrid
            // 
            this.ucBaseLinkerStockGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucBaseLinkerStockGrid.Location = new System.Drawing.Point(0, 89);
            this.ucBaseLinkerStockGrid.Name = "ucBaseLinkerStockGrid";
            this.ucBaseLinkerStockGrid.Size = new System.Drawing.Size(726, 310);
            this.ucBaseLinkerStockGrid.TabIndex = 20;
            // 
            // FrmConfigStocks2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 461);
            this.Controls.Add(this.gbSummary);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.ucBaseLinkerStockGrid);
            this.Controls.Add(this.gbGlobalStocks);
            this.Controls.Add(this.chbPersonalizeForArticle);
            this.MinimumSize = new System.Drawing.Size(742, 500);
            this.Name = "FrmConfigStocks2";
            this.Text = "Konfiguracja Stanów Magazynowych";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConfigStocks2_FormClosed);
            this.Load += new System.EventHandler(this.FrmConfigStocks2_Load);
            this.gbSummary.ResumeLayout(false);
            this.gbSummary.PerformLayout();
            this.gbGlobalStocks.ResumeLayout(false);
            this.gbGlobalStocks.PerformLayout();
            this.pnlMinMaxFixedGlobal.ResumeLayout(false);
            this.gbxGlobalFixed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalFixedStock)).EndInit();
            this.gbxGlobalMAX.ResumeLayout(false);
            this.gbxGlobalMAX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalMaxStock)).EndInit();
            this.gbxGlobalMIN.ResumeLayout(false);
            this.gbxGlobalMIN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGlobalMinStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Label lblActualStockText;
        private System.Windows.Forms.GroupBox gbSummary;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader clvCalculateColumnHeader;
        private System.Windows.Forms.GroupBox gbGlobalStocks;
        private System.Windows.Forms.CheckBox chbIgnoreMaxGlobal;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.NumericUpDown numGlobalFixedStock;
        private System.Windows.Forms.NumericUpDown numGlobalMinStock;
        private System.Windows.Forms.NumericUpDown numGlobalMaxStock;
        private System.Windows.Forms.RadioButton rbUseMinMaxGlobal;
        private System.Windows.Forms.RadioButton rbUseFixedStockValue;
        private System.Windows.Forms.GroupBox gbxGlobalMIN;
        private System.Windows.Forms.CheckBox chbIgnoreMinGlobal;
        private System.Windows.Forms.GroupBox gbxGlobalMAX;
        private System.Windows.Forms.GroupBox gbxGlobalFixed;
        private System.Windows.Forms.Label lblBaseLinkerStockValue;
        private System.Windows.Forms.Label lblBaseLinkerStockText;
        private System.Windows.Forms.Label lblActualStockValue;
        private System.Windows.Forms.Panel pnlMinMaxFixedGlobal;
        private System.Windows.Forms.Button btnRefreshSummary;
        private System.Windows.Forms.CheckBox chbPersonalizeForArticle;
        private Controls.UcBaseLinkerStockGrid ucBaseLinkerStockGrid;
    }
}
