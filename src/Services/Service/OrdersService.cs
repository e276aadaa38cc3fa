/*
 * Reads and changes BaseLinker orders, statuses and invoices through one client, and turns orders
 * into ERP reservation documents of type 'RZ'. CreateReservations checks each order and resolves
 * its contractor and articles. InsertReservation then writes the document and its lines in one
 * transaction, and the new number is stored on the order in BaseLinker. GetReservationDetails
 * reads such documents back by number or order id. LinkArticlesForOrders records the BaseLinker
 * product and category of each ERP article.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using Newtonsoft.Json.Linq;

namespace GALBEVIA.Integrations.BaseLinker.Services.Service
{
    /// <summary>
    /// BaseLinker orders and the ERP reservations made from them.
    /// </summary>
    public class OrdersService
    {
        /// <summary>
        /// One client per service; its pacing is static, so it is shared with every other client.
        /// </summary>
        private readonly BaseLinkerApiClient _client = new BaseLinkerApiClient();

        /// <summary>
        /// A null date stays null, so the field is dropped from the request; a DateTime of
        /// unspecified kind is taken as local time.
        /// </summary>
        private static long? Unix(DateTime? date) => date.HasValue ? new DateTimeOffset(date.Value).ToUnixTimeSeconds() : (long?)null;

        public List<Order> GetOrders(DateTime? dateFrom, DateTime? dateConfirmedFrom, int? idFrom, out string info, int? statusId, bool includeUnconfirmedOrders)
        {
            // A failed call yields an empty list rather than null, with the error in info.
            return _client.Call<List<Order>>("getOrders", new
            {
                date_from = Unix(dateFrom), date_confirmed_from = Unix(dateConfirmedFrom), id_from = idFrom,
                status_id = statusId, get_unconfirmed_orders = includeUnconfirmedOrders
            }, "orders", out info) ?? new List<Order>();
        }

        public List<OrderStatus> GetOrderStatusList(out string error)
        {
            return _client.Call<List<OrderStatus>>("getOrderStatusList", null, "statuses", out error);
        }

        public void SetOrderStatus(int orderId, int statusId, out string info)
        {
            _client.Call("setOrderStatus", new { order_id = orderId, status_id = statusId }, out info);
        }

        /// <summary>Adds the order to BaseLinker; its new id, or null with the error set.</summary>
        public int? AddOrder(Order order, out string error)
        {
            var parameters = JObject.FromObject(order);
            // order_id is removed so BaseLinker assigns the id; the new one is read from the
            // answer.
            parameters.Remove("order_id");
            return (int?)_client.Call("addOrder", parameters, out error)?["order_id"];
        }

        public List<Invoice> GetInvoices(int orderId, bool onlyNotSent, out string info)
        {
            var invoices = _client.Call<List<Invoice>>("getInvoices", new { order_id = orderId }, "invoices", out info);
            // Null when the call failed; with onlyNotSent, invoices whose file was already sent
            // are dropped.
            return invoices?.Where(i => !onlyNotSent || !i.FileSent).ToList();
        }

        public void AddInvoice(int orderId, int seriesId, out string info)
        {
            _client.Call("addInvoice", new { order_id = orderId, series_id = seriesId }, out info);
        }

        /// <summary>The processing details of the ERP reservations of these numbers or these order ids.</summary>
        public IEnumerable<OrderProcessingDetails> GetReservationDetails(string[] reservationNumbers, string[] externalIds)
        {
            // Both lookups run and their rows are concatenated; a document found both by number
            // and by order id appears once, grouped on dok_id.
            var rows = (reservationNumbers ?? new string[0]).SelectMany(n => Db.Query(SelectReservations + " AND d.numer = @p0", n))
                .Concat((externalIds ?? new string[0]).SelectMany(id => Db.Query(SelectReservations + " AND d.id_zewnetrzne = @p0", id)));
            return rows.GroupBy(r => r.Int("dok_id")).Select(g => g.First()).Select(r => new OrderProcessingDetails
            {
                BaseLinkerOrderId = int.TryParse(r.Str("id_zewnetrzne"), out var orderId) ? orderId : 0,
                OrderState = OrderProcessingState.Przetworzone,
                ProcessingNumbers = new OrderProcessingDocumentNumbers { ExternalId = r.Str("id_zewnetrzne"), RZNumber = r.Str("numer"), RZNumberCreationDate = r.Date("data") },
                LastModificationDateTime = r.Date("data"),
                ContratorShortName = r.Str("skrot"),
                LatestDocumentId = r.Int("dok_id"),
                Comments = r.Str("uwagi")
            }).ToList();
        }

        private const string SelectReservations = "SELECT d.*, k.skrot FROM dokumenty d LEFT JOIN kontrahenci k ON k.kontr_id = d.kontr_id WHERE d.typ = 'RZ'";

        /// <summary>
        /// An ERP reservation for each of at most maxOrders orders: the contractor by the invoice NIP,
        /// else the technical one; a line per product by SKU and one for the delivery cost. Its number
        /// goes to the order's extra_field_1 in BaseLinker. An order that cannot be reserved gets its
        /// errors and no document.
        /// </summary>
        public List<OrderProcessingDetails> CreateReservations(List<Order> orders, int maxOrders)
        {
            var result = new List<OrderProcessingDetails>();
            // Looked up once for all orders; when no payment method has this name the value is
            // null and the reservations store NULL.
            var paymentMethod = Db.Query("SELECT nr FROM sposoby_platnosci WHERE nazwa = 'ZamBaselinker'").Select(r => (int?)r.Int("nr")).FirstOrDefault();
            // Only the first maxOrders orders are handled; the rest get no entry in the result.
            foreach (var order in orders.Take(maxOrders))
            {
                // A valid order starts as Przetworzone; otherwise it keeps the state Validate gave
                // it. The checks below still run, so every missing contractor or article is added
                // to the same details.
                if (order.Validate(out var details, true))
                    details.OrderState = OrderProcessingState.Przetworzone;
                // The first contractor whose NIP digits match is used; when none matches, the
                // configured technical contractor is used.
                var contractorId = GetContractorIdsByNip(order.InvoiceNip).Cast<int?>().FirstOrDefault() ?? ConfigCommon.ContractorId;
                var contractor = Db.Query("SELECT kontr_id, skrot FROM kontrahenci WHERE kontr_id = @p0", contractorId).FirstOrDefault();
                if (contractor == null)
                    details.AddError("Brak kontrahenta dla zamówienia (NIP ani kontrahent techniczny)");
                var lines = new List<Tuple<int, string, int, decimal>>();
                foreach (var product in order.Products ?? new List<OrderProduct>())
                {
                    // Each product needs an article whose prefix_indeks equals its SKU exactly; a
                    // null SKU is looked up as an empty string.
                    var article = Db.Query("SELECT art_id, nazwa FROM artykuly WHERE prefix_indeks = @p0", product.SKU ?? string.Empty).FirstOrDefault();
                    if (article == null)
                        details.AddError($"Brak artykułu o indeksie '{product.SKU}' ({product.Name})");
                    else
                        lines.Add(Tuple.Create(article.Int("art_id"), article.Str("nazwa"), product.Quantity, product.PriceBrutto));
                }
                // A delivery line is added only for a positive delivery price, as one unit of the
                // configured article at that price.
                if (order.DeliveryPrice > 0)
                {
                    var delivery = Db.Query("SELECT art_id, nazwa FROM artykuly WHERE art_id = @p0", ConfigCommon.DeliveryCostArticleId).FirstOrDefault();
                    if (delivery == null)
                        details.AddError("Brak artykułu kosztu dostawy w konfiguracji modułu");
                    else
                        lines.Add(Tuple.Create(delivery.Int("art_id"), delivery.Str("nazwa"), 1, order.DeliveryPrice));
                }
                // Any error stops the order before anything is written. A state still at
                // Przetworzone becomes NieprawidlowyProdukt, so the order is not reported as done.
                if (details.Errors.Count > 0)
                {
                    if (details.OrderState == OrderProcessingState.Przetworzone)
                        details.OrderState = OrderProcessingState.NieprawidlowyProdukt;
                    result.Add(details);
                    continue;
                }

                // contractor is not null here, since a missing one added an error above.
                var number = InsertReservation(order, contractor.Int("kontr_id"), paymentMethod, lines, out var created);
                details.ProcessingNumbers = new OrderProcessingDocumentNumbers { ExternalId = order.OrderId.ToString(), RZNumber = number, RZNumberCreationDate = created };
                details.ContratorShortName = contractor.Str("skrot");
                details.LastModificationDateTime = created;
                order.ExtraField1 = number;
                // The reservation already exists when this runs; a failure here is only added as
                // an error, so the details carry both a number and an error.
                _client.Call("setOrderFields", new { order_id = order.OrderId, extra_field_1 = number }, out var error);
                if (error != null)
                    details.AddError(error);
                result.Add(details);
            }
            return result;
        }

        private static string InsertReservation(Order order, int contractorId, int? paymentMethod, List<Tuple<int, string, int, decimal>> lines, out DateTime created)
        {
            created = DateTime.Now;
            using (var connection = Db.Open())
            using (var transaction = connection.BeginTransaction())
            {
                // Counting and inserting share one transaction. Example: with 41 reservations
                // already dated in the current year, the new number is RZ/42 followed by that
                // year.
                var count = Db.Query(connection, transaction, "SELECT COUNT(*) AS n FROM dokumenty WHERE typ = 'RZ' AND substr(data, 1, 4) = @p0", created.Year.ToString()).First().Int("n");
                var number = $"RZ/{count + 1}/{created.Year}";
                // data is written as text in yyyy-MM-dd HH:mm:ss form, which the count above
                // relies on when it compares the first four characters.
                Db.Command(connection, "INSERT INTO dokumenty (typ, numer, data, kontr_id, id_zewnetrzne, nr_sposobu_platnosci, wartosc, uwagi) VALUES ('RZ', @p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    new object[] { number, created.ToString("yyyy-MM-dd HH:mm:ss"), contractorId, order.OrderId.ToString(), paymentMethod, order.CalculateTotalValue(), "Zamówienie BaseLinker " + order.OrderId }, transaction).ExecuteNonQuery();
                // Reads the row id of the insert just made on this connection, so the lines can
                // point at the document.
                var documentId = Db.Query(connection, transaction, "SELECT last_insert_rowid() AS id").First().Int("id");
                foreach (var line in lines)
                    Db.Command(connection, "INSERT INTO pozycje_dokumentow (dok_id, art_id, nazwa, ilosc, cena_brutto) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        new object[] { documentId, line.Item1, line.Item2, line.Item3, line.Item4 }, transaction).ExecuteNonQuery();
                // If any insert throws, the transaction is disposed without Commit and rolled
                // back, so nothing is kept.
                transaction.Commit();
                return number;
            }
        }

        /// <summary>Maps each order product's SKU to its ERP article and stores the BaseLinker product id, where the order has one, on the article's row.</summary>
        public void LinkArticlesForOrders(List<Order> orders)
        {
            var service = new ArticleBaseLinkerService();
            var products = (orders ?? new List<Order>()).Where(o => o.Products != null).SelectMany(o => o.Products).ToList();
            // A linked row takes its BaseLinker product's category; a product without one keeps the row's.
            var categories = ProductHelper.GetProducts(products.Select(p => p.ProductId).Distinct().ToList()).Where(p => p.CategoryId > 0).ToDictionary(p => p.Id, p => p.CategoryId.ToString());
            foreach (var product in products)
            {
                // Products whose SKU matches no ERP article are skipped.
                var article = Db.Query("SELECT art_id FROM artykuly WHERE prefix_indeks = @p0", product.SKU ?? string.Empty).FirstOrDefault();
                if (article == null)
                    continue;
                var row = service.GetSingleArticleBySKU_BaseLinkerCommand(product.SKU);
                // A null ProductId is looked up as the empty string rather than throwing.
                var categoryId = categories.TryGetValue(product.ProductId ?? string.Empty, out var linkedCategoryId) ? linkedCategoryId : row.CategoryId;
                // The flag is true only when the order product has a BaseLinker product id.
                service.InsertOrUpdateArticle_BaseLinkerCommand(new ArticleBaseLinkerBase(article.Int("art_id"), product.ProductId, categoryId), !string.IsNullOrEmpty(product.ProductId));
            }
        }

        /// <summary>The ERP contractors whose NIP (digits only) is this one.</summary>
        public int[] GetContractorIdsByNip(string nip)
        {
            // Example: "PL 123-456-78-90" becomes "1234567890" and matches a stored "123 456 78
            // 90".
            var digits = new string((nip ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digits.Length == 0)
                return new int[0];
            // Every contractor with a NIP is read, and the comparison is made in memory after
            // non-digits are stripped on both sides.
            return Db.Query("SELECT kontr_id, nip FROM kontrahenci WHERE nip IS NOT NULL")
                .Where(r => new string(r.Str("nip").Where(char.IsDigit).ToArray()) == digits).Select(r => r.Int("kontr_id")).ToArray();
        }
    }
}
