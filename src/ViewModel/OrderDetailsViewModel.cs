/*
 * Flattens an Order into display fields grouped by ComponentModel attributes, whose category,
 * label and help text are used by TypeDescriptor-based views such as a property grid. The
 * constructor copies values from the order. The cash-on-delivery flag, the confirmation flag and
 * the document kind are kept in private properties and exposed only as string getters.
 * DateConfirmed is filled only for confirmed orders.
 */
using System;
using System.ComponentModel;

using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    /// <summary>
    /// Dane ogólne zamówienia
    /// </summary>
    public class OrderDetailsViewModel
    {
        /// <summary>
        /// Login Użytkownika Allegro / Ebay
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Nazwa użytkownika Allegro / EBay.")]
        [DisplayName("Nazwa Użytkownika")]
        public String UserLogin { get; set; }

        /// <summary>
        /// Email klienta
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Email kupującego.")]
        [DisplayName("Email")]
        public String Email { get; set; }

        /// <summary>
        /// Telefon klienta
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Telefon kupującego.")]
        [DisplayName("Telefon")]
        public String Phone { get; set; }

        /// <summary>
        /// Metoda wysyłki 
        /// </summary>
        [Category("Wysyłka")]
        [Description ("Sposób wysyłki")]
        [DisplayName("Wysyłka")]
        public String DeliveryMethod { get; set; }

        /// <summary>
        /// Cena wysyłki 
        /// </summary>
        [Category("Wysyłka")]
        [Description("Koszt wysyłki")]
        [DisplayName("Koszt wysyłki")]
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// Metoda płatności
        /// </summary>
        [Category("Płatności")]
        [Description("Metoda Płatności")]
        [DisplayName("Metoda Płatności")]
        public String PaymentMethod { get; set; }

        /// <summary>
        /// Czy płatność przy odbiorze
        /// </summary>
        private Boolean _paymentMethodCodBool { get; set; }

        /// <summary>
        ///Czy płatność przy odbiorze
        /// </summary>
        [Category("Płatności")]
        [Description("Płatność za pobraniem")]
        [DisplayName("Pobranie")]
        public String PaymentMethodCodString
        {
            get
            {
                // The private bool does not appear in TypeDescriptor-based views, which list only
                // public properties, so this getter is how the cash-on-delivery flag is shown, as
                // ToPolishString renders it.
                return _paymentMethodCodBool.ToPolishString();
            }
        }

        /// <summary>
        /// Wpłacona kwota przez klienta
        /// </summary>
        [Category("Płatności")]
        [Description("Kwota wpłacona za zamówienie")]
        [DisplayName("Wpłacona Kwota")]
        public decimal PaymentDone { get; set; }

        /// <summary>
        /// Uwagi użytkownika dodawane do zamówienia
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Uwagi kupującego do zamówienia")]
        [DisplayName("Uwagi")]
        public String UserComments { get; set; }

        /// <summary>
        /// Czy właściciel zamówienia chce otrzymać fakturę
        /// </summary>
        private OrderDocumentKind _documentKind { get; set; }

        /// <summary>
        ///Czy właściciel zamówienia chce otrzymać fakturę
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Rodzaj dokumentu sprzedaży")]
        [DisplayName("Dokument Sprzedaży")]
        public String DocumentKindString
        {
            get
            {
                // Has no setter, so a property grid lists it read-only; the text comes from
                // GetString on the enum.
                return _documentKind.GetString();
            }
        }

        /// <summary>
        /// Data złożenia zamówienia
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Data złożenia/utworzenia zamówienia")]
        [DisplayName("Data złożenia")]
        public DateTime DateAdd { get; set; }

        /// <summary>
        /// Data ostatniej zmiany statusu
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Data ostatniej zmiany statusu")]
        [DisplayName("Data w statusie")]
        public DateTime DateInStatus { get; set; }

        /// <summary>
        /// Data potwierdzenia zamówienia
        /// </summary>
        [Category("Informacje Ogólne")]
        [Description("Data potwierdzenia złożenia zamówienia")]
        [DisplayName("Data potwierdzenia")]
        public DateTime? DateConfirmed { get; set; }

        /// <summary>
        ///Odnośnik do informacji o zamówieniu 
        /// </summary>
        [Category("Zewnętrzne odnośniki")]
        [Description("Strona z informacjami o zamówieniu")]
        [DisplayName("Link do zamówienia")]
        public String OrderPageLink { get; set; }

        /// <summary>
        /// Identyfikator zewnętrzny
        /// </summary>
        [Category("Zewnętrzne odnośniki")]
        [Description("Zewnętrzny identyfikator zamówienia (np Identyfikator Allegro)")]
        [DisplayName("Zewnętrzny identyfikator")]
        public String ExternalOrderId { get; set; }

        
        /// <summary>
        /// Holds order.Confirmed; the constructor also uses it to decide whether DateConfirmed is
        /// filled.
        /// </summary>
        private Boolean _confirmed { get; set; }

        [Category("Informacje Ogólne")]
        [Description("Czy zamówienie zostało potwierdzone")]
        [DisplayName("Zatwierdzono")]
        public String ConfirmedStr{
            // The confirmation flag is shown only in this read-only text form.
            get
            {
                return _confirmed.ToPolishString();
            }
        }

        /// <summary>
        ///Konstruktor OrderDetailsViewModel
        /// </summary>
        /// <param name="order">Zamówienie, z którego pobierane są dane</param>
        public OrderDetailsViewModel(Order order)
        { 
            
            // The order must not be null; each value is copied without checks.
            UserLogin = order.UserLogin;
            Email = order.Email;
            Phone = order.Phone;
            DeliveryMethod = order.DeliveryMethod;
            DeliveryPrice = order.DeliveryPrice;
            PaymentMethod = order.PaymentMethod;
            _paymentMethodCodBool = order.PaymentMethodCodBool;
            PaymentDone = order.PaymentDone;
            UserComments = order.UserComments;
            DateAdd = order.DateAdd;
            DateInStatus = order.DateInStatus;
            _confirmed = order.Confirmed;
            ExternalOrderId = order.ExternalOrderId;
            OrderPageLink = order.OrderPage;
            // A true WantInvoiceBool selects Invoice and false selects Receipt, so the document
            // kind is always one of the two.
            if (order.WantInvoiceBool)
            {
                this._documentKind = OrderDocumentKind.Invoice;
            }
            else
            {
                this._documentKind = OrderDocumentKind.Receipt;
            }
            // For an unconfirmed order, DateConfirmed stays null and is shown empty instead of as
            // a date.
            if (_confirmed)
            {
                DateConfirmed = order.DateConfirmed;
            }        
        }

        /// <summary>
        /// Konstruktor inicujący pusty
        /// </summary>
        public OrderDetailsViewModel(){}
    }
}
