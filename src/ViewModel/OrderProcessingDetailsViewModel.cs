/*
 * Shows an order's processing state in a property grid: the reservation document, the processing
 * status, the contractor, the BaseLinker order id, comments and errors. The numbered Category
 * names set the order of the grid's groups. The status is stored as a private enum and shown as
 * text, and SetOrderState is the only way to change it after construction.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls.PropertyGridExtras.Converters;
using System;
using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderProcessingDetailsViewModel
    {
        #region --- RZ

        [Category("1. Rezerwacja"),
            Description("Numer Rezerwacji"),
            DisplayName("Numer")]
        public string ReservationNumber { get; set; }

        /// <summary>
        /// Filled from LatestDocumentId of the processing details, not from a separate reservation
        /// id.
        /// </summary>
        [Category("1. Rezerwacja"),
            Description("Identyfikator Rezerwacji w bazie (DEBUG ONLY)"),
            DisplayName("dokmag_id")]
        public int ReservationDocumentId { get; set; }


        [Category("1. Rezerwacja"),
            Description("Data utworzenia rezerwacji"),
            DisplayName("Data utworzenia")]
        public DateTime ReservationCreationDateTime { get; set; }

        [Category("1. Rezerwacja"),
            Description("Data ostatniej modyfikacji rezerwacji"),
            DisplayName("Data modyfikacji")]
        public DateTime LastModificationDateTime { get; set; }

        [Category("1. Rezerwacja"),
            Description("Zewnętrzny identyfikator - w przypadku BaseLinkera to pole odpowiada Identyfikatorowi zamówienia (OrderId)"),
            DisplayName("Zewnętrzny identyfikator")]
        public string ExternalId { get; set; }

        #endregion

        #region --- Status

        /// <summary>
        /// Read-only in the grid because it has only a getter. It is converted with GetString on
        /// every read, so a change made through SetOrderState shows up immediately.
        /// </summary>
        [Category("2. Status Przetwarzania"),
            Description("Aktualny status zamówienia"),
            DisplayName("Status")]
        public string OrderState => _orderState.GetString();
        /// <summary>
        /// Private, so the grid never lists the raw enum, and only the text in OrderState is
        /// visible.
        /// </summary>
        private OrderProcessingState _orderState { get; set; }

        #endregion -----

        #region --- Order

        [Category("4. Zamówienie BaseLinker"),
            Description("Ientyfikator zamówienia z systemu BaseLinker"),
            DisplayName("Identyfikator")]
        public string OrderId { get; set; }


        #endregion

        #region --- Contractor

        [Category("3. Kontrahent"),
            Description("Skrót kontrahenta powiązanego z rezerwacją"),
            DisplayName("Skrót kontrahenta")]
        public string ContractorShortName { get; set; }

        #endregion

        #region  --- Uwagi

        [Category("5. Inne"),
             Description("Uwagi do rezerwacji"),
             DisplayName("Uwagi")]
        public string Comments { get; set; }

        #endregion

        #region --- Errors

        /// <summary>
        /// ErrorListConverter sets how the list is shown in the grid. Errors stays null when the
        /// processing details carry no errors, or when the parameterless constructor is used.
        /// </summary>
        [Category("6. Błędy"),
            Description("Błędy Przetwarzania"),
            DisplayName("Błędy Przetwarzania"),
            TypeConverter(typeof(ErrorListConverter))]
        public BindingList<string> Errors { get; set; }

        #endregion

        /// <summary>
        /// Leaves _orderState at the enum's default value, not NotProcessed, and leaves all other
        /// values at their defaults.
        /// </summary>
        public OrderProcessingDetailsViewModel()
        {

        }

        public OrderProcessingDetailsViewModel(OrderProcessingDetails oProcessingDetails)
        {
            // Missing details mean the order was never processed. The state becomes NotProcessed
            // and every other property keeps its default value.
            if (oProcessingDetails == null)
            {
                _orderState = OrderProcessingState.NotProcessed;
                return;
            }

            // ProcessingNumbers is read without a null check, so it must be present whenever the
            // details are.
            ReservationNumber = oProcessingDetails.ProcessingNumbers.RZNumber;

            // A missing creation date becomes DateTime.MinValue, because the property is a
            // non-nullable DateTime.
            ReservationCreationDateTime = oProcessingDetails.ProcessingNumbers.RZNumberCreationDate == null ?
                DateTime.MinValue : oProcessingDetails.ProcessingNumbers.RZNumberCreationDate.Value;


            LastModificationDateTime = oProcessingDetails.LastModificationDateTime;

            ExternalId = oProcessingDetails.ProcessingNumbers.ExternalId;

            _orderState = oProcessingDetails.OrderState;

            // The numeric BaseLinker id is stored as text, for example 12345 becomes "12345".
            OrderId = oProcessingDetails.BaseLinkerOrderId.ToString();

            ContractorShortName = oProcessingDetails.ContratorShortName;

            ReservationDocumentId = oProcessingDetails.LatestDocumentId;

            Comments = oProcessingDetails.Comments;

            if (oProcessingDetails.Errors != null)
            {
                Errors = new BindingList<string>(oProcessingDetails.Errors);
            }
        }


        /// <summary>
        /// Changing the state this way does not touch any other property.
        /// </summary>
        public void SetOrderState(OrderProcessingState oProcessingState)
        {
            _orderState = oProcessingState;
        }
    }
}
