/*
 * Hosts a BaseLinker integration module form whose tabs cover products, orders and module
 * configuration, with a mock tab removed at load. Settings live in the static ConfigCommon:
 * LoadConfig, the tab Selecting gate and the save button all check the token, contractor id and
 * delivery-cost article id, and send the user to the config tab when one is missing.
 * ReloadControlsData loads the category tree, queues the contractor load, resolves the delivery
 * article, then queues grid setup on the UI scheduler. The static _contractor is shared by every
 * instance and is set either by LoadContractor or by the contractor picker. Reloads run from Load
 * only when maximized, and later on activation or tab change once Loaded is true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading.Tasks;
using SelroTro.Artykuly;
using SelroTro.Kontrahenci;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using GALBEVIA.Common.Controls;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Entities.SelroTro;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Properties;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using GALBEVIA.Integrations.BaseLinker.Common;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public class FrmBaseLinker : FmModulBazowy
    {
        public Category SelectedCategory { get; set; }

        /// <summary>
        /// Reads the tree control's current array on each access, so it reflects the last
        /// LoadCategoriesTree call.
        /// </summary>
        private Category[] _categories { get { return blCategories.Categories; } }

        private const string _default_LoggerConfigurationFileName = "nLog.config";
        
        /// <summary>
        /// Static, so every instance of the form sees the same contractor; once set, LoadContractor
        /// keeps it instead of reloading from ConfigCommon.ContractorId.
        /// </summary>
        private static CLKontrahent _contractor;
        public static CLKontrahent Contractor
        {
            get { return _contractor; }
        }

        /// <summary>
        /// Stays false until Load finishes, so the Activated and SelectedIndexChanged handlers do
        /// not reload while Load is still removing the mock tab.
        /// </summary>
        public bool Loaded = false;

        bool IsProductManagementTab
        {
            get
            {
                return tabcBaseLinkerModule.SelectedTab != null && tabcBaseLinkerModule.SelectedTab == tabpProductManagement;
            }
        }

        /// <summary>
        /// Sets only the module metadata and never calls InitializeComponent, so every control
        /// field stays null on an instance built this way.
        /// </summary>
        public FrmBaseLinker()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// The argument is not used; module metadata is set before the controls are created.
        /// </summary>
        public FrmBaseLinker(Object o)
        {
            KonstruktorModulu();
            InitializeComponent();
        }

        /// <summary>
        /// Nazwa must be assigned before the icon lookup, because ListaIkon is indexed by it.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = "BaseLinker";
            Opis = "BaseLinker";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Menu";
            base.Ikona = base.ListaIkon[base.Nazwa];
            

            // The relative name resolves against the process working directory; the file is
            // fetched only when it is absent there.
            if (!File.Exists(_default_LoggerConfigurationFileName))
            {
                PobierzPlikiZalezneProjektu(new String[] { _default_LoggerConfigurationFileName });
            }
        }


        private void BaseLinkerForm_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // Paired with the unsubscribe in FormClosed; the handler itself does nothing.
            ProductUpdateNotifier.Product_Changed += Product_Changed;

            if (Tag != null)
            {
                // Tag must be a CLModulInfo when set. When the window is not maximized, no data
                // loads here, and loading waits for activation or a switch to the products tab.
                if (((CLModulInfo)Tag).WindowState == FormWindowState.Maximized)//trick - we want make realod only after maximalizing - becouse it moves cels
                {
                    ReloadControlsData();
                }
            }

            // The mock tab and its control are still created, but removing the page keeps it out
            // of the tab strip.
            tabcBaseLinkerModule.Controls.Remove(tabMocks);
            pnlActions.Visible = false;

            Loaded = true;
            ResumeLayout();
        }

        public void ReloadControlsData()
        {
            blCategories.LoadCategoriesTree();

            LoadContractor();
            LoadDeliveryArticle();

            // A tree with one entry or fewer counts as empty: the grid is disabled and categories
            // and contractor pricing are skipped. The config check runs first, so a missing setting
            // still sends the user to the config tab.
            var breakLoad = blCategories.Categories == null || blCategories.Categories.Count() <= 1;
            SetControlListViewStates(!breakLoad);

            LoadConfig();

            if (breakLoad)
                return;

            // Captured here on the UI thread so the queued grid setup also runs on it. That setup
            // is queued after LoadContractor's task on the same message queue.
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() =>
            {
                ucArticleIntegrationGrid.SetCategories(_categories);

                // This reads Contractor when the queued task runs, not when it is queued. If the
                // contractor id was -1, or the load failed, Contractor is null at that point and
                // the grid gets no contractor pricing.
                // Index 0 of Wyliczanie_ujemnego_rabatu needs at least one element.
                if (Contractor == null)
                    return;
                // Passes a snapshot of four contractor fields; later changes to the contractor
                // reach the grid only through another reload.
                var contractorPriceInfo = new ContractorPriceInfo(Contractor.Kontr_id, Contractor.Filia_id, Contractor.Wyliczanie_ujemnego_rabatu[0], Contractor.Nr_waluty);
                ucArticleIntegrationGrid.SetContractor(contractorPriceInfo);

            }, System.Threading.CancellationToken.None, TaskCreationOptions.PreferFairness, scheduler);

        }

        /// <summary>
        /// Config is loaded at most once per ConfigCommon.Loaded flag. An id of 0 counts as missing
        /// here as well as -1, while the tab gate checks only -1.
        /// </summary>
        private void LoadConfig()
        {
            if (!ConfigCommon.Loaded)
                ConfigLoader.Load();
            if (String.IsNullOrEmpty(ConfigCommon.Token) || ConfigCommon.ContractorId == -1 || ConfigCommon.ContractorId == 0 || ConfigCommon.DeliveryCostArticleId == -1 || ConfigCommon.DeliveryCostArticleId == 0)
            {
                // Switching to the config tab passes the Selecting gate without its own message,
                // so the user sees just the message below.
                ShowConfigTab();
                MessageBox.Show(STR_MSG_ERROR_CONFIG_MISSING, STR_MSG_ERROR_CAPTION_CONFIG_MISSING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void LoadContractor()
        {
            try
            {
                // The body shows message boxes and sets labels, so it is queued on the UI thread's
                // scheduler. An exception thrown inside the task never reaches the catch below,
                // so the continuation logs it; the catch logs a failure to queue the task.
                Task.Factory.StartNew(() =>
                {
                    // LoadConfig can itself move to the config tab and show the missing-config
                    // message before the contractor is loaded.
                    if (!ConfigCommon.Loaded)
                        LoadConfig();

                    // An id of -1 skips loading, but 0 is still passed to the loader.
                    if (_contractor == null && ConfigCommon.ContractorId != -1)
                        _contractor = CLKontrahent.ZaladujKontrahenta(ConfigCommon.ContractorId);

                    // Reached when the id is -1 or the loader found nothing; the label keeps its
                    // default text.
                    if (_contractor == null)
                    {
                        MessageBox.Show(STR_MSG_AFTER_CONFIG, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    lblSelectedContractor.Text = _contractor.Skrot + " " + _contractor.Nazwa;
                    lblSelectedContractor.Tag = _contractor.Kontr_id;
                }, System.Threading.CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.FromCurrentSynchronizationContext())
                .ContinueWith(t => new LogService().ZapiszBlad("Baselinker - LoadContractor", "Ładowanie kontrahenta", t.Exception), TaskContinuationOptions.OnlyOnFaulted);


            }
            catch (Exception x)
            {
                new LogService().ZapiszBlad("Baselinker - LoadContractor", "Ładowanie kontrahenta", x);
            }
        }

        private void LoadDeliveryArticle()
        {
            try
            {
                // Result blocks until the body finishes, so the label and flag are set before the
                // method continues. An exception in the body arrives wrapped in an
                // AggregateException and is logged by the catch.
                bool articleExists = Task.Factory.StartNew(() =>
                {
                    // With id -1 no lookup runs and the method returns true, so the config tab is
                    // not forced here; LoadConfig reports that case instead.
                    if (ConfigCommon.DeliveryCostArticleId != -1)
                    {
                        SimpleArticle article = new DeliveryArticleService().GetSimpleArticle(ConfigCommon.DeliveryCostArticleId);
                        if (article == null)
                        {
                            MessageBox.Show(STR_MSG_MISSING_DELIVERY_SERVICE, STR_CAPTION_CONFIG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        else
                        {
                            lblDeliveryCostArticle.Text = article.PrefixIndex + " " + article.Name;
                            lblDeliveryCostArticle.Tag = ConfigCommon.DeliveryCostArticleId;
                        }
                    }
                    return true;
                }, System.Threading.CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.FromCurrentSynchronizationContext()).Result;
                // False means the configured delivery-cost article id did not resolve to an article.
                if (!articleExists)
                    ShowConfigTab();
            }
            catch (Exception x)
            {
                new LogService().ZapiszBlad("Baselinker - LoadDeliveryArticle", "Ładowanie dostawy", x);
            }
        }


        private void SetControlListViewStates(bool enable)
        {
            ucArticleIntegrationGrid.SetControlListViewStates(enable);
        }


        /// <summary>
        /// Also runs for programmatic changes such as ShowConfigTab, where the target is the config
        /// tab and nothing is cancelled.
        /// </summary>
        private void tabcBaseLinkerModule_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var tabPage = ((TabControl)sender).SelectedTab;
            // Any failed check forces the config tab: leaving it is cancelled, so the tab strip and
            // the page shown stay together. The message is skipped when that tab is the one
            // chosen, so it does not repeat.
            if (String.IsNullOrEmpty(ConfigCommon.Token) || ConfigCommon.ContractorId == -1 || ConfigCommon.DeliveryCostArticleId == -1)
            {
                e.Cancel = tabPage != tabpBaseLinkerConfig;
                if (tabPage != tabpBaseLinkerConfig)
                    MessageBox.Show(STR_MSG_ERROR_CONFIG_MISSING, STR_MSG_ERROR_CAPTION_CONFIG_MISSING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Reloads every time the form regains focus on the products tab, for example after a
        /// dialog or another window closes.
        /// </summary>
        private void FrmBaseLinker_Activated(object sender, EventArgs e)
        {
            if (IsProductManagementTab && Loaded)
                ReloadControlsData();
        }

        /// <summary>
        /// Leaving the products tab does not reload; only arriving at it does.
        /// </summary>
        private void tabcBaseLinkerModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsProductManagementTab && Loaded)
                ReloadControlsData();
        }

        private void btnContractor_Click(object sender, EventArgs e)
        {
            // Choosing OK replaces the shared static contractor for every open instance and stores
            // its id in ConfigCommon.
            var frmChooseContractor = new FmWyborKontr(0);

            if (frmChooseContractor.ShowDialog() == DialogResult.OK)
            {
                _contractor = frmChooseContractor.ZwrocWybranegoKontrahentaCalosc();
                lblSelectedContractor.Text = _contractor.Skrot + " " + _contractor.Nazwa;
                lblSelectedContractor.Tag = _contractor.Kontr_id;

                ConfigCommon.ContractorId = _contractor.Kontr_id;
            }

            // Saves even when the dialog was cancelled, writing whatever ConfigCommon already
            // holds.
            ConfigLoader.Save();
        }

        /// <summary>
        /// The article picker is opened with the module entry from CLModuly as its Tag and with
        /// Wybor_Enter set; the chosen id is looked up again to fill the label.
        /// </summary>
        private void btnChooseDeliveryCostArticle_Click(object sender, EventArgs e)
        {
            var frmChooseArticle = new FmArtykuly(new Object());
            frmChooseArticle.Tag = SelroTro.ModulBazowy.CLModuly.ListaModulow["Artykuly"];
            frmChooseArticle.Wybor_Enter = true;

            if (frmChooseArticle.ShowDialog() == DialogResult.OK)
            {
                var selectedArticleId = frmChooseArticle.GetDeliveryCostArticleId();

                var article = new DeliveryArticleService().GetSimpleArticle(selectedArticleId);

                lblDeliveryCostArticle.Text = article.PrefixIndex + " " + article.Name;
                lblDeliveryCostArticle.Tag = article.Id;

                ConfigCommon.DeliveryCostArticleId = article.Id;
            }

            // Like the contractor button, this saves whether or not an article was picked.
            ConfigLoader.Save();
        }

        private void ShowConfigTab()
        {
            tabcBaseLinkerModule.SelectedTab = tabpBaseLinkerConfig;
        }

        /// <summary>
        /// Each missing value gets its own message, so up to three can appear in a row. The final
        /// reload can then show LoadConfig's message again.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Null only on an instance built with the parameterless constructor.
            if (ucBaseLinkerConfig != null)
            {
                ucBaseLinkerConfig.SaveConfig();
                MessageBox.Show("Zapisano Konfigurację", "Moduł BaseLinker", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            if (ConfigCommon.ContractorId == -1)
            {
                MessageBox.Show(STR_MSG_AFTER_CONFIG, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (ConfigCommon.DeliveryCostArticleId == -1)
            {
                MessageBox.Show(STR_MSG_AFTER_CONFIG_DELIVERY, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            if (String.IsNullOrEmpty(ConfigCommon.Token))
            {
                MessageBox.Show(STR_MSG_ERROR_CONFIG_MISSING, STR_MSG_ERROR_CAPTION_CONFIG_MISSING, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            ReloadControlsData();
        }

        /// <summary>
        /// Empty handler, so product change notifications have no effect on this form.
        /// </summary>
        void Product_Changed(object sender, ProductChangedEventArgs e)
        {
        }

        private void BaseLinkerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The event is reached through the type, so it is static; detaching stops it from
            // holding a reference to the closed form.
            ProductUpdateNotifier.Product_Changed -= Product_Changed;
        }

        #region Wrzucone z wizual-studia

        /// <summary>
        /// Disposes the designer container, including the context menu created with it, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        private ContextMenuStrip ctsBaseLinkerProducts;
        private ToolStripMenuItem DeleteProductToolStripMenuItem;
        private TabControl tabcBaseLinkerModule;
        private TabPage tabpProductManagement;
        private GroupBox gbCategory;
        private UcBaseLinkerCategories blCategories;
        private GroupBox gbArticlesAvaibleForBaseLinker;
        private TabPage tabpOrdersManagement;
        private TabPage tabpBaseLinkerConfig;
        private Controls.UcOrdersManagement ucOrdersManagement;
        private Controls.UcBaseLinkerConfig ucBaseLinkerConfig;
        private GroupBox gbContractor;
        private Button btnContractor;
        private Label lblSelectedContractor;
        private Button btnSaveSettings;
        private TabPage tabMocks;
        private UcMockControl ucMockControl1;
        private UcBaseLinkerAutoReservationDiagnostics ucBaseLinkerAutoReservationDiagnostics;
        private MeldanoSplitContainerDotted scdCategories;
        private MeldanoSplitContainerDotted scdArticles;
        private Panel pnlActions;
        private Label label1;
        private GroupBox gbBaseLinkerDeliveryCostArticle;
        private Button btnChooseDeliveryCostArticle;
        private Label lblDeliveryCostArticle;
        private UcArticleIntegrationGrid ucArticleIntegrationGrid;
        private static String STR_MSG_ERROR_CONFIG_MISSING = "Uzupełnij i zapisz konfigurację modułu!";
        private static String STR_MSG_ERROR_CAPTION_CONFIG_MISSING = "Brak konfiguracji modułu";
        private static String STR_MSG_AFTER_CONFIG = "Brak wybranego kontrahenta!";
        private static String STR_MSG_AFTER_CONFIG_DELIVERY = "Brak Usługi Kosztu dostawy!";
        private static String STR_MSG_MISSING_DELIVERY_SERVICE = "Artykuł powiązany z Usługą transportową nie istnieje! \n- Popraw konfigurację modułu.";
        private static String STR_CAPTION_CONFIG_ERROR = "Błąd konfiguracji Baselinker";

        /// <summary>
        /// The {0} placeholder takes the count of corrupted products.
        /// </summary>
        private static String STR_MSG_RECEIVED_CORRUPTED_PRODUCT_DATA = "Dane produktów odebrane z baseLinker-a są uszkodzne \n- {0} uszkodzonych produktów. \n\n Uszkodzone dane mogą prowadzić do nieoczekiwanego zachowania programu.\n\n Czy zresetować uszkodzone produkty, aby umożliwić ich ponowny upload ?";

        private static String STR_CAPTION_RECEIVED_CORRUPTED_PRODUCT_DATA = "Resetowanie uszkodzonych produktów BaseLinker-a.";

        /// <summary>
        /// Builds the layout: tabs in the order products, orders, config, mocks. On the config tab
        /// the top-docked controls stack as config, diagnostics, contractor and delivery article,
        /// with the save button docked right. It also wires the Load, Activated, FormClosed,
        /// Selecting and SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctsBaseLinkerProducts = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabcBaseLinkerModule = new System.Windows.Forms.TabControl();
            this.tabpProductManagement = new System.Windows.Forms.TabPage();
            this.scdCategories = new GALBEVIA.Common.Controls.MeldanoSplitContainerDotted();
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.blCategories = new GALBEVIA.Integrations.BaseLinker.GUI.UcBaseLinkerCategories();
            this.scdArticles = new GALBEVIA.Common.Controls.MeldanoSplitContainerDotted();
            this.gbArticlesAvaibleForBaseLinker = new System.Windows.Forms.GroupBox();
            this.ucArticleIntegrationGrid = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcArticleIntegrationGrid();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabpOrdersManagement = new System.Windows.Forms.TabPage();
            this.ucOrdersManagement = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcOrdersManagement();
            this.tabpBaseLinkerConfig = new System.Windows.Forms.TabPage();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.gbBaseLinkerDeliveryCostArticle = new System.Windows.Forms.GroupBox();
            this.btnChooseDeliveryCostArticle = new System.Windows.Forms.Button();
            this.lblDeliveryCostArticle = new System.Windows.Forms.Label();
            this.gbContractor = new System.Windows.Forms.GroupBox();
            this.btnContractor = new System.Windows.Forms.Button();
            this.lblSelectedContractor = new System.Windows.Forms.Label();
            this.ucBaseLinkerAutoReservationDiagnostics = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerAutoReservationDiagnostics();
            this.ucBaseLinkerConfig = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerConfig();
            this.tabMocks = new System.Windows.Forms.TabPage();
            this.ucMockControl1 = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcMockControl();
            this.ctsBaseLinkerProducts.SuspendLayout();
            this.tabcBaseLinkerModule.SuspendLayout();
            this.tabpProductManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scdCategories)).BeginInit();
            this.scdCategories.Panel1.SuspendLayout();
            this.scdCategories.Panel2.SuspendLayout();
            this.scdCategories.SuspendLayout();
            this.gbCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scdArticles)).BeginInit();
            this.scdArticles.Panel1.SuspendLayout();
            this.scdArticles.SuspendLayout();
            this.gbArticlesAvaibleForBaseLinker.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.tabpOrdersManagement.SuspendLayout();
            this.tabpBaseLinkerConfig.SuspendLayout();
            this.gbBaseLinkerDeliveryCostArticle.SuspendLayout();
            this.gbContractor.SuspendLayout();
            this.tabMocks.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctsBaseLinkerProducts
            // 
            this.ctsBaseLinkerProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteProductToolStripMenuItem});
            this.ctsBaseLinkerProducts.Name = "ctsBaseLinkerProducts";
            this.ctsBaseLinkerProducts.Size = new System.Drawing.Size(68, 26);
            // 
            // DeleteProductToolStripMenuItem
            // 
            this.DeleteProductToolStripMenuItem.Name = "DeleteProductToolStripMenuItem";
            this.DeleteProductToolStripMenuItem.Size = new System.Drawing.Size(67, 22);
            // 
            // tabcBaseLinkerModule
            // 
            this.tabcBaseLinkerModule.Controls.Add(this.tabpProductManagement);
            this.tabcBaseLinkerModule.Controls.Add(this.tabpOrdersManagement);
            this.tabcBaseLinkerModule.Controls.Add(this.tabpBaseLinkerConfig);
            this.tabcBaseLinkerModule.Controls.Add(this.tabMocks);
            this.tabcBaseLinkerModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabcBaseLinkerModule.Location = new System.Drawing.Point(0, 0);
            this.tabcBaseLinkerModule.Name = "tabcBaseLinkerModule";
            this.tabcBaseLinkerModule.SelectedIndex = 0;
            this.tabcBaseLinkerModule.Size = new System.Drawing.Size(1484, 811);
            this.tabcBaseLinkerModule.TabIndex = 9;
            this.tabcBaseLinkerModule.SelectedIndexChanged += new System.EventHandler(this.tabcBaseLinkerModule_SelectedIndexChanged);
            this.tabcBaseLinkerModule.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabcBaseLinkerModule_Selecting);
            // 
            // tabpProductManagement
            // 
            this.tabpProductManagement.Controls.Add(this.scdCategories);
            this.tabpProductManagement.Controls.Add(this.pnlActions);
            this.tabpProductManagement.Location = new System.Drawing.Point(4, 22);
            this.tabpProductManagement.Name = "tabpProductManagement";
            this.tabpProductManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tabpProductManagement.Size = new System.Drawing.Size(1476, 785);
            this.tabpProductManagement.TabIndex = 0;
            this.tabpProductManagement.Text = "Produkty";
            this.tabpProductManagement.UseVisualStyleBackColor = true;
            // 
            // scdCategories
            // 
            this.scdCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scdCategories.DotDiameter = 7;
            this.scdCategories.DotsDistance = 14;
            this.scdCategories.Location = new System.Drawing.Point(3, 43);
            this.scdCategories.Margin = new System.Windows.Forms.Padding(0);
            this.scdCategories.Name = "scdCategories";
            // 
            // scdCategories.Panel1
            // 
            this.scdCategories.Panel1.Controls.Add(this.gbCategory);
            // 
            // scdCategories.Panel2
            // 
            this.scdCategories.Panel2.Controls.Add(this.scdArticles);
            this.scdCategories.Size = new System.Drawing.Size(1470, 739);
            this.scdCategories.SplitterDistance = 237;
            this.scdCategories.SplitterWidth = 10;
            this.scdCategories.TabIndex = 1;
            // 
            // gbCategory
            // 
            this.gbCategory.AutoSize = true;
            this.gbCategory.Controls.Add(this.blCategories);
            this.gbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCategory.Location = new System.Drawing.Point(0, 0);
            this.gbCategory.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.Size = new System.Drawing.Size(237, 739);
            this.gbCategory.TabIndex = 4;
            this.gbCategory.TabStop = false;
            this.gbCategory.Text = "Kategorie";
            // 
            // blCategories
            // 
            this.blCategories.AutoSize = true;
            this.blCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blCategories.Location = new System.Drawing.Point(3, 16);
            this.blCategories.Name = "blCategories";
            this.blCategories.Size = new System.Drawing.Size(231, 720);
            this.blCategories.TabIndex = 0;
            this.blCategories.UseTollTip = false;
            // 
            // scdArticles
            // 
            this.scdArticles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scdArticles.DotDiameter = 7;
            this.scdArticles.DotsDistance = 14;
            this.scdArticles.Location = new System.Drawing.Point(0, 0);
            this.scdArticles.Margin = new System.Windows.Forms.Padding(0);
            this.scdArticles.Name = "scdArticles";
            // 
            // scdArticles.Panel1
            // 
            this.scdArticles.Panel1.Controls.Add(this.gbArticlesAvaibleForBaseLinker);
            // 
            // scdArticles.Panel2Collapsed
            // 
            this.scdArticles.Panel2Collapsed = true;
            this.scdArticles.Panel2.Hide();
            this.scdArticles.Size = new System.Drawing.Size(1223, 739);
            this.scdArticles.SplitterDistance = 0;
            this.scdArticles.SplitterWidth = 10;
            this.scdArticles.TabIndex = 0;
            // 
            // gbArticlesAvaibleForBaseLinker
            // 
            this.gbArticlesAvaibleForBaseLinker.AutoSize = true;
            this.gbArticlesAvaibleForBaseLinker.Controls.Add(this.ucArticleIntegrationGrid);
            this.gbArticlesAvaibleForBaseLinker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArticlesAvaibleForBaseLinker.Location = new System.Drawing.Point(0, 0);
            this.gbArticlesAvaibleForBaseLinker.Name = "gbArticlesAvaibleForBaseLinker";
            this.gbArticlesAvaibleForBaseLinker.Size = new System.Drawing.Size(407, 739);
            this.gbArticlesAvaibleForBaseLinker.TabIndex = 5;
            this.gbArticlesAvaibleForBaseLinker.TabStop = false;
            this.gbArticlesAvaibleForBaseLinker.Text = "Artykuły";
            // 
            // ucArticleIntegrationGrid
            // 
            this.ucArticleIntegrationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArticleIntegrationGrid.Location = new System.Drawing.Point(3, 16);
            this.ucArticleIntegrationGrid.Name = "ucArticleIntegrationGrid";
            this.ucArticleIntegrationGrid.Size = new System.Drawing.Size(401, 720);
            this.ucArticleIntegrationGrid.TabIndex = 0;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.label1);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlActions.Location = new System.Drawing.Point(3, 3);
            this.pnlActions.MaximumSize = new System.Drawing.Size(0, 40);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(1470, 40);
            this.pnlActions.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(337, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miejsce przewidziane na akcje związane z widokiem np odśwież i inne";
            // 
            // tabpOrdersManagement
            // 
            this.tabpOrdersManagement.Controls.Add(this.ucOrdersManagement);
            this.tabpOrdersManagement.Location = new System.Drawing.Point(4, 22);
            this.tabpOrdersManagement.Name = "tabpOrdersManagement";
            this.tabpOrdersManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tabpOrdersManagement.Size = new System.Drawing.Size(1476, 785);
            this.tabpOrdersManagement.TabIndex = 1;
            this.tabpOrdersManagement.Text = "Zamówienia";
            this.tabpOrdersManagement.UseVisualStyleBackColor = true;
            // 
            // ucOrdersManagement
            // 
            this.ucOrdersManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOrdersManagement.Location = new System.Drawing.Point(3, 3);
            this.ucOrdersManagement.Name = "ucOrdersManagement";
            this.ucOrdersManagement.Size = new System.Drawing.Size(1470, 779);
            this.ucOrdersManagement.TabIndex = 0;
            // 
            // tabpBaseLinkerConfig
            // 
            this.tabpBaseLinkerConfig.Controls.Add(this.btnSaveSettings);
            this.tabpBaseLinkerConfig.Controls.Add(this.gbBaseLinkerDeliveryCostArticle);
            this.tabpBaseLinkerConfig.Controls.Add(this.gbContractor);
            this.tabpBaseLinkerConfig.Controls.Add(this.ucBaseLinkerAutoReservationDiagnostics);
            this.tabpBaseLinkerConfig.Controls.Add(this.ucBaseLinkerConfig);
            this.tabpBaseLinkerConfig.Location = new System.Drawing.Point(4, 22);
            this.tabpBaseLinkerConfig.Name = "tabpBaseLinkerConfig";
            this.tabpBaseLinkerConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabpBaseLinkerConfig.Size = new System.Drawing.Size(1476, 785);
            this.tabpBaseLinkerConfig.TabIndex = 2;
            this.tabpBaseLinkerConfig.Text = "Konfiguracja";
            this.tabpBaseLinkerConfig.UseVisualStyleBackColor = true;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveSettings.Location = new System.Drawing.Point(1398, 433);
            this.btnSaveSettings.MaximumSize = new System.Drawing.Size(75, 25);
            this.btnSaveSettings.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(75, 25);
            this.btnSaveSettings.TabIndex = 9;
            this.btnSaveSettings.Text = "Zapisz";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // gbBaseLinkerDeliveryCostArticle
            // 
            this.gbBaseLinkerDeliveryCostArticle.Controls.Add(this.btnChooseDeliveryCostArticle);
            this.gbBaseLinkerDeliveryCostArticle.Controls.Add(this.lblDeliveryCostArticle);
            this.gbBaseLinkerDeliveryCostArticle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBaseLinkerDeliveryCostArticle.Location = new System.Drawing.Point(3, 375);
            this.gbBaseLinkerDeliveryCostArticle.Name = "gbBaseLinkerDeliveryCostArticle";
            this.gbBaseLinkerDeliveryCostArticle.Size = new System.Drawing.Size(1470, 58);
            this.gbBaseLinkerDeliveryCostArticle.TabIndex = 11;
            this.gbBaseLinkerDeliveryCostArticle.TabStop = false;
            this.gbBaseLinkerDeliveryCostArticle.Text = "Usługa Transportowa";
            // 
            // btnChooseDeliveryCostArticle
            // 
            this.btnChooseDeliveryCostArticle.BackgroundImage = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.chooseDeliveryArticle;
            this.btnChooseDeliveryCostArticle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnChooseDeliveryCostArticle.Location = new System.Drawing.Point(6, 19);
            this.btnChooseDeliveryCostArticle.Name = "btnChooseDeliveryCostArticle";
            this.btnChooseDeliveryCostArticle.Size = new System.Drawing.Size(32, 34);
            this.btnChooseDeliveryCostArticle.TabIndex = 1;
            this.btnChooseDeliveryCostArticle.UseVisualStyleBackColor = true;
            this.btnChooseDeliveryCostArticle.Click += new System.EventHandler(this.btnChooseDeliveryCostArticle_Click);
            // 
            // lblDeliveryCostArticle
            // 
            this.lblDeliveryCostArticle.AutoSize = true;
            this.lblDeliveryCostArticle.Location = new System.Drawing.Point(44, 30);
            this.lblDeliveryCostArticle.Name = "lblDeliveryCostArticle";
            this.lblDeliveryCostArticle.Size = new System.Drawing.Size(205, 13);
            this.lblDeliveryCostArticle.TabIndex = 0;
            this.lblDeliveryCostArticle.Text = "WYBIERZ USŁUGĘ TRANSPORTOWĄ.";
            // 
            // gbContractor
            // 
            this.gbContractor.Controls.Add(this.btnContractor);
            this.gbContractor.Controls.Add(this.lblSelectedContractor);
            this.gbContractor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbContractor.Location = new System.Drawing.Point(3, 317);
            this.gbContractor.Name = "gbContractor";
            this.gbContractor.Size = new System.Drawing.Size(1470, 58);
            this.gbContractor.TabIndex = 8;
            this.gbContractor.TabStop = false;
            this.gbContractor.Text = "Kontrahent techniczny BaseLinker";
            // 
            // btnContractor
            // 
            this.btnContractor.BackgroundImage = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.kontrahent;
            this.btnContractor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnContractor.Location = new System.Drawing.Point(6, 19);
            this.btnContractor.Name = "btnContractor";
            this.btnContractor.Size = new System.Drawing.Size(32, 34);
            this.btnContractor.TabIndex = 1;
            this.btnContractor.UseVisualStyleBackColor = true;
            this.btnContractor.Click += new System.EventHandler(this.btnContractor_Click);
            // 
            // lblSelectedContractor
            // 
            this.lblSelectedContractor.AutoSize = true;
            this.lblSelectedContractor.Location = new System.Drawing.Point(44, 30);
            this.lblSelectedContractor.Name = "lblSelectedContractor";
            this.lblSelectedContractor.Size = new System.Drawing.Size(198, 13);
            this.lblSelectedContractor.TabIndex = 0;
            this.lblSelectedContractor.Text = "BRAK WYBRANEGO KONTRAHENTA!";
            // 
            // ucBaseLinkerAutoReservationDiagnostics
            // 
            this.ucBaseLinkerAutoReservationDiagnostics.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucBaseLinkerAutoReservationDiagnostics.Location = new System.Drawing.Point(3, 231);
            this.ucBaseLinkerAutoReservationDiagnostics.MinimumSize = new System.Drawing.Size(370, 86);
            this.ucBaseLinkerAutoReservationDiagnostics.Name = "ucBaseLinkerAutoReservationDiagnostics";
            this.ucBaseLinkerAutoReservationDiagnostics.Size = new System.Drawing.Size(1470, 86);
            this.ucBaseLinkerAutoReservationDiagnostics.TabIndex = 10;
            // 
            // ucBaseLinkerConfig
            // 
            this.ucBaseLinkerConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucBaseLinkerConfig.Location = new System.Drawing.Point(3, 3);
            this.ucBaseLinkerConfig.MinimumSize = new System.Drawing.Size(768, 200);
            this.ucBaseLinkerConfig.Name = "ucBaseLinkerConfig";
            this.ucBaseLinkerConfig.Size = new System.Drawing.Size(1470, 228);
            this.ucBaseLinkerConfig.TabIndex = 0;
            // 
            // tabMocks
            // 
            this.tabMocks.Controls.Add(this.ucMockControl1);
            this.tabMocks.Location = new System.Drawing.Point(4, 22);
            this.tabMocks.Name = "tabMocks";
            this.tabMocks.Padding = new System.Windows.Forms.Padding(3);
            this.tabMocks.Size = new System.Drawing.Size(1476, 785);
            this.tabMocks.TabIndex = 3;
            this.tabMocks.Text = "Mocks";
            this.tabMocks.UseVisualStyleBackColor = true;
            // 
            // ucMockControl1
            // 
            this.ucMockControl1.Location = new System.Drawing.Point(3, 6);
            this.ucMockControl1.Name = "ucMockControl1";
            this.ucMockControl1.Size = new System.Drawing.Size(777, 531);
            this.ucMockControl1.TabIndex = 0;
            // 
            // FrmBaseLinker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1484, 811);
            this.Controls.Add(this.tabcBaseLinkerModule);
            this.MinimumSize = new System.Drawing.Size(1160, 39);
            this.Name = "FrmBaseLinker";
            this.Text = "Moduł BaseLinker";
            this.Activated += new System.EventHandler(this.FrmBaseLinker_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseLinkerForm_FormClosed);
            this.Load += new System.EventHandler(this.BaseLinkerForm_Load);
            this.ctsBaseLinkerProducts.ResumeLayout(false);
            this.tabcBaseLinkerModule.ResumeLayout(false);
            this.tabpProductManagement.ResumeLayout(false);
            this.scdCategories.Panel1.ResumeLayout(false);
            this.scdCategories.Panel1.PerformLayout();
            this.scdCategories.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scdCategories)).EndInit();
            this.scdCategories.ResumeLayout(false);
            this.gbCategory.ResumeLayout(false);
            this.gbCategory.PerformLayout();
            this.scdArticles.Panel1.ResumeLayout(false);
            this.scdArticles.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scdArticles)).EndInit();
            this.scdArticles.ResumeLayout(false);
            this.gbArticlesAvaibleForBaseLinker.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.pnlActions.PerformLayout();
            this.tabpOrdersManagement.ResumeLayout(false);
            this.tabpBaseLinkerConfig.ResumeLayout(false);
            this.gbBaseLinkerDeliveryCostArticle.ResumeLayout(false);
            this.gbBaseLinkerDeliveryCostArticle.PerformLayout();
            this.gbContractor.ResumeLayout(false);
            this.gbContractor.PerformLayout();
            this.tabMocks.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
