/*
 * Edits the shared BaseLinker settings held in the static ConfigCommon class. When the control
 * loads at run time, ConfigLoader.Load fills ConfigCommon and LoadConfigSettings copies its values
 * into the inputs. Nothing is written back until a host calls SaveConfig, which copies the inputs
 * into ConfigCommon, persists them through ConfigLoader.Save and then marks the configuration as
 * loaded.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public class UcBaseLinkerConfig : UserControl
    {
        private IContainer components;
        private GroupBox gbConfiguration;
        private Label lblMainCategoryName;
        private TextBox tbMainCategoryName;
        private Label lblBaseUrl;
        private TextBox tbBaseUrl;
        private Label lblToken;
        private TextBox tbToken;
        private CheckBox cbNormalizeImagesBeforeUpload;
        private ToolTip toolTip;
        private Button btnConfigureStocks;
        private NumericUpDown numGetOrdersFromPastNumberofDays;
        private Label lblGetOrdersFromPastNumberofDays;
        private Label lblPingAmount;
        private NumericUpDown numGetAmountOfPing;
        private Label lbStatusId;
        private NumericUpDown numStatusId;

        public UcBaseLinkerConfig()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which sets a smaller Maximum. Because the
            // Minimum is left at 0, every value fits the int casts in SaveConfig.
            this.numStatusId.Maximum = int.MaxValue;
        }

        private void UcBaseLinkerConfig_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that opening the form never reads the configuration
            // store.
            if (this.DesignMode) { return; }

            // Must come before LoadConfigSettings, which only reads the static ConfigCommon
            // values.
            ConfigLoader.Load();
            this.LoadConfigSettings();
        }

        private void LoadConfigSettings()
        {
            this.tbToken.Text = ConfigCommon.Token;
            this.tbBaseUrl.Text = ConfigCommon.BaseUrl;
            this.tbMainCategoryName.Text = ConfigCommon.MainCategoryname;
            this.cbNormalizeImagesBeforeUpload.Checked = ConfigCommon.NormalizeImagesBeforeUpload;
            // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside its
            // Minimum..Maximum, so a stored value outside the control's range fails here.
            this.numGetOrdersFromPastNumberofDays.Value = ConfigCommon.GetOrdersFromPastNumberOfDays;
            this.numGetAmountOfPing.Value = ConfigCommon.GetAmountOfPing;
            // A missing status id is shown as 0, and SaveConfig maps it back.
            this.numStatusId.Value = ConfigCommon.StatusId.HasValue ? ConfigCommon.StatusId.Value : 0;
        }

        public void SaveConfig()
        {
            ConfigCommon.Token = this.tbToken.Text;
            ConfigCommon.BaseUrl = this.tbBaseUrl.Text;
            ConfigCommon.MainCategoryname = this.tbMainCategoryName.Text;
            ConfigCommon.NormalizeImagesBeforeUpload = this.cbNormalizeImagesBeforeUpload.Checked;
            ConfigCommon.GetOrdersFromPastNumberOfDays = (int)this.numGetOrdersFromPastNumberofDays.Value;
            ConfigCommon.GetAmountOfPing = (int)this.numGetAmountOfPing.Value;
            // 0 is the marker for "no status": 0 is saved as null and 5 is saved as 5, which
            // reverses the mapping in LoadConfigSettings.
            ConfigCommon.StatusId = (int)this.numStatusId.Value == 0 ? null : (int?)this.numStatusId.Value;
            ConfigLoader.Save();
            // This is set only after Save returns, so Loaded stays unchanged if persisting throws.
            ConfigCommon.Loaded = true;
        }

        private void btnConfigureStocks_Click(object sender, EventArgs e)
        {
            // The stock dialog opens modally in Common mode. The using block disposes it after it
            // closes, because ShowDialog does not dispose the form itself.
            using (var f = new Forms.FrmConfigStocks2(Enum.StocksConfigurationMode.Common, 0, ""))
                f.ShowDialog();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns the ToolTip created in InitializeComponent.
                this.components.Dispose();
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
            this.gbConfiguration = new System.Windows.Forms.GroupBox();
            this.numStatusId = new System.Windows.Forms.NumericUpDown();
            this.lbStatusId = new System.Windows.Forms.Label();
            this.numGetAmountOfPing = new System.Windows.Forms.NumericUpDown();
            this.lblPingAmount = new System.Windows.Forms.Label();
            this.lblGetOrdersFromPastNumberofDays = new System.Windows.Forms.Label();
            this.numGetOrdersFromPastNumberofDays = new System.Windows.Forms.NumericUpDown();
            this.btnConfigureStocks = new System.Windows.Forms.Button();
            this.cbNormalizeImagesBeforeUpload = new System.Windows.Forms.CheckBox();
            this.lblMainCategoryName = new System.Windows.Forms.Label();
            this.tbMainCategoryName = new System.Windows.Forms.TextBox();
            this.lblBaseUrl = new System.Windows.Forms.Label();
            this.tbBaseUrl = new System.Windows.Forms.TextBox();
            this.lblToken = new System.Windows.Forms.Label();
            this.tbToken = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatusId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGetAmountOfPing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGetOrdersFromPastNumberofDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gbConfiguration
            // 
            this.gbConfiguration.Controls.Add(this.numStatusId);
            this.gbConfiguration.Controls.Add(this.lbStatusId);
            this.gbConfiguration.Controls.Add(this.numGetAmountOfPing);
            this.gbConfiguration.Controls.Add(this.lblPingAmount);
            this.gbConfiguration.Controls.Add(this.lblGetOrdersFromPastNumberofDays);
            this.gbConfiguration.Controls.Add(this.numGetOrdersFromPastNumberofDays);
            this.gbConfiguration.Controls.Add(this.btnConfigureStocks);
            this.gbConfiguration.Controls.Add(this.cbNormalizeImagesBeforeUpload);
            this.gbConfiguration.Controls.Add(this.lblMainCategoryName);
            this.gbConfiguration.Controls.Add(this.tbMainCategoryName);
            this.gbConfiguration.Controls.Add(this.lblBaseUrl);
            this.gbConfiguration.Controls.Add(this.tbBaseUrl);
            this.gbConfiguration.Controls.Add(this.lblToken);
            this.gbConfiguration.Controls.Add(this.tbToken);
            this.gbConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConfiguration.Location = new System.Drawing.Point(0, 0);
            this.gbConfiguration.Name = "gbConfiguration";
            this.gbConfiguration.Size = new System.Drawing.Size(768, 226);
            this.gbConfiguration.TabIndex = 0;
            this.gbConfiguration.TabStop = false;
            this.gbConfiguration.Text = "Konfiguracja BaseLinkera";
            // 
            // numStatusId
            // 
            this.numStatusId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numStatusId.Location = new System.Drawing.Point(233, 150);
            this.numStatusId.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.numStatusId.Name = "numStatusId";
            this.numStatusId.Size = new System.Drawing.Size(529, 20);
            this.numStatusId.TabIndex = 20;
            this.numStatusId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbStatusId
            // 
            this.lbStatusId.AutoSize = true;
            this.lbStatusId.Location = new System.Drawing.Point(12, 150);
            this.lbStatusId.Name = "lbStatusId";
            this.lbStatusId.Size = new System.Drawing.Size(109, 13);
            this.lbStatusId.TabIndex = 19;
            this.lbStatusId.Text = "ID Statusu Zamówień";
            // 
            // numGetAmountOfPing
            // 
            this.numGetAmountOfPing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numGetAmountOfPing.Location = new System.Drawing.Point(233, 123);
            this.numGetAmountOfPing.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numGetAmountOfPing.Name = "numGetAmountOfPing";
            this.numGetAmountOfPing.Size = new System.Drawing.Size(529, 20);
            this.numGetAmountOfPing.TabIndex = 18;
            this.numGetAmountOfPing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPingAmount
            // 
            this.lblPingAmount.AutoSize = true;
            this.lblPingAmount.Location = new System.Drawing.Point(12, 127);
            this.lblPingAmount.Name = "lblPingAmount";
            this.lblPingAmount.Size = new System.Drawing.Size(128, 13);
            this.lblPingAmount.TabIndex = 17;
            this.lblPingAmount.Text = "Ilość zapytań na sekundę";
            // 
            // lblGetOrdersFromPastNumberofDays
            // 
            this.lblGetOrdersFromPastNumberofDays.AutoSize = true;
            this.lblGetOrdersFromPastNumberofDays.Location = new System.Drawing.Point(12, 99);
            this.lblGetOrdersFromPastNumberofDays.Name = "lblGetOrdersFromPastNumberofDays";
            this.lblGetOrdersFromPastNumberofDays.Size = new System.Drawing.Size(215, 13);
            this.lblGetOrdersFromPastNumberofDays.TabIndex = 16;
            this.lblGetOrdersFromPastNumberofDays.Text = "Domyślne pobieranie zamówień sprzed ...dni";
            // 
            // numGetOrdersFromPastNumberofDays
            // 
            this.numGetOrdersFromPastNumberofDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numGetOrdersFromPastNumberofDays.Location = new System.Drawing.Point(233, 97);
            this.numGetOrdersFromPastNumberofDays.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numGetOrdersFromPastNumberofDays.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numGetOrdersFromPastNumberofDays.Name = "numGetOrdersFromPastNumberofDays";
            this.numGetOrdersFromPastNumberofDays.Size = new System.Drawing.Size(529, 20);
            this.numGetOrdersFromPastNumberofDays.TabIndex = 15;
            this.numGetOrdersFromPastNumberofDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnConfigureStocks
            // 
            this.btnConfigureStocks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigureStocks.Location = new System.Drawing.Point(652, 196);
            this.btnConfigureStocks.Name = "btnConfigureStocks";
            this.btnConfigureStocks.Size = new System.Drawing.Size(110, 23);
            this.btnConfigureStocks.TabIndex = 14;
            this.btnConfigureStocks.Text = "Stany Magazynowe";
            this.btnConfigureStocks.UseVisualStyleBackColor = true;
            this.btnConfigureStocks.Click += new System.EventHandler(this.btnConfigureStocks_Click);
            // 
            // cbNormalizeImagesBeforeUpload
            // 
            this.cbNormalizeImagesBeforeUpload.AutoSize = true;
            this.cbNormalizeImagesBeforeUpload.Location = new System.Drawing.Point(15, 202);
            this.cbNormalizeImagesBeforeUpload.Name = "cbNormalizeImagesBeforeUpload";
            this.cbNormalizeImagesBeforeUpload.Size = new System.Drawing.Size(259, 17);
            this.cbNormalizeImagesBeforeUpload.TabIndex = 13;
            this.cbNormalizeImagesBeforeUpload.Text = "Normalizuj obrazy przed wysyłką do BaseLinker-a";
            this.toolTip.SetToolTip(this.cbNormalizeImagesBeforeUpload, "\"Obrazy będą przed wysyłka sprawdzane pod kątem rozmiaru (<1MB) oraz wymiarów max" +
            "(2560x2560), \\n w razie potrzeby zostana automatycznie dostosowane \"");
            this.cbNormalizeImagesBeforeUpload.UseVisualStyleBackColor = true;
            // 
            // lblMainCategoryName
            // 
            this.lblMainCategoryName.AutoSize = true;
            this.lblMainCategoryName.Location = new System.Drawing.Point(12, 74);
            this.lblMainCategoryName.Name = "lblMainCategoryName";
            this.lblMainCategoryName.Size = new System.Drawing.Size(127, 13);
            this.lblMainCategoryName.TabIndex = 5;
            this.lblMainCategoryName.Text = "Nazwa Kategorii Głównej";
            // 
            // tbMainCategoryName
            // 
            this.tbMainCategoryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMainCategoryName.Location = new System.Drawing.Point(162, 71);
            this.tbMainCategoryName.Name = "tbMainCategoryName";
            this.tbMainCategoryName.Size = new System.Drawing.Size(600, 20);
            this.tbMainCategoryName.TabIndex = 4;
            // 
            // lblBaseUrl
            // 
            this.lblBaseUrl.AutoSize = true;
            this.lblBaseUrl.Location = new System.Drawing.Point(12, 48);
            this.lblBaseUrl.Name = "lblBaseUrl";
            this.lblBaseUrl.Size = new System.Drawing.Size(145, 13);
            this.lblBaseUrl.TabIndex = 3;
            this.lblBaseUrl.Text = "Podstawowy Url BaseLinker. ";
            // 
            // tbBaseUrl
            // 
            this.tbBaseUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBaseUrl.Location = new System.Drawing.Point(162, 45);
            this.tbBaseUrl.Name = "tbBaseUrl";
            this.tbBaseUrl.Size = new System.Drawing.Size(600, 20);
            this.tbBaseUrl.TabIndex = 2;
            // 
            // lblToken
            // 
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(12, 22);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(38, 13);
            this.lblToken.TabIndex = 1;
            this.lblToken.Text = "Token";
            // 
            // tbToken
            // 
            this.tbToken.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbToken.Location = new System.Drawing.Point(162, 19);
            this.tbToken.Name = "tbToken";
            this.tbToken.Size = new System.Drawing.Size(600, 20);
            this.tbToken.TabIndex = 0;
            // 
            // UcBaseLinkerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbConfiguration);
            this.MinimumSize = new System.Drawing.Size(768, 200);
            this.Name = "UcBaseLinkerConfig";
            this.Size = new System.Drawing.Size(768, 226);
            this.Load += new System.EventHandler(this.UcBaseLinkerConfig_Load);
            this.gbConfiguration.ResumeLayout(false);
            this.gbConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStatusId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGetAmountOfPing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGetOrdersFromPastNumberofDays)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
