namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    partial class FrmEditWareHouseSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStoreName = new System.Windows.Forms.Label();
            this.tbModelStoreDescription = new System.Windows.Forms.TextBox();
            this.gbStore = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblModelStoreTypeStr = new System.Windows.Forms.Label();
            this.lblModelStoreName = new System.Windows.Forms.Label();
            this.lblModelID = new System.Windows.Forms.Label();
            this.gbMaximumStock = new System.Windows.Forms.GroupBox();
            this.numModelMaximumStock = new System.Windows.Forms.NumericUpDown();
            this.chbModelIgnoreMaximumStock = new System.Windows.Forms.CheckBox();
            this.lblStoreTypeStr = new System.Windows.Forms.Label();
            this.gbMinimumStock = new System.Windows.Forms.GroupBox();
            this.numModelMinimumStock = new System.Windows.Forms.NumericUpDown();
            this.chbModelIgnoreMinimumStock = new System.Windows.Forms.CheckBox();
            this.lblStoreDescription = new System.Windows.Forms.Label();
            this.chbModelCalculate = new System.Windows.Forms.CheckBox();
            this.lblID = new System.Windows.Forms.Label();
            this.gbStore.SuspendLayout();
            this.gbMaximumStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModelMaximumStock)).BeginInit();
            this.gbMinimumStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModelMinimumStock)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStoreName
            // 
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.Location = new System.Drawing.Point(12, 38);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(43, 13);
            this.lblStoreName.TabIndex = 4;
            this.lblStoreName.Text = "Nazwa:";
            // 
            // tbModelStoreDescription
            // 
            this.tbModelStoreDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModelStoreDescription.Location = new System.Drawing.Point(122, 156);
            this.tbModelStoreDescription.Name = "tbModelStoreDescription";
            this.tbModelStoreDescription.Size = new System.Drawing.Size(240, 20);
            this.tbModelStoreDescription.TabIndex = 5;
            // 
            // gbStore
            // 
            this.gbStore.Controls.Add(this.btnSave);
            this.gbStore.Controls.Add(this.lblModelStoreTypeStr);
            this.gbStore.Controls.Add(this.lblModelStoreName);
            this.gbStore.Controls.Add(this.lblModelID);
            this.gbStore.Controls.Add(this.gbMaximumStock);
            this.gbStore.Controls.Add(this.lblStoreTypeStr);
            this.gbStore.Controls.Add(this.gbMinimumStock);
            this.gbStore.Controls.Add(this.lblStoreDescription);
            this.gbStore.Controls.Add(this.chbModelCalculate);
            this.gbStore.Controls.Add(this.tbModelStoreDescription);
            this.gbStore.Controls.Add(this.lblID);
            this.gbStore.Controls.Add(this.lblStoreName);
            this.gbStore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStore.Location = new System.Drawing.Point(0, 0);
            this.gbStore.Name = "gbStore";
            this.gbStore.Size = new System.Drawing.Size(376, 220);
            this.gbStore.TabIndex = 6;
            this.gbStore.TabStop = false;
            this.gbStore.Text = "Magazyn";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(286, 191);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblModelStoreTypeStr
            // 
            this.lblModelStoreTypeStr.AutoSize = true;
            this.lblModelStoreTypeStr.Location = new System.Drawing.Point(103, 61);
            this.lblModelStoreTypeStr.Name = "lblModelStoreTypeStr";
            this.lblModelStoreTypeStr.Size = new System.Drawing.Size(21, 13);
            this.lblModelStoreTypeStr.TabIndex = 15;
            this.lblModelStoreTypeStr.Text = "{0}";
            // 
            // lblModelStoreName
            // 
            this.lblModelStoreName.AutoSize = true;
            this.lblModelStoreName.Location = new System.Drawing.Point(103, 38);
            this.lblModelStoreName.Name = "lblModelStoreName";
            this.lblModelStoreName.Size = new System.Drawing.Size(21, 13);
            this.lblModelStoreName.TabIndex = 14;
            this.lblModelStoreName.Text = "{0}";
            // 
            // lblModelID
            // 
            this.lblModelID.AutoSize = true;
            this.lblModelID.Location = new System.Drawing.Point(103, 16);
            this.lblModelID.Name = "lblModelID";
            this.lblModelID.Size = new System.Drawing.Size(21, 13);
            this.lblModelID.TabIndex = 13;
            this.lblModelID.Text = "{0}";
            // 
            // gbMaximumStock
            // 
            this.gbMaximumStock.Controls.Add(this.numModelMaximumStock);
            this.gbMaximumStock.Controls.Add(this.chbModelIgnoreMaximumStock);
            this.gbMaximumStock.Location = new System.Drawing.Point(191, 104);
            this.gbMaximumStock.Name = "gbMaximumStock";
            this.gbMaximumStock.Size = new System.Drawing.Size(170, 46);
            this.gbMaximumStock.TabIndex = 12;
            this.gbMaximumStock.TabStop = false;
            this.gbMaximumStock.Text = "Maksymalny stan (MAX)";
            // 
            // numModelMaximumStock
            // 
            this.numModelMaximumStock.Location = new System.Drawing.Point(70, 18);
            this.numModelMaximumStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numModelMaximumStock.Name = "numModelMaximumStock";
            this.numModelMaximumStock.Size = new System.Drawing.Size(74, 20);
            this.numModelMaximumStock.TabIndex = 11;
            // 
            // chbModelIgnoreMaximumStock
            // 
            this.chbModelIgnoreMaximumStock.AutoSize = true;
            this.chbModelIgnoreMaximumStock.Location = new System.Drawing.Point(6, 19);
            this.chbModelIgnoreMaximumStock.Name = "chbModelIgnoreMaximumStock";
            this.chbModelIgnoreMaximumStock.Size = new System.Drawing.Size(58, 17);
            this.chbModelIgnoreMaximumStock.TabIndex = 10;
            this.chbModelIgnoreMaximumStock.Text = "Ignoruj";
            this.chbModelIgnoreMaximumStock.UseVisualStyleBackColor = true;
            this.chbModelIgnoreMaximumStock.CheckedChanged += new System.EventHandler(this.chbModelIgnoreMaximumStock_CheckedChanged);
            // 
            // lblStoreTypeStr
            // 
            this.lblStoreTypeStr.AutoSize = true;
            this.lblStoreTypeStr.Location = new System.Drawing.Point(12, 61);
            this.lblStoreTypeStr.Name = "lblStoreTypeStr";
            this.lblStoreTypeStr.Size = new System.Drawing.Size(80, 13);
            this.lblStoreTypeStr.TabIndex = 7;
            this.lblStoreTypeStr.Text = "Typ Magazynu:";
            // 
            // gbMinimumStock
            // 
            this.gbMinimumStock.Controls.Add(this.numModelMinimumStock);
            this.gbMinimumStock.Controls.Add(this.chbModelIgnoreMinimumStock);
            this.gbMinimumStock.Location = new System.Drawing.Point(15, 104);
            this.gbMinimumStock.Name = "gbMinimumStock";
            this.gbMinimumStock.Size = new System.Drawing.Size(170, 46);
            this.gbMinimumStock.TabIndex = 7;
            this.gbMinimumStock.TabStop = false;
            this.gbMinimumStock.Text = "Minimalny stan (MIN)";
            // 
            // numModelMinimumStock
            // 
            this.numModelMinimumStock.Location = new System.Drawing.Point(70, 18);
            this.numModelMinimumStock.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numModelMinimumStock.Name = "numModelMinimumStock";
            this.numModelMinimumStock.Size = new System.Drawing.Size(74, 20);
            this.numModelMinimumStock.TabIndex = 11;
            // 
            // chbModelIgnoreMinimumStock
            // 
            this.chbModelIgnoreMinimumStock.AutoSize = true;
            this.chbModelIgnoreMinimumStock.Location = new System.Drawing.Point(6, 19);
            this.chbModelIgnoreMinimumStock.Name = "chbModelIgnoreMinimumStock";
            this.chbModelIgnoreMinimumStock.Size = new System.Drawing.Size(58, 17);
            this.chbModelIgnoreMinimumStock.TabIndex = 10;
            this.chbModelIgnoreMinimumStock.Text = "Ignoruj";
            this.chbModelIgnoreMinimumStock.UseVisualStyleBackColor = true;
            this.chbModelIgnoreMinimumStock.CheckedChanged += new System.EventHandler(this.chbModelIgnoreMinimumStock_CheckedChanged);
            // 
            // lblStoreDescription
            // 
            this.lblStoreDescription.AutoSize = true;
            this.lblStoreDescription.Location = new System.Drawing.Point(12, 159);
            this.lblStoreDescription.Name = "lblStoreDescription";
            this.lblStoreDescription.Size = new System.Drawing.Size(104, 13);
            this.lblStoreDescription.TabIndex = 7;
            this.lblStoreDescription.Text = "Uwagi do Magazynu";
            // 
            // chbModelCalculate
            // 
            this.chbModelCalculate.AutoSize = true;
            this.chbModelCalculate.Location = new System.Drawing.Point(15, 81);
            this.chbModelCalculate.Name = "chbModelCalculate";
            this.chbModelCalculate.Size = new System.Drawing.Size(230, 17);
            this.chbModelCalculate.TabIndex = 7;
            this.chbModelCalculate.Text = "Uwzględnij ten magazyn przy ustlaniu stanu";
            this.chbModelCalculate.UseVisualStyleBackColor = true;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 16);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(68, 13);
            this.lblID.TabIndex = 7;
            this.lblID.Text = "Identyfikator:";
            // 
            // FrmEditWareHouseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 220);
            this.Controls.Add(this.gbStore);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 259);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 259);
            this.Name = "FrmEditWareHouseSettings";
            this.ShowIcon = false;
            this.Text = "Edycja Ustawień Magazynu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditWareHouseSettings_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditWareHouseSettings_Load);
            this.gbStore.ResumeLayout(false);
            this.gbStore.PerformLayout();
            this.gbMaximumStock.ResumeLayout(false);
            this.gbMaximumStock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModelMaximumStock)).EndInit();
            this.gbMinimumStock.ResumeLayout(false);
            this.gbMinimumStock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModelMinimumStock)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStoreName;
        private System.Windows.Forms.TextBox tbModelStoreDescription;
        private System.Windows.Forms.GroupBox gbStore;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.CheckBox chbModelCalculate;
        private System.Windows.Forms.Label lblStoreDescription;
        private System.Windows.Forms.Label lblStoreTypeStr;
        private System.Windows.Forms.GroupBox gbMaximumStock;
        private System.Windows.Forms.NumericUpDown numModelMaximumStock;
        private System.Windows.Forms.CheckBox chbModelIgnoreMaximumStock;
        private System.Windows.Forms.GroupBox gbMinimumStock;
        private System.Windows.Forms.NumericUpDown numModelMinimumStock;
        private System.Windows.Forms.CheckBox chbModelIgnoreMinimumStock;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblModelID;
        private System.Windows.Forms.Label lblModelStoreName;
        private System.Windows.Forms.Label lblModelStoreTypeStr;
    }
}
