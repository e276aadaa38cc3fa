/*
 * Copies an order's pickup-point fields into five string properties, shown in a property grid
 * under one category.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderPickUpPointDataViewModel
    {


        [Category("Punkt odbioru"),
           Description("Identyfikator punktu odbioru"),
           DisplayName("Identyfikator")]
        public string Id { get; set; }

        [Category("Punkt odbioru"),
            Description("Nazwa punktu odbioru"),
            DisplayName("Nazwa")]
        public string Name { get; set; }

        [Category("Punkt odbioru"),
           Description("Adres punktu odbioru"),
           DisplayName("Adres")]
        public string Address { get; set; }

        [Category("Punkt odbioru"),
           Description("Kod pocztowy punktu odbioru"),
           DisplayName("Kod pocztowy")]
        public string PostCode { get; set; }

        [Category("Punkt odbioru"),
           Description("Miasto/Miejscowość punktu odbioru"),
           DisplayName("Miejscowość")]
        public string City { get; set; }

        /// <summary>
        /// Reads five DeliveryPoint fields from the order without checks, so a null order throws.
        /// Null fields simply stay null here.
        /// </summary>
        public OrderPickUpPointDataViewModel(Order order)
        {
            Id = order.DeliveryPointId;
            Name = order.DeliveryPointName;
            Address = order.DeliveryPointAddress;
            PostCode = order.DeliveryPointPostCode;
            City = order.DeliveryPointCity;
        }

        /// <summary>
        /// Leaves all five properties null.
        /// </summary>
        public OrderPickUpPointDataViewModel()
        {

        }

    }
}
