/*
 * Base for sale-document views that show buyer contact data and the NIP number in a property grid.
 * It also keeps a contractor id that the grid does not show. Derived classes fill the properties,
 * and ContractorExists reports whether a contractor id has been set.
 */
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel.Base
{
    /// <summary>
    /// It is abstract, so only a subclass such as OrderSaleDocumentDataViewModel can be created,
    /// and that subclass sets the inherited properties.
    /// </summary>
    public abstract class SaleDocumentDataViewModel
    {

        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży: Imie i Nazwisko"),
            DisplayName("Imię i Nazwisko")]
        public string FullName { get; set; }

        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży: Nazwa Firmy"),
            DisplayName("Nazwa Firmy:")]
        public string CompanyName { get; set; }


        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży: Adres"),
            DisplayName("Adres")]
        public string Address { get; set; }


        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży: Kod Pocztowy"),
            DisplayName("Kod pocztowy")]
        public string PostCode { get; set; }


        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży: Miasto/Miejscowość"),
            DisplayName("Miejscowość")]
        public string City { get; set; }


        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży - Kod Kraju"),
            DisplayName("Kod Kraj")]
        public string CountryCode { get; set; }


        [Category("Dokument Sprzedaży - Dane teleadresowe"),
            Description("Dokument sprzedaży - Kraj"),
            DisplayName("Kraj")]
        public string Country { get; set; }


        /// <summary>
        /// NIP has its own Category, so the grid shows it apart from the contact data.
        /// </summary>
        [Category("Dokument Sprzedaży - NIP"),
            Description("Dokument Sprzedaży - NIP"),
            DisplayName("NIP")]
        public string NIP { get; set; }

        #region --- Kontrahent

        /// <summary>
        /// Browsable(false) hides the contractor id from the grid, but it stays readable and
        /// writable from code.
        /// </summary>
        [Browsable(false)]
        public int? ContractorId { get; set; }


        /// <summary>
        /// Computed on every read from ContractorId. It is true exactly when an id is set,
        /// including 0, and it has no setter.
        /// </summary>
        [Browsable(false)]
        public bool ContractorExists
        {
            get
            {
                if (ContractorId.HasValue)
                    return true;
                else
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Leaves every property null and ContractorId empty, so ContractorExists starts false.
        /// </summary>
        public SaleDocumentDataViewModel()
        {

        }


    }
}
