// Stand-in for the BaseLinker web API: a small working server on 127.0.0.1 answering the methods the
// module calls, its state in memory from seed.json, with a journal of what changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BaseLinkerApi
{
    public class BaseLinkerApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _token;
        private readonly JObject _state;
        private readonly Dictionary<string, byte[]> _images = new Dictionary<string, byte[]>();
        private readonly object _lock = new object();
        private Thread _thread;

        public int Port { get; }
        public string BaseUrl => $"http://127.0.0.1:{Port}/connector.php";

        public BaseLinkerApiServer(int port, string token, string seedPath)
        {
            Port = port;
            _token = token;
            _state = JObject.Parse(File.ReadAllText(seedPath));
            foreach (var order in Orders.Cast<JObject>())
            {
                var daysAgo = (int?)order["days_ago"];
                if (daysAgo.HasValue)
                {
                    // Seed orders may give days_ago in place of dates; it becomes date_add and
                    // date_in_status counted back from this machine's clock, something the real
                    // BaseLinker API has no counterpart for.
                    var date = DateTimeOffset.Now.AddDays(-daysAgo.Value).ToUnixTimeSeconds();
                    order.Remove("days_ago");
                    order["date_add"] = order["date_in_status"] = date;
                    order["date_confirmed"] = (bool)order["confirmed"] ? (JToken)date : 0;
                }
                // Each seeded order gets an order-creation journal entry at startup, so the
                // journal starts with one such entry per seed order.
                AddLog(1, (int)order["order_id"], 0);
            }
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        private JArray Orders => (JArray)_state["orders"];
        private JArray Journal => (JArray)(_state["journal"] ?? (_state["journal"] = new JArray()));

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception ex) { Write(context.Response, "text/plain", Encoding.UTF8.GetBytes(ex.Message), 500); }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith("/images/"))
            {
                byte[] image;
                lock (_lock) _images.TryGetValue(path.Substring(8), out image);
                if (image == null) Write(context.Response, "text/plain", Encoding.UTF8.GetBytes("not found"), 404);
                else Write(context.Response, image.Length > 1 && image[0] == 0xFF && image[1] == 0xD8 ? "image/jpeg" : "image/png", image, 200);
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            JObject answer;
            lock (_lock)
                answer = Answer(context.Request.Headers["X-BLToken"], form["method"], form["parameters"]);
            Write(context.Response, "application/json", Encoding.UTF8.GetBytes(answer.ToString(Formatting.None)), 200);
        }

        private static void Write(HttpListenerResponse response, string contentType, byte[] data, int status)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.OutputStream.Close();
        }

        private class ApiError : Exception
        {
            public string Code { get; }
            public ApiError(string code, string message) : base(message) { Code = code; }
        }

        public JObject Answer(string token, string method, string parameters)
        {
            try
            {
                if (token != _token)
                    throw new ApiError("ERROR_BAD_TOKEN", "Invalid user token");
                JObject p;
                try { p = string.IsNullOrEmpty(parameters) ? new JObject() : JObject.Parse(parameters); }
                catch (JsonException) { throw new ApiError("ERROR_PARAMETERS", "Invalid parameters"); }
                var result = Call(method ?? string.Empty, p);
                result["status"] = "SUCCESS";
                return result;
            }
            catch (ApiError error)
            {
                return new JObject { ["status"] = "ERROR", ["error_code"] = error.Code, ["error_message"] = error.Message };
            }
        }

        private JObject Call(string method, JObject p)
        {
            switch (method)
            {
                case "getStoragesList": return new JObject { ["storages"] = _state["storages"] };
                case "getCategories": return new JObject { ["categories"] = Categories(p) };
                case "addCategory": return AddCategory(p);
                case "deleteCategory": return DeleteCategory(p);
                case "addProduct": return AddProduct(p);
                case "getProductsData":
                    var ids = p["products"]?.Select(t => (string)t).ToList() ?? new List<string>();
                    return new JObject { ["products"] = new JObject(Products(p).Where(x => ids.Contains((string)x["product_id"])).Select(x => new JProperty((string)x["product_id"], x))) };
                case "getProductsList":
                    var category = (int?)p["filter_category_id"];
                    return new JObject { ["products"] = new JArray(Products(p).Where(x => category == null || (int?)x["category_id"] == category)
                        .Select(x => new JObject { ["product_id"] = x["product_id"], ["sku"] = x["sku"], ["name"] = x["name"], ["quantity"] = x["quantity"], ["price_brutto"] = x["price_brutto"] })) };
                case "getProductsQuantity":
                    return new JObject { ["products"] = new JArray(Products(p).Select(x => new JObject { ["product_id"] = x["product_id"], ["quantity"] = x["quantity"] })) };
                case "getExternalStoragesList":
                    return new JObject { ["storages"] = new JArray(_state["external_storages"].Select(s => new JObject { ["storage_id"] = s["storage_id"], ["name"] = s["name"] })) };
                case "getExternalStorageProductsQuantity":
                    var storage = _state["external_storages"].FirstOrDefault(s => (string)s["storage_id"] == (string)p["storage_id"]) ?? throw new ApiError("ERROR_STORAGE_ID", "Unknown storage_id");
                    return new JObject { ["products"] = storage["products"] };
                case "getOrders": return new JObject { ["orders"] = new JArray(FilterOrders(p)) };
                case "getOrderStatusList": return new JObject { ["statuses"] = _state["statuses"] };
                case "setOrderStatus":
                    var order = FindOrder(p);
                    if (!_state["statuses"].Any(s => (int)s["id"] == (int?)p["status_id"]))
                        throw new ApiError("ERROR_STATUS_ID", "Unknown status_id");
                    order["order_status_id"] = p["status_id"];
                    order["date_in_status"] = DateTimeOffset.Now.ToUnixTimeSeconds();
                    AddLog(18, (int)order["order_id"], (int)p["status_id"]);
                    return new JObject();
                case "setOrderFields":
                    order = FindOrder(p);
                    foreach (var field in p.Properties().Where(f => f.Name != "order_id"))
                        order[field.Name] = field.Value;
                    AddLog(16, (int)order["order_id"], 0);
                    return new JObject();
                case "addOrder": return AddOrder(p);
                case "getSeries": return new JObject { ["series"] = _state["series"] };
                case "getInvoices":
                    return new JObject { ["invoices"] = new JArray(Invoices.Where(i => p["order_id"] == null || (int)i["order_id"] == (int)p["order_id"])) };
                case "addInvoice": return AddInvoice(p);
                case "addOrderInvoiceFile":
                    var invoice = Invoices.FirstOrDefault(i => (int)i["invoice_id"] == (int?)p["invoice_id"]) ?? throw new ApiError("ERROR_INVOICE_ID", "Unknown invoice_id");
                    var file = ((string)p["file"] ?? string.Empty);
                    if (!file.StartsWith("data:"))
                        throw new ApiError("ERROR_FILE", "The file must be given as data:");
                    invoice["file_size"] = Convert.FromBase64String(file.Substring(5)).Length;
                    invoice["external_invoice_number"] = p["external_invoice_number"];
                    invoice["file_sent"] = true;
                    return new JObject();
                case "getJournalList":
                    var types = p["logs_types"]?.Select(t => (int)t).ToList();
                    return new JObject { ["logs"] = new JArray(Journal.Where(l => (int)l["log_id"] > ((int?)p["last_log_id"] ?? 0)
                        && (types == null || types.Count == 0 || types.Contains((int)l["log_type"])) && (p["order_id"] == null || (int)l["order_id"] == (int)p["order_id"]))) };
                default: throw new ApiError("ERROR_UNKNOWN_METHOD", "Unknown method " + method);
            }
        }

        private JArray Invoices => (JArray)(_state["invoices"] ?? (_state["invoices"] = new JArray()));

        private static int NextId(IEnumerable<JToken> items, string field) => items.Select(i => (int)i[field]).DefaultIfEmpty(0).Max() + 1;

        private void AddLog(int type, int orderId, int objectId)
        {
            Journal.Add(new JObject { ["log_id"] = NextId(Journal, "log_id"), ["log_type"] = type, ["order_id"] = orderId, ["object_id"] = objectId, ["date"] = DateTimeOffset.Now.ToUnixTimeSeconds() });
        }

        private JArray Categories(JObject p)
        {
            var storageId = (string)p["storage_id"];
            if (!_state["storages"].Any(s => (string)s["storage_id"] == storageId))
                throw new ApiError("ERROR_STORAGE_ID", "Unknown storage_id " + storageId);
            var all = (JObject)_state["categories"];
            return (JArray)(all[storageId] ?? (all[storageId] = new JArray()));
        }

        private JArray Products(JObject p)
        {
            Categories(p);
            var all = (JObject)_state["products"];
            return (JArray)(all[(string)p["storage_id"]] ?? (all[(string)p["storage_id"]] = new JArray()));
        }

        private JObject AddCategory(JObject p)
        {
            var categories = Categories(p);
            var name = (string)p["name"];
            if (string.IsNullOrWhiteSpace(name))
                throw new ApiError("ERROR_CATEGORY_NAME", "Empty category name");
            JToken category;
            if (p["category_id"] != null)
                category = categories.FirstOrDefault(c => (int)c["category_id"] == (int)p["category_id"]) ?? throw new ApiError("ERROR_CATEGORY_ID", "Unknown category_id");
            else
                categories.Add(category = new JObject { ["category_id"] = NextId(categories, "category_id") });
            category["name"] = name;
            category["parent_id"] = (int?)p["parent_id"] ?? 0;
            return new JObject { ["category_id"] = category["category_id"] };
        }

        private JObject DeleteCategory(JObject p)
        {
            var categories = Categories(p);
            var category = categories.FirstOrDefault(c => (int)c["category_id"] == (int?)p["category_id"]) ?? throw new ApiError("ERROR_CATEGORY_ID", "Unknown category_id");
            foreach (var child in categories.Where(c => (int)c["parent_id"] == (int)category["category_id"]))
                child["parent_id"] = category["parent_id"];
            category.Remove();
            return new JObject();
        }

        private JObject AddProduct(JObject p)
        {
            var products = Products(p);
            JObject product;
            if (!string.IsNullOrEmpty((string)p["product_id"]))
                product = (JObject)products.FirstOrDefault(x => (string)x["product_id"] == (string)p["product_id"]) ?? throw new ApiError("ERROR_PRODUCT_ID", "Unknown product_id");
            else
                products.Add(product = new JObject { ["product_id"] = NextId(products, "product_id").ToString(), ["images"] = new JArray() });
            foreach (var field in p.Properties().Where(f => f.Name != "storage_id" && f.Name != "product_id" && f.Name != "images"))
                product[field.Name] = field.Value;
            if (p["images"] is JArray images)
                product["images"] = new JArray(images.Select(i => (string)i).Where(i => !string.IsNullOrEmpty(i)).Select(StoreImage));
            return new JObject { ["product_id"] = product["product_id"] };
        }

        /// <summary>"data:" base64 is stored and served back at this server's address; "url:" is kept as given.</summary>
        private string StoreImage(string image)
        {
            if (image.StartsWith("url:"))
                return image.Substring(4);
            if (!image.StartsWith("data:"))
                throw new ApiError("ERROR_IMAGES", "An image must start with data: or url:");
            var name = Guid.NewGuid().ToString("N") + ".img";
            _images[name] = Convert.FromBase64String(image.Substring(5));
            // Unlike BaseLinker, which keeps uploaded images on its own servers, this server holds
            // them only in memory and serves them from its own local address until the process
            // ends.
            return $"http://127.0.0.1:{Port}/images/{name}";
        }

        private IEnumerable<JToken> FilterOrders(JObject p)
        {
            var withUnconfirmed = (bool?)p["get_unconfirmed_orders"] ?? false;
            return Orders.Where(o => withUnconfirmed || (bool)o["confirmed"])
                .Where(o => p["date_from"] == null || (long)o["date_add"] >= (long)p["date_from"])
                .Where(o => p["date_confirmed_from"] == null || ((bool)o["confirmed"] && (long)o["date_confirmed"] >= (long)p["date_confirmed_from"]))
                .Where(o => p["id_from"] == null || (int)o["order_id"] >= (int)p["id_from"])
                .Where(o => p["status_id"] == null || (int)o["order_status_id"] == (int)p["status_id"])
                .OrderBy(o => (long)o["date_add"]).Take(100);
        }

        private JToken FindOrder(JObject p)
        {
            return Orders.FirstOrDefault(o => (int)o["order_id"] == (int?)p["order_id"]) ?? throw new ApiError("ERROR_ORDER_NOT_FOUND", "Unknown order_id");
        }

        private JObject AddOrder(JObject p)
        {
            var order = (JObject)p.DeepClone();
            foreach (var empty in order.Properties().Where(f => f.Value.Type == JTokenType.Null).ToList())
                empty.Remove();
            order["order_id"] = NextId(Orders, "order_id");
            var now = DateTimeOffset.Now.ToUnixTimeSeconds();
            if (order["date_add"] == null) order["date_add"] = now;
            order["date_in_status"] = now;
            if (order["confirmed"] == null) order["confirmed"] = true;
            if (order["date_confirmed"] == null) order["date_confirmed"] = now;
            var productId = 1;
            foreach (var product in order["products"] ?? new JArray())
                product["order_product_id"] = (int)order["order_id"] * 100 + productId++;
            Orders.Add(order);
            AddLog(1, (int)order["order_id"], 0);
            return new JObject { ["order_id"] = order["order_id"] };
        }

        private JObject AddInvoice(JObject p)
        {
            var order = FindOrder(p);
            var series = _state["series"].FirstOrDefault(s => (int)s["id"] == (int?)p["series_id"]) ?? throw new ApiError("ERROR_SERIES_ID", "Unknown series_id");
            var id = NextId(Invoices, "invoice_id");
            Invoices.Add(new JObject
            {
                ["invoice_id"] = id, ["order_id"] = order["order_id"], ["series_id"] = series["id"],
                ["number"] = $"{series["name"]}/{id}/{DateTime.Now.Year}", ["file_sent"] = false
            });
            AddLog(7, (int)order["order_id"], id);
            return new JObject { ["invoice_id"] = id };
        }
    }
}
