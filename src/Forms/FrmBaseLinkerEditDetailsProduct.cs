/*
 * A Windows Forms dialog for viewing and editing one product linked to an article, with a general
 * tab and an images tab, each hosted by a user control. The constructor loads the article details
 * and fetches the product by id through ProductHelper. It then hands the product's image list to
 * the image manager, centres the window on the screen under the cursor and subscribes to two
 * static notifiers. Product notifications for the same id replace the cached product, and
 * main-image notifications are relayed from the tab that raised them to the other tab. Update
 * sends the edited product, stores the article mapping and broadcasts the result, while closing
 * unsubscribes and deletes temporary image files.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public class FrmBaseLinkerEditDetailsProduct : Form
    {
        public FrmBaseLinkerEditDetailsProduct(int art_id, string prod_id, Category category)
        {
            InitializeComponent();

            //inits/setters
            _art_id = art_id;
            _prod_id = prod_id;
            _category = category;


            //set uc
            ucProductDetailsTab.Load(_art_id, _category);

            ucImageManagerTab.Enabled = true;

            // If no product comes back, _product stays null; refresh then does nothing, and update
            // falls back to the id the form was opened with.
            _product = ProductHelper.GetProducts(new List<string> { _prod_id }).FirstOrDefault();

            CheckImagesInBaselinker();
            SetText();
            PrepareToShow();
            Subscribe();
        }

        public Category[] Categories
        {
            set
            {
                // Null values are ignored, and the property has no getter.
                if ( ucProductDetailsTab != null && value != null )
                {
                    ucProductDetailsTab.Categories = value.ToList();
                    ucProductDetailsTab.PrepareCategoryList();
                }
            }
        }

        public string ImageFileFilter { get { return "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif"; } }

        private PictureGalleryImageInformation MainImageInfo { get; set; }

        private int _art_id;
        private string _prod_id = "";
        private Category _category;
        private IProduct _product;
        /// <summary>
        /// Serves as both the window title and the caption of error message boxes.
        /// </summary>
        private static string STR_FORM_TITLE_EDIT_ARTICLE = "Podgląd/Edycja Artykułu";

        private void SetText()
        {
            Text = STR_FORM_TITLE_EDIT_ARTICLE;
            btnUpdate.Enabled = true;
        }

        private void Subscribe()
        {
            // The static events keep a reference to this form until UnSubscribe runs in
            // FormClosed.
            ProductUpdateNotifier.Product_Changed += new Product_ChangedEventHandler(Product_Changed);
            ProductMainImageInfoNotifier.MainImageInfo_Changed += new MainImageInfo_ChangedEventHandler(MainImageInfo_Changed);
        }

        private void UnSubscribe()
        {
            // Removing a fresh delegate works because delegates compare equal by target and
            // method.
            ProductUpdateNotifier.Product_Changed -= new Product_ChangedEventHandler(Product_Changed);
            ProductMainImageInfoNotifier.MainImageInfo_Changed -= new MainImageInfo_ChangedEventHandler(MainImageInfo_Changed);
        }

        private void CheckImagesInBaselinker()
        {
            var images = new List<string>();

            // With no product or no images, the control gets an empty array rather than null.
            if (_product != null && _product.Images.Count() > 0)
            {
                images.AddRange( _product.Images.ToList() );
            }

            ucImageManagerTab.BaseLinkerProductImages = images.ToArray();
        }

        public void PrepareToShow()
        {
            var currentScreen = Screen.FromPoint(Cursor.Position);

            StartPosition = FormStartPosition.Manual;
            // For example, a screen at Left 1920 with Width 1920 and a form 830 wide gives Left =
            // 1920 + 960 - 415 = 2465.
            Left          = currentScreen.Bounds.Left + ( currentScreen.Bounds.Width / 2 ) - ( Width / 2 );
            Top           = currentScreen.Bounds.Top + ( currentScreen.Bounds.Height / 2 ) - ( Height / 2 );
        }

        //events
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the cast below.
            if (sender.GetType() != typeof(TabControl))
            {
                return;
            }

            SuspendLayout();
            Cursor = Cursors.WaitCursor;
            // Images are re-read from _product on every visit to this tab, so a product replaced
            // by Product_Changed or RefreshProduct shows up here.
            if (((TabControl)sender).SelectedTab == tabControl.TabPages["tpImages"])
            {

                CheckImagesInBaselinker();      

                ucImageManagerTab.SetProduct(_product);
                ucImageManagerTab.RefreshMainImage();

            }
            ResumeLayout();
            Cursor = Cursors.Default;
        }

        private void BaseLinkerEditDetailsProductForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnSubscribe();
            ImageHelpers.DeleteTempFiles();
        }

        private void MainImageInfo_Changed(object sender, MainImageInfoEventArgs e)
        {
            if ( e.ImageInfo != null )
            {
                MainImageInfo = e.ImageInfo;
            }

            // Handling is suspended while the other tab takes the change, so any notification
            // raised meanwhile is not relayed back again.
            UnSubscribe();

            // A null ImageInfo relays the previously stored MainImageInfo; a sender that is
            // neither tab gets no relay.
            if ( sender.GetType() == ucImageManagerTab.GetType() )
            {
                ucProductDetailsTab.ChangeMainImage(MainImageInfo);
            }

            if ( sender.GetType() == ucProductDetailsTab.GetType() )
            {
                ucImageManagerTab.ChangeMainImage(MainImageInfo);
            }

            Subscribe();
        }

        private void Product_Changed(object sender, ProductChangedEventArgs e)
        {
            // Notifications without an id, or for another product, are ignored. Otherwise the
            // product is replaced, and the images tab shows it the next time it is selected.
            if (string.IsNullOrEmpty(e.Id) || e.Id != _prod_id)
            {
                return;
            }

            _product = e.Product;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshProduct();
        }

        private void RefreshProduct()
        {
            if (_product == null)
            {
                return;
            }

            SuspendLayout();

            // Re-fetched by the current product's id; if nothing is found, the old product and the
            // tab's contents stay as they were.
            var product = ProductHelper.GetProducts(new List<string> { _product.Id }).FirstOrDefault();
            if (product != null)
            {
                _product = product;

                ucProductDetailsTab.Load(_product);
                ucProductDetailsTab.Invalidate();
            }

            ResumeLayout();
        }

        /// <summary>
        /// Sends the product as edited on the general tab to BaseLinker, keeps its id and category in
        /// the article's mapping and tells the listeners.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var product = ucProductDetailsTab.GetEditedProduct();
            // Takes the loaded product's id, or the id the form was opened with when nothing was
            // loaded.
            product.Id = _product?.Id ?? _prod_id;
            var productId = ProductHelper.SendProduct(product, out string error);
            // A null id means sending failed, so nothing is stored or broadcast.
            if (productId == null)
            {
                MessageBox.Show(error, STR_FORM_TITLE_EDIT_ARTICLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            new ArticleBaseLinkerService().InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(_art_id, productId, product.CategoryId.ToString()), true);
            // Keeps the form's id in step with what was sent, so notifications for the returned id
            // pass the check in Product_Changed.
            _prod_id = productId;
            // Broadcasts the product as re-read from BaseLinker, or the sent product if the
            // re-read finds nothing.
            ProductUpdateNotifier.NotifyUpdate(this, ProductHelper.GetProducts(new List<string> { productId }).FirstOrDefault() ?? product);
        }
  
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs, with the action buttons grouped on the general tab, and wires the
        /// click, tab-change and form-closed handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbActions = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.ucProductDetailsTab = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerProductEditDetails();
            this.tpImages = new System.Windows.Forms.TabPage();
            this.ucImageManagerTab = new GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerImageManager();
            this.ctsAddImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddImageFromFileMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddImageAsUrlMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.gbActions.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpImages.SuspendLayout();
            this.ctsAddImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbActions
            // 
            this.gbActions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gbActions.Controls.Add(this.btnCancel);
            this.gbActions.Controls.Add(this.btnUpdate);
            this.gbActions.Controls.Add(this.btnRefresh);
            this.gbActions.Location = new System.Drawing.Point(415, 370);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(102, 49);
            this.gbActions.TabIndex = 23;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Akcje";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_cancel_black_24dp;
            this.btnCancel.Location = new System.Drawing.Point(67, 19);
            this.btnCancel.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnCancel.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(25, 25);
            this.btnCancel.TabIndex = 2;
            this.toolTips.SetToolTip(this.btnCancel, "Anuluj edycję i zamknij okno.");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Image = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_task_alt_black_24dp;
            this.btnUpdate.Location = new System.Drawing.Point(36, 19);
            this.btnUpdate.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnUpdate.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(25, 25);
            this.btnUpdate.TabIndex = 1;
            this.toolTips.SetToolTip(this.btnUpdate, "Zaktualizuj dane w BaseLinkerz-e ( Wyślij poprawione dane produktu).");
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = global::GALBEVIA.Integrations.BaseLinker.GUI.Properties.Resources.round_refresh_black_24dp;
            this.btnRefresh.Location = new System.Drawing.Point(6, 19);
            this.btnRefresh.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(25, 25);
            this.btnRefresh.TabIndex = 0;
            this.toolTips.SetToolTip(this.btnRefresh, "Przeładuj/Odśwież dane .");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpGeneral);
            this.tabControl.Controls.Add(this.tpImages);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(814, 541);
            this.tabControl.TabIndex = 24;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.gbActions);
            this.tpGeneral.Controls.Add(this.ucProductDetailsTab);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(806, 515);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Ogólne";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // ucProductDetailsTab
            // 
            this.ucProductDetailsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProductDetailsTab.Location = new System.Drawing.Point(3, 3);
            this.ucProductDetailsTab.MainImageInfo = null;
            this.ucProductDetailsTab.MinimumSize = new System.Drawing.Size(800, 520);
            this.ucProductDetailsTab.Name = "ucProductDetailsTab";
            this.ucProductDetailsTab.Size = new System.Drawing.Size(800, 520);
            this.ucProductDetailsTab.TabIndex = 0;
            this.ucProductDetailsTab.ViewMode = GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode.Default;
            // 
            // tpImages
            // 
            this.tpImages.Controls.Add(this.ucImageManagerTab);
            this.tpImages.Location = new System.Drawing.Point(4, 22);
            this.tpImages.Name = "tpImages";
            this.tpImages.Padding = new System.Windows.Forms.Padding(3);
            this.tpImages.Size = new System.Drawing.Size(806, 515);
            this.tpImages.TabIndex = 1;
            this.tpImages.Text = "Obrazy";
            this.tpImages.UseVisualStyleBackColor = true;
            // 
            // ucImageManagerTab
            // 
            this.ucImageManagerTab.BaseLinkerProductImages = null;
            this.ucImageManagerTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImageManagerTab.ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
            this.ucImageManagerTab.LocalSourceImages = null;
            this.ucImageManagerTab.Location = new System.Drawing.Point(3, 3);
            this.ucImageManagerTab.MainImageInfo = null;
            this.ucImageManagerTab.Name = "ucImageManagerTab";
            this.ucImageManagerTab.Size = new System.Drawing.Size(800, 509);
            this.ucImageManagerTab.TabIndex = 0;
            // 
            // ctsAddImage
            // 
            this.ctsAddImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddImageFromFileMenuStripItem,
            this.AddImageAsUrlMenuStripItem});
            this.ctsAddImage.Name = "ctsAddImage";
            this.ctsAddImage.Size = new System.Drawing.Size(187, 48);
            // 
            // AddImageFromFileMenuStripItem
            // 
            this.AddImageFromFileMenuStripItem.Name = "AddImageFromFileMenuStripItem";
            this.AddImageFromFileMenuStripItem.Size = new System.Drawing.Size(186, 22);
            this.AddImageFromFileMenuStripItem.Text = "Dodaj z dysku";
            // 
            // AddImageAsUrlMenuStripItem
            // 
            this.AddImageAsUrlMenuStripItem.Name = "AddImageAsUrlMenuStripItem";
            this.AddImageAsUrlMenuStripItem.Size = new System.Drawing.Size(186, 22);
            this.AddImageAsUrlMenuStripItem.Text = "Dodaj obraz jako URL";
            // 
            // FrmBaseLinkerEditDetailsProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 541);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(830, 580);
            this.Name = "FrmBaseLinkerEditDetailsProduct";
            this.Text = "FrmBaseLinkerEditDetailsProduct";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseLinkerEditDetailsProductForm_FormClosed);
            this.gbActions.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpImages.ResumeLayout(false);
            this.ctsAddImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the tooltip and context menu components, which are released in Dispose.
        /// </summary>
        private IContainer components;
        private GALBEVIA.Integrations.BaseLinker.GUI.Controls.UcBaseLinkerProductEditDetails ucProductDetailsTab;
        private GroupBox gbActions;
        private Button btnCancel;
        private Button btnUpdate;
        private Button btnRefresh;
        private TabControl tabControl;
        private TabPage tpGeneral;
        private TabPage tpImages;
        private ContextMenuStrip ctsAddImage;
        private ToolStripMenuItem AddImageFromFileMenuStripItem;
        private ToolStripMenuItem AddImageAsUrlMenuStripItem;
        private Controls.UcBaseLinkerImageManager ucImageManagerTab;
        private ToolTip toolTips;
    }
}
