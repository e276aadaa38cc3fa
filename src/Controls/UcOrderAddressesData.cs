/*
 * Shows three address models (delivery, sale document and pickup point) in three PropertyGrid tabs
 * of one tab control. LoadData stores the models, marks each non-null instance read-only through
 * TypeDescriptor, binds it to its grid, retitles tabs by the model's concrete type and then
 * selects the starting tab. ShowTab adds or removes tab pages without touching the bound data, and
 * EnableTabsGrids recolours the grids and enables or disables the whole control. ClearData reloads
 * fresh order models through LoadData, so the same read-only marking, titles and tab selection
 * apply.
 */
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcOrderAddressesData : UserControl
    {
        /// <summary>
        /// These hold the models from the last LoadData call. The constructor fills the first three
        /// with empty order models.
        /// </summary>
        private DeliveryDataViewModel _delivery { get; set; }
        private SaleDocumentDataViewModel _document { get; set; }
        private OrderPickUpPointDataViewModel _pickupPoint { get; set; }
        private InitTabPage _tabPage { get; set; }

        #region State Designer support
        /// <summary>
        /// Pairs of enabled and disabled colours that EnableTabsGrids switches between for all
        /// three grids.
        /// </summary>
        private System.Drawing.Color _pGridViewBackColorOriginal = SystemColors.Window;
        private System.Drawing.Color _pGridViewBackColorDisabled = SystemColors.Control;
        private System.Drawing.Color _pGridLineColorOriginal = SystemColors.InactiveBorder;
        private System.Drawing.Color _pGridLineColorDisabled = Color.Gainsboro;
        #endregion

        public UcOrderAddressesData()
        {
            InitializeComponent();

            _delivery = new OrderDeliveryDataViewModel();
            _document = new OrderSaleDocumentDataViewModel();
            // Creating a pickup model here keeps _pickupPoint non-null before the first LoadData,
            // which the unguarded call in LoadData relies on.
            _pickupPoint = new OrderPickUpPointDataViewModel();
        }

        public void LoadData(DeliveryDataViewModel delivery, SaleDocumentDataViewModel document, OrderPickUpPointDataViewModel pickupPoint, InitTabPage tabPage = InitTabPage.Default)
        {
            _delivery = delivery;
            _document = document;
            // Unlike delivery and document, which are overwritten even with null, a null pickup
            // point keeps the earlier model, so that grid is rebound to it again.
            if(pickupPoint != null)
            {
                _pickupPoint = pickupPoint;
            }
            _tabPage = tabPage;

            // The attribute is added to this instance only, so the PropertyGrid treats all of its
            // properties as read-only. A null model is skipped and its grid keeps what it showed.
            if (_delivery != null) TypeDescriptor.AddAttributes(_delivery, new Attribute[] { new ReadOnlyAttribute(true) });
            if (_document != null) TypeDescriptor.AddAttributes(_document, new Attribute[] { new ReadOnlyAttribute(true) });
            // No null check is made here because _pickupPoint is never null at this point.
            TypeDescriptor.AddAttributes(_pickupPoint, new Attribute[] { new ReadOnlyAttribute(true) });

            if (_document != null)
            {
                propGridSaleDocumentData.SelectedObject = _document;
            }

            // The tab title depends on the concrete model type. A document of neither type keeps
            // the title from the previous load.
            if (_document is OrderSaleDocumentDataViewModel)
            {
                tabpSaleDocumentData.Text = "Dokument sprzedaży: " + ((OrderSaleDocumentDataViewModel)_document).DocumentKind;
            }

            if (_document is ContractorSaleDocumentDataViewModel)
            {
                tabpSaleDocumentData.Text = "Kontrahent - Adres dok. Sprzedaży";
            }

            if (_delivery != null)
            {
                propGridDeliveryData.SelectedObject = _delivery;
            }

            // Any other non-null delivery model resets the title, so a contractor title from an
            // earlier load is undone. A null model leaves the title as it was.
            if (_delivery is ContractorDeliveryDataViewModel)
            {
                tabpDeliveryData.Text = "Kontrahent Adres: Dostawy";
            }
            else if (_delivery != null)
            {
                tabpDeliveryData.Text = "Dostawa";
            }

            if (_pickupPoint != null)
            {
                propGridPickUpPoint.SelectedObject = _pickupPoint;
            }

            SetActiveTab(_tabPage);
        }

        

        private void SetActiveTab(InitTabPage tabPage)
        {
            // Default and Delivery both select the delivery tab, so calling LoadData without a tab
            // argument opens that tab.
            switch (tabPage)
            {
                case InitTabPage.Default:
                case InitTabPage.Delivery:
                    tabcAddressesData.SelectedTab = tabpDeliveryData;
                    break;

                case InitTabPage.SaleDocument:
                    tabcAddressesData.SelectedTab = tabpSaleDocumentData;
                    break;

                case InitTabPage.PickUpPoint:
                    tabcAddressesData.SelectedTab = tabpPickUpPoint;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Default is ignored. A removed page that is shown again is appended at the end, so hiding
        /// and then showing Delivery gives the order SaleDocument, PickUpPoint, Delivery. Showing a
        /// page already present, or hiding one already absent, does nothing.
        /// </summary>
        public void ShowTab(bool show, InitTabPage tabPage)
        {
            switch (tabPage)
            {
                case InitTabPage.Default:
                    return;

                case InitTabPage.Delivery:
                    if (tabcAddressesData.TabPages.Contains(tabpDeliveryData) && !show)
                    {
                        tabcAddressesData.TabPages.Remove(tabpDeliveryData);
                    }

                    if (!tabcAddressesData.TabPages.Contains(tabpDeliveryData) & show)
                    {
                        tabcAddressesData.TabPages.Add(tabpDeliveryData);
                    }
                    break;

                case InitTabPage.SaleDocument:
                    if (tabcAddressesData.TabPages.Contains(tabpSaleDocumentData) && !show)
                    {
                        tabcAddressesData.TabPages.Remove(tabpSaleDocumentData);
                    }

                    if (!tabcAddressesData.TabPages.Contains(tabpSaleDocumentData) & show)
                    {
                        tabcAddressesData.TabPages.Add(tabpSaleDocumentData);
                    }
                    break;

                case InitTabPage.PickUpPoint:
                    if (tabcAddressesData.TabPages.Contains(tabpPickUpPoint) && !show)
                    {
                        tabcAddressesData.TabPages.Remove(tabpPickUpPoint);
                    }

                    if (!tabcAddressesData.TabPages.Contains(tabpPickUpPoint) & show)
                    {
                        tabcAddressesData.TabPages.Add(tabpPickUpPoint);
                    }
                    break;

                default:
                    break;
            }
        }

        public void EnableTabsGrids(bool enable)
        {
            // Each chained assignment gives all three grids the same colour.
            propGridDeliveryData.ViewBackColor = propGridSaleDocumentData.ViewBackColor = propGridPickUpPoint.ViewBackColor = (enable ? _pGridViewBackColorOriginal : _pGridViewBackColorDisabled);
            propGridDeliveryData.LineColor = propGridSaleDocumentData.LineColor = propGridPickUpPoint.LineColor = (enable ? _pGridLineColorOriginal : _pGridLineColorDisabled);

            // Disabling the control also blocks switching tabs, not only editing the grids.
            this.Enabled = enable;
        }

        public void ClearData()
        {
            // Because no tab is passed, the delivery tab is selected. The titles also reset:
            // delivery to "Dostawa" and the document tab to its order form with the fresh model's
            // DocumentKind.
            LoadData(new OrderDeliveryDataViewModel(), new OrderSaleDocumentDataViewModel(), new OrderPickUpPointDataViewModel());
        }
    }
}
