/*
 * Fills the shared delivery fields from a contractor's delivery address, turning null values into
 * empty strings and looking up the country name from the country code.
 */
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;
using SelroTro.MotoCls.Common.CountryCodes;
using SelroTro.MotoCls.Models.Contractor;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class ContractorDeliveryDataViewModel : DeliveryDataViewModel
    {
        public ContractorDeliveryDataViewModel() : base()
        {
        }

        public ContractorDeliveryDataViewModel(Contractor contractor)
        {
            // A null contractor or address leaves every field at the value the base constructor
            // gave it.
            if (contractor == null || contractor.DeliveryAddress == null)
            {
                return;
            }

            this.FullName = contractor.DeliveryAddress.Name ?? "";
            this.CompanyName = "";
            this.Adress = contractor.DeliveryAddress.StreetName ?? "";
            this.PostCode = contractor.DeliveryAddress.PostCode ?? "";
            this.City = contractor.DeliveryAddress.City ?? "";
            this.CountryCode = contractor.DeliveryAddress.CountryCode ?? "";
            // The name is the key of the first CountryCodes_ISO3166 entry whose value equals the
            // code; an empty code gives an empty name.
            this.Country = string.IsNullOrEmpty(CountryCode) ? "" : new CountryCodes_ISO3166().FirstOrDefault(x => x.Value == this.CountryCode).Key;
        }
    }
}
