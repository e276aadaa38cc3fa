/*
 * Shows one product's editable details (name, EAN, SKU, manufacturer, description, quantity,
 * prices, weight, VAT rate, category, main image) and lets the user change the category, preview
 * the image and configure per-article stock rules. Both Load overloads end in
 * FillBaseLinkerProductEditDetails, which copies the product into the controls and keeps it in
 * _article, and then in CheckViewMode. ViewMode must be set before Load, because CheckViewMode
 * reads it only there. Categories must be set before PrepareCategoryList. Stock figures come from
 * StocksBaseLinkerService through GetActualStock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using GALBEVIA.Common.Controls;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.Exceptions;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.Helpers;
using GALBEVIA.Integrations.BaseLinker.Services;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerProductEditDetails : UserControl
    {
        /// <summary>
        /// Product currently shown. It stays null until Load receives a non-null product, and
        /// btnChangeCategory_Click writes the chosen category into it.
        /// </summary>
        private IProduct _article = null;
        /// <summary>
        /// Backing field of MainImageInfo. It is written through the property, except when it is
        /// read, so that listeners are notified.
        /// </summary>
        private PictureGalleryImageInformation _mainImageInfo = null;
        private List<Category> _categories = null;

        private GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode _viewMode;

        /// <summary>
        /// PrepareCategoryList replaces this with the BaseLinker article found by the shown SKU,
        /// and that article's CategoryId picks the combo selection.
        /// </summary>
        ArticleBaseLinkerBase article = new ArticleBaseLinker();

        /// <summary>
        /// Rebuilt by each PrepareTaxRatesAndFillCombo call. It is the same list object bound to
        /// cbTaxRate, so items taken from it are the combo's own items.
        /// </summary>
        private List<TaxRate> _taxRates { get; set; }

        /// <summary>
        /// Null while no article is loaded.
        /// </summary>
        private List<Feature> _features { get { return (_article != null) ? _article.Features : null; } }

        #region Properties

        public IProduct Article
        {
            get
            {
                return _article;
            }
        }

        /// <summary>
        /// Needs a loaded article, because _article is dereferenced directly.
        /// </summary>
        public String[] ArticleImages
        {
            get
            {
                return _article.Images;
            }
        }
        public PictureGalleryImageInformation MainImageInfo
        {
            get
            {
                return _mainImageInfo;
            }
            // The value is always stored, but listeners are told only of a non-null value that
            // IsEmpty reports as non-empty.
            set
            {
                _mainImageInfo = value;

                if (_mainImageInfo != null && !_mainImageInfo.IsEmpty())
                {
                    ProductMainImageInfoNotifier.NotifyUpdate(this, _mainImageInfo);
                }

            }
        }

        /// <summary>
        /// Write-only. PrepareCategoryList reads the list.
        /// </summary>
        public List<Category> Categories
        {
            set { _categories = value; }
        }

        public GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; }
        }
        #endregion
        #region PublicMethods

        /// <summary>
        /// Passing null to the fill method only builds the VAT combo with the "Stawka VAT"
        /// placeholder selected. The other fields keep their designer text.
        /// </summary>
        public UcBaseLinkerProductEditDetails()
        {
            InitializeComponent();
            FillBaseLinkerProductEditDetails(null);
            _viewMode = GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode.Default;
            this.MainImageInfo = new PictureGalleryImageInformation();
        }

        public void Load(IProduct article)
        {
            FillBaseLinkerProductEditDetails(article);
            CheckViewMode();
        }

        /// <summary>
        /// Builds the product from the database by article id. Its price comes from the contractor
        /// held by FrmBaseLinker.Contractor, and its quantity from the calculated BaseLinker stock.
        /// </summary>
        public void Load(int article_id, Category category)
        {
            ProductService productService = new ProductService();

            Common.Entities.Product product = productService.GetProductFromDB(article_id);

            // pobranie i ustawienie cen
            ContractorPriceService cps = new ContractorPriceService();
            SelroTro.ObiektyDanych.CLKontrahent contractor = BaseLinker.GUI.Forms.FrmBaseLinker.Contractor;
            Common.Entities.SelroTro.ContractorPriceInfo contractorPriceInfo = new Common.Entities.SelroTro.ContractorPriceInfo(contractor.Kontr_id, contractor.Filia_id, contractor.Wyliczanie_ujemnego_rabatu[0], contractor.Nr_waluty);

            decimal price = cps.GetPrices(product, contractorPriceInfo);

            product.SetPrices(price);

            StocksBaseLinkerService stocksBaseLinkerService = new StocksBaseLinkerService();
            int actualStock;
            // A stock string that is not an integer, such as a non-numeric result, leaves
            // actualStock at 0, so the quantity shows 0.
            int.TryParse(stocksBaseLinkerService.CalculateArticleStock(article_id.ToString()), out actualStock);
            product.Quantity = actualStock;

            FillBaseLinkerProductEditDetails(product);

            // Only an exactly empty SKU is replaced by the product's PrefixIndex. A null SKU stays
            // null. tbSKU is updated by hand because the fill has already run.
            if (_article.SKU == String.Empty)
            {
                _article.SKU = product.PrefixIndex;

                tbSKU.Text = _article.SKU;
            }

            CheckViewMode();
        }

        /// <summary>
        /// Only hides or disables controls and never re-enables them. A later Load in Default mode
        /// therefore does not restore what an earlier mode turned off.
        /// </summary>
        private void CheckViewMode()
        {
            if (_viewMode != GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode.Default)
            {
                gbFeatures.Enabled = false;
                gbFeatures.Visible = false;
            }

            if (_viewMode == GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode.EditArticle)
            {
                gbCategory.Enabled = false;
            }

            // With the stock label and config button hidden, tbQuantity is widened to 92, the
            // width of the price boxes.
            if (_viewMode == GALBEVIA.Integrations.BaseLinker.GUI.Enum.ViewMode.EditProduct)
            {
                lblActualQuantityEdit.Visible = false;
                lblActualQuantity.Visible = false;
                btnConfigStocks.Visible = btnConfigStocks.Enabled = false;
                tbQuantity.Width = 92;
            }
        }

        #endregion
        #region PrivateMethods

        /// <summary>
        /// A null article only rebuilds the VAT combo and keeps _article and the fields unchanged.
        /// Otherwise every field, the stock labels, the VAT selection and the main image are
        /// overwritten from the new article.
        /// </summary>
        private void FillBaseLinkerProductEditDetails(IProduct article)
        {
            if (article == null)
            {
                PrepareTaxRatesAndFillCombo();

                return;
            }

            _article = article;

            if (this.MainImageInfo == null)
            {
                this.MainImageInfo = new PictureGalleryImageInformation();
            }

            tbName.Text = _article.Name;
            tbEAN.Text = _article.EAN;
            tbSKU.Text = _article.SKU;
            tbManName.Text = _article.ManufacturerName;
            rtbDescription.Text = _article.Description;

            tbQuantity.Text = _article.Quantity.ToString();
            // Only Product exposes an ArticleId, so only it gets the warehouse sum and tooltip.
            // Other implementations get an empty label.
            if (_article is Product)
            {
                string articleId = ((Product)_article).ArticleId.ToString();
                string calculatedStock, tooltipText;
                lblActualQuantityEdit.Text = GetActualStock(articleId, out calculatedStock, out tooltipText);
                toolTip.SetToolTip(lblActualQuantityEdit, tooltipText);
            }
            else
            {
                lblActualQuantityEdit.Text = String.Empty;
            }
            
            // The "0.00" format uses the current culture. For example, 12.5 becomes "12.50", or
            // "12,50" under a comma-decimal culture.
            tbPriceBrutto.Text = _article.PriceBrutto.ToString("0.00");
            tbPriceNetto.Text = _article.PriceNetto.ToString("0.00");
            tbWeight.Text = _article.Weight.ToString();

            // Rebuilt before the lookup so that the selected item is an object from the list now
            // bound to the combo.
            PrepareTaxRatesAndFillCombo();
            // The first entry in _taxRates whose Value equals the article's rate is selected, and
            // none when no entry has it. _taxRates also holds the "Stawka VAT" placeholder
            // with value -1, so an article rate of -1 selects that placeholder.
            cbTaxRate.SelectedItem = _taxRates.Where(x => x.Value == _article.TaxRate).FirstOrDefault();

            if (_article.Images != null && _article.Images.Count() > 0)
            {
                ImageStringType type = ImageHelpers.GetImageStringType(_article.Images[0]);
                // Only an http(s) or LocalFile first image is loaded. For other types the placeholder
                // is shown, as with no images.
                if (type == ImageStringType.HttpUrl || type == ImageStringType.HttpsUrl || type == ImageStringType.LocalFile)
                {
                    // OriginalPath and Name keep the source string. TempPath is the local copy
                    // made by UrlToTempImageFile, and an empty TempPath shows the placeholder
                    // instead.
                    MainImageInfo.OriginalPath = _article.Images[0];
                    MainImageInfo.TempPath = ImageHelpers.UrlToTempImageFile(_article.Images[0], "", "Origin");
                    MainImageInfo.Name = _article.Images[0];

                    if (String.IsNullOrEmpty(MainImageInfo.TempPath))
                    {
                        Helpers_GUI.ReplaceImage(pbMainImage, Properties.Resources.round_no_photography_white_48dp);
                    }
                    else
                    {
                        Helpers_GUI.ReplaceImage(pbMainImage, Image.FromFile(MainImageInfo.TempPath));
                    }
                }
                else
                {
                    MainImageInfo = new PictureGalleryImageInformation();
                    Helpers_GUI.ReplaceImage(pbMainImage, Properties.Resources.round_no_photography_white_48dp);
                }
            }
            else
            {
                // No earlier article's image stays behind for the preview.
                MainImageInfo = new PictureGalleryImageInformation();
                Helpers_GUI.ReplaceImage(pbMainImage, Properties.Resources.round_no_photography_white_48dp);
            }

            Refresh();
        }

        /// <summary>
        /// Zmiana głównego zdjęcia artykułu na podstawie wybranego zdjęcia.
        /// </summary>
        internal void ChangeMainImage(PictureGalleryImageInformation mainImageInfo)
        {
            // Assigning through the property fires the update notice. mainImageInfo must not be
            // null, because its TempPath is read next.
            MainImageInfo = mainImageInfo;
            
            if (String.IsNullOrEmpty(this.MainImageInfo.TempPath))
            {
                // A local file may have no temp copy, so its OriginalPath is used as the path to
                // read.
                this.MainImageInfo.TempPath = this.MainImageInfo.OriginalPath;
            }

            // The picture is read from the local TempPath, as OriginalPath may be a web address.
            Helpers_GUI.ReplaceImage(pbMainImage, Image.FromFile(this.MainImageInfo.TempPath));
            Invalidate();
        }


        /// <summary>
        /// Wypełnienie kontrolki ComboBox dostępnymi stawkami VAT (malejąco) oraz dodanie na pierwszej pozycji
        /// wartości 'Stawka VAT'.
        /// </summary>
        private void PrepareTaxRatesAndFillCombo()
        {
            // Pairs the VAT labels with their values by the shared integer key and skips the "zw"
            // entry. A label whose key is missing from the value dictionary makes the indexer
            // throw.
            List<TaxRate> taxRatesList = new List<TaxRate>();

            Dictionary<int, String> oznaczenia_tmp = SelroTro.ObiektyDanych.StawkiVat.ZwrocOznaczeniaVat();
            Dictionary<int, decimal> wartosc_tmp = SelroTro.ObiektyDanych.StawkiVat.ZwrocWartoscVat();

            foreach (KeyValuePair<int, String> oznaczenie in oznaczenia_tmp)
            {
                if (oznaczenie.Value == "zw") continue;

                // Decimal.ToInt32 truncates toward zero, so a rate of 8.5 would become 8.
                taxRatesList.Add(new TaxRate(
                                                oznaczenie.Value,
                                                Decimal.ToInt32(wartosc_tmp[oznaczenie.Key])
                                            )
                                );
            }

            // Descending order, e.g. 23, 8, 5, 0. Because both variables refer to one list, the
            // insert below also puts the placeholder at the head of _taxRates, giving "Stawka
            // VAT", 23, 8, 5, 0.
            _taxRates = taxRatesList = taxRatesList.OrderByDescending(v => v.Value).ToList();

            cbTaxRate.SelectedItem = null;

            TaxRate rate = new TaxRate("Stawka VAT", -1);

            cbTaxRate.SelectedText = rate.Name;

            // Dodać na pierwszą pozycję w combo box na początek
            taxRatesList.Insert(0, rate);

            // DisplayMember and ValueMember are set before DataSource so that binding uses them at
            // once. Index 0 then selects the placeholder.
            cbTaxRate.DisplayMember = "Name";
            cbTaxRate.ValueMember = "Value";
            cbTaxRate.DataSource = taxRatesList;
            cbTaxRate.SelectedIndex = 0;
        }

        /// <summary>
        /// Metoda wypełnia kontrolkę ComboBox listą kategorii i zaznacza kategorię edytowanego artykułu.
        /// </summary>
        public void PrepareCategoryList()
        {
            #region Wypełnianie listy kategorii
            // Items are replaced only when a category list was supplied. Otherwise the previous
            // items stay.
            if (_categories != null)
            {
                cbCategory.Items.Clear();

                foreach (Category c in _categories)
                {
                    cbCategory.Items.Add(c);
                }
            }
            #endregion

            #region Ustawianie indeksu zaczytanej kategorii
            // The article is looked up in BaseLinker by its SKU. Its CategoryId string is compared
            // with each category_id as text, so category_id 15 matches "15". SingleOrDefault
            // throws if two categories share an id.
            if (_article != null)
            {
                ArticleBaseLinkerService service = new ArticleBaseLinkerService();

                article = service.GetSingleArticleBySKU_BaseLinkerCommand(_article.SKU);

                Category category_tmp = _categories.Where(c => c.category_id.ToString() == article.CategoryId).SingleOrDefault();

                if (category_tmp != null)
                {
                    // IndexOf works because category_tmp is one of the same objects added to Items
                    // above.
                    cbCategory.SelectedIndex = cbCategory.Items.IndexOf(category_tmp);

                    return;
                }

                // When no category matches, the first item in the list is selected, if there is one.
                if (cbCategory.Items.Count > 0)
                    cbCategory.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// Only changes _article.CategoryId in memory. Nothing is sent or saved here, and an
        /// unchanged or missing selection leaves the article untouched.
        /// </summary>
        private void btnChangeCategory_Click(object sender, EventArgs e)
        {
            if (cbCategory.SelectedItem == null)
                return;

            Category selectedCategory = (Category)cbCategory.SelectedItem;

            if (_article.CategoryId != selectedCategory.category_id)
            {
                _article.CategoryId = selectedCategory.category_id;
            }
        }

        /// <summary>
        /// Opens a modal preview of the local temp copy. The form is disposed when the dialog
        /// closes.
        /// </summary>
        private void pbImage_DoubleClick(object sender, EventArgs e)
        {
            if (this.MainImageInfo == null || String.IsNullOrEmpty(this.MainImageInfo.TempPath))
                return;

            using (FrmPicturePreview frmPicturePreview = new FrmPicturePreview())
            {
                frmPicturePreview.PictureBox.Image = Image.FromFile(this.MainImageInfo.TempPath);
                frmPicturePreview.AdjustLocation();
                frmPicturePreview.ShowDialog();
            }
        }

        private void btnConfigStocks_Click(object sender, EventArgs e)
        {
            // Stock rules can be configured only for an ERP article, so Article is cast to Product.
            if (Article is Common.Entities.Product)
            {
                // SKU is passed as "" when it is null. Only a dialog result of OK refreshes the
                // figures: the label gets the warehouse sum and tbQuantity gets the service's
                // calculated stock.
                using (FrmConfigStocks2 frm = new FrmConfigStocks2(GALBEVIA.Integrations.BaseLinker.GUI.Enum.StocksConfigurationMode.Article, ((Common.Entities.Product)Article).ArticleId, Article.SKU??""))
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string calculatedStock, tooltipText;
                    lblActualQuantityEdit.Text = GetActualStock(((Common.Entities.Product)Article).ArticleId.ToString(), out calculatedStock, out tooltipText);
                    tbQuantity.Text = calculatedStock;
                    toolTip.SetToolTip(lblActualQuantityEdit, tooltipText);
                }
            }
        }

        /// <summary>
        /// Returns the sum of ActualStockQuantity over the warehouses, e.g. 3 and 4 give "7". It
        /// returns "Nieznany" when the service reports no warehouse list. calculatedStock is the
        /// service's own result and need not equal that sum.
        /// </summary>
        private string GetActualStock(string articleId, out string calculatedStock, out string tooltipText)
        {
            var stocksBaseLinkerService = new StocksBaseLinkerService();

            List<Common.Entities.Warehouse> warehousesWithStock;

            calculatedStock = stocksBaseLinkerService.CalculateArticleStock(articleId, out warehousesWithStock);

            tooltipText = GetArticleWarehouseInfo(warehousesWithStock);

            if (warehousesWithStock != null)
            {
                return warehousesWithStock.Sum(wh => wh.ActualStockQuantity).ToString();
            }

            return "Nieznany";
        }

        /// <summary>
        /// Builds the tooltip text: a heading and blank line, then one line per warehouse, then a
        /// blank line and a "Suma" total. With a null list it explains instead that the
        /// per-warehouse figures are unknown.
        /// </summary>
        private string GetArticleWarehouseInfo(List<Common.Entities.Warehouse> whsWithStocks)
        {
            var stb = new StringBuilder();
            stb.AppendLine("Rzeczywista Suma stanów z magazynów.")
               .AppendLine();

            if (whsWithStocks == null)
            {
                stb.AppendLine("Nieznana - Gdy ustawienie globalnej konfiguracji stanów magazynowych jest ustawione na sztywno. \nWartości stanów poszczególnych magazynów pozostaną nieznane.");
                return stb.ToString();
            }

            foreach (var wh in whsWithStocks)
            {
                // The quantity is left-aligned in 7 characters and the store name in 20. For
                // example, 12 in store Main gives "12     :" followed by a tab and the padded
                // name.
                stb.AppendFormat("{0,-7}:\t{1,-20}{2}", wh.ActualStockQuantity, wh.StoreName, Environment.NewLine);
            }

            stb.AppendLine();
            stb.AppendFormat("{0,-7}:\t{1,-20}{2}", whsWithStocks.Sum(wh => wh.ActualStockQuantity), "Suma", Environment.NewLine);

            return stb.ToString();
        }
        #endregion
    }
}
