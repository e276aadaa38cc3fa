/*
 * Copies an order's delivery fields into the shared delivery view model unchanged.
 */
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderDeliveryDataViewModel : DeliveryDataViewModel
    {
        public OrderDeliveryDataViewModel() : base()
        {
        }

        public OrderDeliveryDataViewModel(Order order)
        {

            // Values are taken as they are, with no null handling, and a null order throws
            // NullReferenceException here.
            this.FullName = order.DeliveryFullName;
            this.CompanyName = order.DeliveryCompany;
            this.Adress = order.DeliveryAddress;
            this.PostCode = order.DeliveryPostCode;
            this.City = order.DeliveryCity;
            this.CountryCode = order.DeliveryCountryCode;
            this.Country = order.DeliveryCountry;
        }
    }
}
