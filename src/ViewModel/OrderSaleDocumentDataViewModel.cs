/*
 * Sale-document data for one order: the base class's contact properties are filled from the
 * order's invoice fields, and the kind of document is derived from the customer's invoice flag.
 * Both the flag and the kind are shown as text in the grid.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderSaleDocumentDataViewModel : SaleDocumentDataViewModel
    {

        /// <summary>
        /// The field is private and has no attribute, so the grid shows only the text in
        /// DocumentKind.
        /// </summary>
        OrderDocumentKind _documentKind { get; set; }

        [Category("Rodzaj dokumentu sprzedaży"),
            Description("Rodzaj dokumentu sprzedaży - Faktura /n Paragon"),
            DisplayName("Rodzaj dokumentu")]
        public string DocumentKind => _documentKind.GetString();

        bool _wantInvoice { get; set; }

        [Category("Rodzaj dokumentu sprzedaży"),
            Description("Czy klient chce fakturę"),
            DisplayName("Faktura:")]
        public string WantInvoice => _wantInvoice.ToPolishString();

        /// <summary>
        /// Leaves _wantInvoice false and _documentKind at the enum's default, not at Receipt.
        /// </summary>
        public OrderSaleDocumentDataViewModel()
        {

        }

        public OrderSaleDocumentDataViewModel(Order order)
        {
            // WantInvoiceBool picks the kind: true gives Invoice and false gives Receipt, so the
            // two shown values always agree.
            _wantInvoice = order.WantInvoiceBool;

            if (_wantInvoice)
                _documentKind = OrderDocumentKind.Invoice;
            else
                _documentKind = OrderDocumentKind.Receipt;

            // The base class's properties take the order's Invoice fields, whichever kind of
            // document was chosen.
            FullName = order.InvoiceFullName;
            CompanyName = order.InvoiceCompany;
            Address = order.InvoiceAddress;
            PostCode = order.InvoicePostCode;
            City = order.InvoiceCity;
            CountryCode = order.InvoiceCountryCode;
            Country = order.InvoiceCountry;
            NIP = order.InvoiceNip;
        }
    }
}
