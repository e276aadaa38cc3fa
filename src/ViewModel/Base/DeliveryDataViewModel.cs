/*
 * Holds a delivery address as plain string properties. The attributes on each property group and
 * label it in a property grid.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base
{
    public class DeliveryDataViewModel
    {
        /// <summary>
        /// All seven properties share this exact Category string, which is what puts them in one
        /// group in the grid. Changing the text on one property moves it into a separate group.
        /// </summary>
        [Category("Dane dostawy"),
            Description("Adres dostawy Imię i Nazwisko"),
            DisplayName("Dostawa: Imię i Nazwisko")]
        public string FullName { get; set; }

        [Category("Dane dostawy"),
            Description("Adres dostawy - firma"),
            DisplayName("Dostawa: Firma")]
        public string CompanyName { get; set; }

        /// <summary>
        /// The property is named Adress, and any binding or code that reads it by name must use
        /// that spelling.
        /// </summary>
        [Category("Dane dostawy"),
            Description("Adres dostawy"),
            DisplayName("Dostawa: Adres")]
        public string Adress { get; set; }

        [Category("Dane dostawy"),
            Description("Adres dostawy - Kod pocztowy"),
            DisplayName("Dostawa: Kod Pocztowy")]
        public string PostCode { get; set; }

        [Category("Dane dostawy"),
        Description("Adres dostawy - Miejscowość/Miasto"),
        DisplayName("Dostawa: Miasto")]
        public string City { get; set; }

        [Category("Dane dostawy"),
            Description("Adres dostawy - Kod Kraju"),
            DisplayName("Dostawa: Kod Kraju ")]
        public string CountryCode { get; set; }

        [Category("Dane dostawy"),
            Description("Adres dostawy - Kraj"),
            DisplayName("Dostawa: Kraj ")]
        public string Country { get; set; }

        /// <summary>
        /// Sets nothing, so every property starts as null until a caller assigns it.
        /// </summary>
        public DeliveryDataViewModel()
        {

        }
        
    }

}
