/*
 * Caches two lists read from the BaseLinker services in static fields, order statuses and sale
 * document series, and fetches each one on first use rather than at startup.
 */
using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Services.Service;

namespace GALBEVIA.Integrations.BaseLinker.Common.Statics
{
    /// <summary>BaseLinker's order statuses, read once.</summary>
    public static class OrderStatusList
    {
        private static List<OrderStatus> _orderStatuses;

        public static List<OrderStatus> OrderStatuses
        {
            get
            {
                // A null or empty cache triggers a new fetch, so an empty result is fetched again
                // on every access, and a null result is replaced by an empty list.
                if (_orderStatuses == null || _orderStatuses.Count == 0)
                    _orderStatuses = new OrdersService().GetOrderStatusList(out _) ?? new List<OrderStatus>();
                return _orderStatuses;
            }
        }
    }

    /// <summary>BaseLinker's invoice numbering series.</summary>
    public static class SaleDocumentSeriesList
    {
        private static List<SaleDocumentSeries> _series;

        /// <summary>The id of the first invoice series, 0 when there is none.</summary>
        public static int GetInvoiceSeriesId()
        {
            // Same rule as the status list: the series are fetched again while the cache is empty.
            if (_series == null || _series.Count == 0)
                _series = new SaleDocumentService().GetSeries(out _) ?? new List<SaleDocumentSeries>();
            return _series.Where(s => s.Type == "INVOICE").Select(s => s.Id).FirstOrDefault();
        }
    }
}
