/*
 * Enums whose values carry Description texts, which ExtensionMethods.GetString returns in place of
 * the member name. OrderProcessingState, StoreType and ImageStringType number from 0 in declared
 * order; OrderEventLogType uses explicit numbers.
 */
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.Common.Enums
{
    public enum OrderProcessingState
    {
        [Description("Nieprzetworzone")] NotProcessed,
        [Description("Rezerwacja utworzona")] Przetworzone,
        [Description("Nieprawidłowy produkt")] NieprawidlowyProdukt,
        [Description("Nieprawidłowe zamówienie")] NieprawidloweZamowienie,
        [Description("Błąd przetwarzania")] BladPrzetwarzania
    }

    /// <summary>
    /// BaseLinker journal event types (log_type of getJournalList).
    /// </summary>
    public enum OrderEventLogType
    {
        /// <summary>
        /// The numbers equal BaseLinker's log_type integers, so they must not change; a number
        /// outside the list still deserializes, and GetString then returns the number as text.
        /// </summary>
        [Description("Zamówienie zostało utworzone")] PZ_ZOSTALO_STWORZONE = 1,
        [Description("Zamówienie odebrane przez właściciela")] DOC_ODEBRANE_PRZEZ_WLASCICIELA = 2,
        [Description("Opłacenie zamówienia")] PLATNOSC = 3,
        [Description("Wystawienie faktury")] FAKTURA_WYSTAWIONA = 7,
        [Description("Zamówienie zostało zaktualizowane")] PZ_ZOSTALO_ZAKTUALIZOWANE = 16,
        [Description("Zmiana statusu zamówienia")] ZMIANA_STATUSU = 18
    }

    public enum StoreType
    {
        /// <summary>
        /// First member, so it is the value a new field holds until set; Warehouse also starts with
        /// it.
        /// </summary>
        [Description("Nieznany")] unknown,
        [Description("BaseLinker")] BaseLinker,
        [Description("SelroTro")] SelroTro,
        [Description("Zewnętrzny")] External
    }

    public enum ImageStringType
    {
        /// <summary>
        /// The name stands as declared; GetImageStringType returns it for empty, unrecognised or
        /// missing paths.
        /// </summary>
        [Description("Nieznany")] Unknow,
        [Description("Plik lokalny")] LocalFile,
        [Description("Adres http")] HttpUrl,
        [Description("Adres https")] HttpsUrl,
        [Description("Dane base64")] Base64
    }
}

namespace GALBEVIA.Integrations.BaseLinker.Common.Sort
{
    public enum SortType { None, Asc, Desc }
}
