/*
 * Models BaseLinker order data for Newtonsoft.Json: Order with its OrderProduct lines, the
 * OrdersTemp wrapper, statuses, journal entries, invoices and document series. Every date goes
 * through UnixTimeConverter, which maps unix seconds to local DateTime and back, with 0 meaning no
 * date. Once an order is deserialized, Validate checks it and fills a new OrderProcessingDetails
 * with its errors and resulting state, and CalculateTotalValue sums the gross product lines plus
 * delivery. OrderEventLog formats itself with the Description text of its event type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using Newtonsoft.Json;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// An order as the BaseLinker API sends it (getOrders) and takes it (addOrder).
    /// </summary>
    public class Order
    {
        [JsonProperty("order_id")] public int OrderId { get; set; }
        [JsonProperty("shop_order_id")] public int ShopOrderId { get; set; }
        [JsonProperty("external_order_id")] public string ExternalOrderId { get; set; }
        [JsonProperty("order_source")] public string OrderSource { get; set; }
        [JsonProperty("order_status_id")] public int OrderStatusId { get; set; }
        [JsonProperty("confirmed")] public bool Confirmed { get; set; }
        /// <summary>
        /// Nullable, yet the converter gives null only for a JSON null; a 0 or negative value
        /// arrives as DateTime.MinValue.
        /// </summary>
        [JsonProperty("date_confirmed"), JsonConverter(typeof(UnixTimeConverter))] public DateTime? DateConfirmed { get; set; }
        [JsonProperty("date_add"), JsonConverter(typeof(UnixTimeConverter))] public DateTime DateAdd { get; set; }
        [JsonProperty("date_in_status"), JsonConverter(typeof(UnixTimeConverter))] public DateTime DateInStatus { get; set; }
        [JsonProperty("user_login")] public string UserLogin { get; set; }
        [JsonProperty("phone")] public string Phone { get; set; }
        [JsonProperty("email")] public string Email { get; set; }
        [JsonProperty("user_comments")] public string UserComments { get; set; }
        [JsonProperty("admin_comments")] public string AdminComments { get; set; }
        [JsonProperty("currency")] public string Currency { get; set; }
        [JsonProperty("payment_method")] public string PaymentMethod { get; set; }
        [JsonProperty("payment_method_cod")] public string PaymentMethodCod { get; set; }
        [JsonProperty("payment_done")] public decimal PaymentDone { get; set; }
        [JsonProperty("delivery_method")] public string DeliveryMethod { get; set; }
        [JsonProperty("delivery_price")] public decimal DeliveryPrice { get; set; }
        [JsonProperty("delivery_fullname")] public string DeliveryFullName { get; set; }
        [JsonProperty("delivery_company")] public string DeliveryCompany { get; set; }
        [JsonProperty("delivery_address")] public string DeliveryAddress { get; set; }
        [JsonProperty("delivery_city")] public string DeliveryCity { get; set; }
        [JsonProperty("delivery_postcode")] public string DeliveryPostCode { get; set; }
        [JsonProperty("delivery_country_code")] public string DeliveryCountryCode { get; set; }
        [JsonProperty("delivery_country")] public string DeliveryCountry { get; set; }
        [JsonProperty("delivery_point_id")] public string DeliveryPointId { get; set; }
        [JsonProperty("delivery_point_name")] public string DeliveryPointName { get; set; }
        [JsonProperty("delivery_point_address")] public string DeliveryPointAddress { get; set; }
        [JsonProperty("delivery_point_postcode")] public string DeliveryPointPostCode { get; set; }
        [JsonProperty("delivery_point_city")] public string DeliveryPointCity { get; set; }
        [JsonProperty("invoice_fullname")] public string InvoiceFullName { get; set; }
        [JsonProperty("invoice_company")] public string InvoiceCompany { get; set; }
        [JsonProperty("invoice_nip")] public string InvoiceNip { get; set; }
        [JsonProperty("invoice_address")] public string InvoiceAddress { get; set; }
        [JsonProperty("invoice_city")] public string InvoiceCity { get; set; }
        [JsonProperty("invoice_postcode")] public string InvoicePostCode { get; set; }
        [JsonProperty("invoice_country_code")] public string InvoiceCountryCode { get; set; }
        [JsonProperty("invoice_country")] public string InvoiceCountry { get; set; }
        /// <summary>
        /// Kept as the raw string; WantInvoiceBool reads it as a flag.
        /// </summary>
        [JsonProperty("want_invoice")] public string WantInvoice { get; set; }
        [JsonProperty("extra_field_1")] public string ExtraField1 { get; set; }
        [JsonProperty("extra_field_2")] public string ExtraField2 { get; set; }
        [JsonProperty("order_page")] public string OrderPage { get; set; }
        /// <summary>
        /// Starts as an empty list, so a missing "products" key leaves a usable list; an explicit
        /// JSON null sets it to null, which CalculateTotalValue and Validate both handle.
        /// </summary>
        [JsonProperty("products")] public List<OrderProduct> Products { get; set; } = new List<OrderProduct>();

        /// <summary>
        /// Only the exact string "1" counts as true; "true", "0", an empty string and null are all
        /// false.
        /// </summary>
        [JsonIgnore] public bool WantInvoiceBool => WantInvoice == "1";
        [JsonIgnore] public bool PaymentMethodCodBool => PaymentMethodCod == "1";

        /// <summary>
        /// Gross value of the products plus the delivery price.
        /// </summary>
        public decimal CalculateTotalValue()
        {
            return (Products ?? new List<OrderProduct>()).Sum(p => p.PriceBrutto * p.Quantity) + DeliveryPrice;
        }

        /// <summary>
        /// Checks that the order can be turned into a reservation; the details carry its errors.
        /// </summary>
        public bool Validate(out OrderProcessingDetails details, bool allowNotConfirmed)
        {
            // The details are built before any check, so the caller always gets them; on success
            // OrderState stays at its default NotProcessed.
            details = new OrderProcessingDetails { BaseLinkerOrderId = OrderId, LastModificationDateTime = DateTime.Now };
            details.ProcessingNumbers.ExternalId = OrderId.ToString();
            // allowNotConfirmed lets an unconfirmed order through; otherwise it is an order-level
            // error.
            if (!Confirmed && !allowNotConfirmed)
                details.AddError("Zamówienie nie zostało potwierdzone");
            // A missing or empty product list is an order-level error, and the per-product checks
            // are then skipped.
            if (Products == null || Products.Count == 0)
                details.AddError("Zamówienie nie zawiera produktów");
            else
                foreach (var product in Products)
                {
                    // Every product is checked and every problem is collected, so one order can
                    // carry several errors.
                    if (string.IsNullOrWhiteSpace(product.SKU))
                        details.AddError($"Produkt '{product.Name}' nie ma numeru SKU");
                    // Zero and negative quantities are both rejected.
                    if (product.Quantity <= 0)
                        details.AddError($"Produkt '{product.Name}' ma nieprawidłową ilość: {product.Quantity}");
                }
            if (details.Errors.Count == 0)
                return true;
            // Product errors win over order errors: an unconfirmed order whose one product lacks
            // an SKU gets NieprawidlowyProdukt, while an order that only lacks products or
            // confirmation gets NieprawidloweZamowienie. The test relies on every product message
            // starting with "Produkt".
            details.OrderState = details.Errors.Any(e => e.StartsWith("Produkt")) ? OrderProcessingState.NieprawidlowyProdukt : OrderProcessingState.NieprawidloweZamowienie;
            return false;
        }
    }

    /// <summary>
    /// BaseLinker's dates as unix seconds in local time; 0 stands for no date (DateTime.MinValue).
    /// </summary>
    public class UnixTimeConverter : JsonConverter
    {
        /// <summary>
        /// Covers both DateTime and DateTime? so one attribute serves required and optional dates.
        /// </summary>
        public override bool CanConvert(Type objectType) => objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null gives DateTime.MinValue for a DateTime property and null for a DateTime?
            // one.
            if (reader.TokenType == JsonToken.Null)
                return objectType == typeof(DateTime) ? DateTime.MinValue : (DateTime?)null;
            // Convert.ToInt64 takes a JSON number or a numeric string; any other text throws.
            var seconds = Convert.ToInt64(reader.Value);
            // 0 and negative seconds become DateTime.MinValue, even for DateTime? properties; a
            // positive value such as 86400 is read as UTC and turned into the machine's local
            // time.
            return seconds <= 0 ? DateTime.MinValue : DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var date = (DateTime)value;
            // Dates up to 1970-01-02, DateTime.MinValue included, are written as 0, which keeps
            // MinValue away from the DateTimeOffset constructor, where it is read as local time
            // and can fall out of range once shifted to UTC. Later dates are treated as local and
            // written as UTC seconds, the reverse of ReadJson.
            writer.WriteValue(date <= new DateTime(1970, 1, 2) ? 0 : new DateTimeOffset(date).ToUnixTimeSeconds());
        }
    }

    /// <summary>
    /// A product line of a BaseLinker order.
    /// </summary>
    public class OrderProduct
    {
        [JsonProperty("storage")] public string Storage { get; set; }
        [JsonProperty("storage_id")] public string StorageId { get; set; }
        [JsonProperty("order_product_id")] public string OrderProductId { get; set; }
        [JsonProperty("product_id")] public string ProductId { get; set; }
        [JsonProperty("variant_id")] public string VariantId { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("sku")] public string SKU { get; set; }
        [JsonProperty("ean")] public string EAN { get; set; }
        /// <summary>
        /// Unit gross price; the order total multiplies it by Quantity.
        /// </summary>
        [JsonProperty("price_brutto")] public decimal PriceBrutto { get; set; }
        [JsonProperty("tax_rate")] public int TaxRate { get; set; }
        [JsonProperty("quantity")] public int Quantity { get; set; }
        [JsonProperty("weight")] public decimal Weight { get; set; }
    }

    /// <summary>
    /// The root of an orders file: {"orders":[...]}.
    /// </summary>
    public class OrdersTemp
    {
        /// <summary>
        /// Null when the "orders" key is missing or null.
        /// </summary>
        [JsonProperty("orders")] public Order[] Orders { get; set; }
    }

    /// <summary>
    /// A BaseLinker order status.
    /// </summary>
    public class OrderStatus
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        /// <summary>HTML colour, e.g. "#FF0000".</summary>
        [JsonProperty("color")] public string Color { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// An entry of the BaseLinker journal (getJournalList).
    /// </summary>
    public class OrderEventLog
    {
        [JsonProperty("log_id")] public int LogId { get; set; }
        /// <summary>
        /// log_type arrives as an integer and maps by the enum's explicit numbers.
        /// </summary>
        [JsonProperty("log_type")] public OrderEventLogType LogType { get; set; }
        [JsonProperty("order_id")] public int OrderId { get; set; }
        [JsonProperty("object_id")] public int ObjectId { get; set; }
        [JsonProperty("date"), JsonConverter(typeof(UnixTimeConverter))] public DateTime Date { get; set; }

        /// <summary>
        /// Gives the log id, a colon, the date as yyyy-MM-dd HH:mm:ss, the order id, the event
        /// type's Description text and the object id, space-separated.
        /// </summary>
        public override string ToString() => $"{LogId}: {Date:yyyy-MM-dd HH:mm:ss} {OrderId} {LogType.GetString()} {ObjectId}";
    }

    /// <summary>
    /// A BaseLinker invoice of an order.
    /// </summary>
    public class Invoice
    {
        [JsonProperty("invoice_id")] public int InvoiceId { get; set; }
        [JsonProperty("order_id")] public int OrderId { get; set; }
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("series_id")] public int SeriesId { get; set; }
        [JsonProperty("external_invoice_number")] public string ExternalInvoiceNumber { get; set; }
        [JsonProperty("file_sent")] public bool FileSent { get; set; }
    }

    /// <summary>
    /// A BaseLinker numbering series of sale documents.
    /// </summary>
    public class SaleDocumentSeries
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("type")] public string Type { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
    }
}
