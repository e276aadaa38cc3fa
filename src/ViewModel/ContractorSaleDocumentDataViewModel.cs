/*
 * Fills the shared sale-document fields from a contractor's invoice address, turning null values
 * into empty strings and looking up the country name from its code. The isInvoice flag decides
 * whether the address name is used as a person's name or as a company name.
 */
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;
using SelroTro.MotoCls.Common.CountryCodes;
using SelroTro.MotoCls.Models.Contractor;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class ContractorSaleDocumentDataViewModel : SaleDocumentDataViewModel
    {
        public ContractorSaleDocumentDataViewModel() : base()
        {
        }

        public ContractorSaleDocumentDataViewModel(Contractor contractor, bool isInvoice)
        {
            if (contractor == null || contractor.InvoiceAddress == null)
            {
                return;
            }

            // For a receipt, the address name goes to FullName; for an invoice, it goes to
            // CompanyName, and the other field keeps its default.
            if (!isInvoice)
            {
                this.FullName = contractor.InvoiceAddress.Name ?? "";
            }

            else
            {
                this.CompanyName = contractor.InvoiceAddress.Name ?? "";
            }
            this.Address = contractor.InvoiceAddress.StreetName ?? "";
            this.PostCode = contractor.InvoiceAddress.PostCode ?? "";
            this.City = contractor.InvoiceAddress.City ?? "";
            this.CountryCode = contractor.InvoiceAddress.CountryCode ?? "";
            this.Country = string.IsNullOrEmpty(CountryCode) ? "" : new CountryCodes_ISO3166().FirstOrDefault(x => x.Value == this.CountryCode).Key;
            // NIP is copied as is, without the null-to-empty conversion used for the address
            // fields.
            this.NIP = contractor.NIP;
        }
    }
}
