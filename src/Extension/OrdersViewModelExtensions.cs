/*
 * Fills a sale document's ContractorId from its NIP by asking OrdersService for the contractor ids
 * with that NIP.
 */
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using System;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Extension
{
    public static class OrdersViewModelExtensions
    {
        public static void CheckNip(this OrderSaleDocumentDataViewModel orderSaleDocument)
        {
            if (orderSaleDocument == null)
            {
                return;
            }

            // A null or empty NIP returns before any service call is made.
            if (string.IsNullOrEmpty(orderSaleDocument.NIP))
            {
                return;
            }

            var ordersService = new Services.Service.OrdersService();
            var ids = ordersService.GetContractorIdsByNip(orderSaleDocument.NIP);

            // When several contractors share the NIP only the first returned is used; with none,
            // ContractorId keeps its current value.
            if (ids != null && ids.Count() > 0)
            {
                orderSaleDocument.ContractorId = ids.First();
            }

        }
    }
}
