/*
 * Shows, in two tabs, a field-by-field comparison between an order's delivery and sale-document
 * address and the same fields built from a contractor, and colours rows red where they differ.
 * LoadData is the single entry point. It records whether the contractor is the technical one from
 * ConfigCommon, builds the contractor view models, binds each grid to a GridComparedCollection
 * made by reflecting over DisplayName-tagged properties, selects a tab and then colours the bound
 * rows. Binding must come before colouring, because the colouring reads each row's bound
 * GridComparer. For the technical contractor the contractor columns are hidden and ordinary rows
 * are left uncoloured.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using SelroTro.MotoCls.Models.Contractor;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerAddressComparator : UserControl
    {
        #region Properties

        private OrderDeliveryDataViewModel _delivery { get; set; }
        private OrderSaleDocumentDataViewModel _document { get; set; }
        private ContractorDeliveryDataViewModel _contractorDelivery { get; set; }
        private ContractorSaleDocumentDataViewModel _contractorSaleDocument { get; set; }
        private InitTabPage _tabPage { get; set; }
        /// <summary>
        /// Read by CompareInGrid, so LoadData must assign it before CompareData runs.
        /// </summary>
        private bool _isTechnicalContractor { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Starts with empty view models so the fields are non-null before LoadData. Hides the
        /// columns bound to ComparingFieldName, which holds the raw property name used as the
        /// comparison key; the display-name column is shown in its place.
        /// </summary>
        public UcBaseLinkerAddressComparator()
        {
            InitializeComponent();
            _delivery = new OrderDeliveryDataViewModel();
            _document = new OrderSaleDocumentDataViewModel();
            _contractorDelivery = new ContractorDeliveryDataViewModel();
            _contractorSaleDocument = new ContractorSaleDocumentDataViewModel();
            colDeliveryFIeldName.Visible = false;
            colSaleAddressFieldName.Visible = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A null contractor throws, since its Id is read first. Each call replaces the view models
        /// and rebinds both grids with fresh BindingSources, so it can be called again for another
        /// order.
        /// </summary>
        public void LoadData(Contractor contractor, OrderDeliveryDataViewModel delivery,
            OrderSaleDocumentDataViewModel document, bool isInvoice, InitTabPage tabPage = InitTabPage.Default)
        {
            // Sprawdzenie czy jest to kontrahent techniczny
            _isTechnicalContractor = contractor.Id == ConfigCommon.ContractorId;

            // Hides the contractor value columns for the technical contractor; CompareInGrid also
            // skips colouring ordinary rows in that case.
            colContractorDeliveryAddress.Visible = !_isTechnicalContractor;
            colContractorSaleAddress.Visible = !_isTechnicalContractor;
            // Ustawienie aktywnej zakładki wg tabPage
            _tabPage = tabPage;
            // Utworzenie modeli danych dostawy oraz dokumentu kontrahenta
            _contractorDelivery = new ContractorDeliveryDataViewModel(contractor);
            _contractorSaleDocument = new ContractorSaleDocumentDataViewModel(contractor, isInvoice);
            // Ustawienie modeli dokumentu i dostawy na danymi pobranymi z BaseLinker
            _delivery = delivery;
            _document = document;
            // Bindowanie danych do grida dostawy i dokumentów sprzedaży
            BindDeliveryGrid();
            // Both grids are bound before CompareData, because CompareInGrid casts each row's
            // DataBoundItem to GridComparer.
            BindSaleDocumentGrid();
            // Ustawienie aktywnej zakładki
            SetActiveTab(_tabPage);
            // Porównanie danych
            CompareData();
        }

        /// <summary>
        /// Colours both tabs; each grid ends up disabled with nothing selected.
        /// </summary>
        private void CompareData()
        {
            // porównanie danych pomiędzy zamówieniem a danymi kontrahenta
            CompareInGrid(dgvDeliveryCompare);
            CompareInGrid(dgvSaleDocumentCompare);
        }

        /// <summary>
        /// Porównanie wartości w gridzie, jeśli nie jest to kontrahent techniczny.
        /// Pozmieniać kolory wartości które się nie zgadzają
        /// </summary>
        private void CompareInGrid(DataGridView grid)
        {
            // Every row is expected to be bound to a GridComparer; the cast fails for any other
            // item.
            foreach (DataGridViewRow row in grid.Rows)
            {
                GridComparer comparer = (GridComparer)row.DataBoundItem;
                
                // Matching is by property-name string, so a CountryCode or Country property in
                // either the delivery or the sale-document model gets this country rule instead of
                // the plain text comparison.
                if (comparer.ComparingFieldName == nameof(OrderSaleDocumentDataViewModel.CountryCode) || 
                    comparer.ComparingFieldName == nameof(OrderSaleDocumentDataViewModel.Country))
                {
                    // For the technical contractor, an empty contractor country leaves the row
                    // uncoloured. When a value is present, the country rule still applies even
                    // though the column is hidden.
                    if (string.IsNullOrEmpty(comparer.ContractorFieldValue) && _isTechnicalContractor)
                    {
                        continue;
                    }
                    if (comparer.ComparingFieldName == nameof(OrderSaleDocumentDataViewModel.CountryCode))
                    {
                        // Black only when both sides are PL or POL after trimming and
                        // upper-casing. Any other order code is red even if the two sides are
                        // equal: order "de" with contractor "DE" gives red, while order " pl" with
                        // contractor "POL" gives black. A null order value counts as not PL.
                        if (comparer.OrderFieldValue?.Trim().ToUpper() == "PL" || comparer.OrderFieldValue?.Trim().ToUpper() == "POL")
                        {
                            if (comparer.ContractorFieldValue?.Trim().ToUpper() == "PL" || comparer.ContractorFieldValue?.Trim().ToUpper() == "POL")
                            {
                                row.DefaultCellStyle.ForeColor = Color.Black;    
                            }
                            else
                            {
                                row.DefaultCellStyle.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;    
                        }

                        grid.ClearSelection();
                        grid.Enabled = false;
                        continue;
                    }

                    if (comparer.ComparingFieldName == nameof(OrderSaleDocumentDataViewModel.Country))
                    {
                        // Same rule for the country name: black only when both sides are POLSKA or
                        // POLAND, ignoring case and surrounding spaces, otherwise red.
                        if (comparer.OrderFieldValue?.Trim().ToUpper() == "POLSKA" || comparer.OrderFieldValue?.Trim().ToUpper() == "POLAND")
                        {
                            if (comparer.ContractorFieldValue?.Trim().ToUpper() == "POLSKA" || comparer.ContractorFieldValue?.Trim().ToUpper() == "POLAND")
                            {
                                row.DefaultCellStyle.ForeColor = Color.Black;
                            }
                            else
                            {
                                row.DefaultCellStyle.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                        }

                        grid.ClearSelection();
                        grid.Enabled = false;
                        continue;
                    }
                }

                // Every other field uses a plain comparison that is trimmed and case-insensitive,
                // so " Kraków " and "kraków" match and stay black. When either value is null, or
                // the contractor is technical, the row keeps its default colour.
                var orderValue = comparer.OrderFieldValue;
                var contractorValue = comparer.ContractorFieldValue;

                if (orderValue != null && contractorValue != null && !_isTechnicalContractor)
                {
                    if (orderValue.Trim().ToLowerInvariant() != contractorValue.Trim().ToLowerInvariant())
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            }

            // Leaves the grid as a view with no highlighted cell; a disabled grid takes no user
            // input.
            grid.ClearSelection();
            grid.Enabled = false;
        }

        /// <summary>
        /// Wyświetlenie lub ukrycie zakładki
        /// </summary>
        public void ShowTab(bool show,InitTabPage tabPage)
        {
            // Only Delivery and SaleDocument add or remove a page; Default and PickUpPoint do
            // nothing. Each check against TabPages keeps a page from being added twice or removed
            // when absent. TabPages.Add appends, so a re-added page moves to the end of the tab
            // strip.
            switch (tabPage)
            {
                case InitTabPage.Default:
                case InitTabPage.PickUpPoint:
                    break;
                case InitTabPage.Delivery:
                if (tabcAddressComparator.TabPages.Contains(tabpDeliveryCompare) && !show)
                    {
                        tabcAddressComparator.TabPages.Remove(tabpDeliveryCompare);
                    }
            if (!tabcAddressComparator.TabPages.Contains(tabpDeliveryCompare) && show)
                    {
                        tabcAddressComparator.TabPages.Add(tabpDeliveryCompare);
                    }
                    break;
                case InitTabPage.SaleDocument:
                if (tabcAddressComparator.TabPages.Contains(tabpSaleDocumentCompare) && !show)
                    {
                        tabcAddressComparator.TabPages.Remove(tabpSaleDocumentCompare);
                    }
            if (!tabcAddressComparator.TabPages.Contains(tabpSaleDocumentCompare) && show)
                    {
                        tabcAddressComparator.TabPages.Add(tabpSaleDocumentCompare);
                    }
                    break;
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Default and PickUpPoint open the delivery tab, like Delivery; only SaleDocument selects
        /// the sale-document tab.
        /// </summary>
        private void SetActiveTab(InitTabPage tabPage)
        {
            switch (tabPage)
            {
                case InitTabPage.Default:
                case InitTabPage.Delivery:
                case InitTabPage.PickUpPoint:
                    tabcAddressComparator.SelectedTab = tabpDeliveryCompare;
                    break;
                case InitTabPage.SaleDocument:
                    tabcAddressComparator.SelectedTab = tabpSaleDocumentCompare;
                    break;
            }
        }

        /// <summary>
        /// Bindowanie danych dostawy do grida
        /// </summary>
        private void BindDeliveryGrid()
        {
            // The constructor overload chosen by the arguments' static types decides which base
            // type's properties become rows.
            var collection = new GridComparedCollection(_delivery, _contractorDelivery);
            BindingSource source = new BindingSource();
            source.DataSource = collection;
            dgvDeliveryCompare.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvDeliveryCompare.AutoGenerateColumns = false;
            dgvDeliveryCompare.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            dgvDeliveryCompare.DataSource = source;
        }

        /// <summary>
        /// Bindowanie danych dokumentu sprzedaży do grida
        /// </summary>
        private void BindSaleDocumentGrid()
        {
            // Same binding as the delivery grid, built from the sale-document models.
            var collection = new GridComparedCollection(_document, _contractorSaleDocument);
            BindingSource source = new BindingSource();
            source.DataSource = collection;
            dgvSaleDocumentCompare.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvSaleDocumentCompare.AutoGenerateColumns = false;
            dgvSaleDocumentCompare.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            dgvSaleDocumentCompare.DataSource = source;
        }

        #endregion

        #region Classes

        /// <summary>
        /// Kolekcja elementów grida
        /// </summary>
        internal class GridComparedCollection : List<GridComparer>
        {
            #region Constructor

            public GridComparedCollection(SaleDocumentDataViewModel orderFields, SaleDocumentDataViewModel contractorFields)
            {
                CreateCollection(orderFields, contractorFields, typeof(SaleDocumentDataViewModel));
            }

            public GridComparedCollection(DeliveryDataViewModel orderFields, DeliveryDataViewModel contractorFields)
            {
                CreateCollection(orderFields, contractorFields, typeof(DeliveryDataViewModel));
            }

            #endregion

            #region Private methods

            /// <summary>
            /// When either side is null the collection stays empty and the grid shows no rows.
            /// Properties come from compareType rather than the objects' runtime types, so
            /// properties that exist only in derived models are not listed.
            /// </summary>
            private void CreateCollection(object orderFields, object contractorFields, Type compareType)
            {
                if (orderFields == null || contractorFields == null)
                {
                    return;
                }
                foreach (var property in compareType.GetProperties())
                {
                    // Only an attribute whose type is exactly DisplayNameAttribute counts;
                    // subclasses of it are ignored, and an untagged property gives no row.
                    var attribute = property.GetCustomAttributes(false).Where(x => x.GetType() == typeof(DisplayNameAttribute)).FirstOrDefault() as DisplayNameAttribute;
                    if (attribute != null)
                    {
                        var fieldName = property.Name;
                        // Strips the eight characters of the "Dostawa:" prefix, so "Dostawa:
                        // Miasto" becomes " Miasto" and keeps the space that followed the colon.
                        var displayName = attribute.DisplayName.StartsWith("Dostawa:") ? attribute.DisplayName.Remove(0, 8) : attribute.DisplayName;

                        var orderValue = orderFields != null ? GetPropertyValue<string>(orderFields, fieldName) : null;
                        var contractorValue = contractorFields != null ? GetPropertyValue<string>(contractorFields, fieldName) : null;

                        Add(new GridComparer(fieldName, displayName, orderValue, contractorValue));
                    }
                }
            }

            #endregion
            #region Public methods

            /// <summary>
            /// Looks the property up by name on the object's runtime type. The cast to T throws for
            /// a non-null value of another type, and a missing property gives a null PropertyInfo
            /// and so an exception.
            /// </summary>
            public static T GetPropertyValue<T>(object obj, string propName)
            {
                return (T)obj.GetType().GetProperty(propName).GetValue(obj, null);
            }

            #endregion
        }

        /// <summary>
        /// Obiekt reprezentujący element grida
        /// </summary>
        internal class GridComparer
        {
            #region Properties

            /// <summary>
            /// ComparingFieldName is the property name used as the comparison key; DisplayName is
            /// the label shown in the grid.
            /// </summary>
            public string ComparingFieldName { get; set; }
            public string DisplayName { get; set; }
            public string OrderFieldValue { get; set; }
            public string ContractorFieldValue { get; set; }

            #endregion

            #region Constructor

            public GridComparer(string fieldName, string displayName, string orderValue, string contractorValue)
            {
                ComparingFieldName = fieldName;
                DisplayName = displayName;
                OrderFieldValue = orderValue;
                ContractorFieldValue = contractorValue;
            }

            #endregion
        }

        #endregion

    }
}
