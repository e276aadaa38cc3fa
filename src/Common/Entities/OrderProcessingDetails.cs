using System;
using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// What happened to one BaseLinker order on its way to an ERP reservation.
    /// </summary>
    public class OrderProcessingDetails
    {
        public int BaseLinkerOrderId { get; set; }
        public OrderProcessingState OrderState { get; set; } = OrderProcessingState.NotProcessed;
        public OrderProcessingDocumentNumbers ProcessingNumbers { get; set; } = new OrderProcessingDocumentNumbers();
        public DateTime LastModificationDateTime { get; set; }
        public string ContratorShortName { get; set; }
        public int LatestDocumentId { get; set; }
        public string Comments { get; set; }
        public List<string> Errors { get; } = new List<string>();

        public void AddError(string error)
        {
            Errors.Add(error);
        }
    }

    /// <summary>
    /// The ERP document numbers made for one order: its reservation and the sale document made from it.
    /// </summary>
    public class OrderProcessingDocumentNumbers
    {
        /// <summary>The BaseLinker order id kept on the ERP documents.</summary>
        public string ExternalId { get; set; }
        public string RZNumber { get; set; }
        public DateTime? RZNumberCreationDate { get; set; }
        public string SaleDocumentNumber { get; set; }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(RZNumber) && string.IsNullOrEmpty(SaleDocumentNumber);
        }

        public string[] GetNumbers()
        {
            return new[] { RZNumber, SaleDocumentNumber }.Where(n => !string.IsNullOrEmpty(n)).ToArray();
        }
    }
}
