/*
 * Unit tests for the BaseLinker integration's common entities and helpers, run without any form:
 * orders read from API-shaped JSON and validated, warehouse stock rules, the stock configuration's
 * JSON round trip, the category tree builder, and image classification and normalization. Each
 * test builds its own input inline, so the tests share no state. The image tests write files to
 * the temporary folder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using Newtonsoft.Json;
using Xunit;

namespace BaseLinker.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Reads a getOrders-style body into OrdersTemp. Single throws unless the JSON holds
        /// exactly one order, so every case below wraps one order in the orders array.
        /// </summary>
        private static Order ApiOrder(string json) => JsonConvert.DeserializeObject<OrdersTemp>(json).Orders.Single();

        /// <summary>
        /// The total is the products plus delivery: 2.25 × 4 + 1 × 1 + 10.5 = 20.5. The COD and
        /// invoice flags are read from the strings "1" and "0".
        /// </summary>
        [Fact]
        public void OrderFromApiJsonHasFlagsTotalAndValidation()
        {
            var order = ApiOrder(@"{""orders"":[{""order_id"":7,""confirmed"":true,""date_add"":1700000000,""payment_method_cod"":""1"",""want_invoice"":""0"",
                ""delivery_price"":10.5,""products"":[{""sku"":""A"",""name"":""a"",""price_brutto"":2.25,""quantity"":4},{""sku"":""B"",""name"":""b"",""price_brutto"":1,""quantity"":1}]}]}");
            Assert.True(order.PaymentMethodCodBool);
            Assert.False(order.WantInvoiceBool);
            Assert.Equal(20.5m, order.CalculateTotalValue());
            Assert.True(order.Validate(out var details, false));
            Assert.Empty(details.Errors);
        }

        [Fact]
        public void InvalidOrdersGetTheirErrorsAndState()
        {
            var unconfirmed = ApiOrder(@"{""orders"":[{""order_id"":8,""confirmed"":false,""products"":[{""sku"":""A"",""quantity"":1}]}]}");
            // With true the unconfirmed order passes validation. With false it fails, and the
            // details carry the NieprawidloweZamowienie state and the order's id.
            Assert.True(unconfirmed.Validate(out _, true));
            Assert.False(unconfirmed.Validate(out var details, false));
            Assert.Equal(OrderProcessingState.NieprawidloweZamowienie, details.OrderState);
            Assert.Equal(8, details.BaseLinkerOrderId);

            // An empty SKU and a zero quantity each give one error, two in all, and the state
            // becomes NieprawidlowyProdukt.
            var badProduct = ApiOrder(@"{""orders"":[{""order_id"":9,""confirmed"":true,""products"":[{""sku"":"""",""name"":""bez"",""quantity"":1},{""sku"":""C"",""name"":""zero"",""quantity"":0}]}]}");
            Assert.False(badProduct.Validate(out details, false));
            Assert.Equal(2, details.Errors.Count);
            Assert.Equal(OrderProcessingState.NieprawidlowyProdukt, details.OrderState);

            // An order with no products at all fails with a single error.
            var empty = ApiOrder(@"{""orders"":[{""order_id"":10,""confirmed"":true,""products"":[]}]}");
            Assert.False(empty.Validate(out details, false));
            Assert.Single(details.Errors);
        }

        [Fact]
        public void WarehouseRulesHoldTheStockWithinItsLimits()
        {
            // 12 is above the maximum of 10, so BaseLinker gets 10. Then −3 is below the minimum
            // of 2, so it gets 2.
            var warehouse = new Warehouse { ActualStockQuantity = 12, IgnoreMaximumStock = false, MaximumStock = 10, IgnoreMinimumStock = false, MinimumStock = 2 };
            warehouse.ApplyWarehouseRules();
            Assert.Equal(10, warehouse.BaseLinkerStockQuantity);

            warehouse.ActualStockQuantity = -3;
            warehouse.ApplyWarehouseRules();
            Assert.Equal(2, warehouse.BaseLinkerStockQuantity);

            // With both limits ignored, the actual 12 passes through unchanged, and the minimum
            // and maximum are expected to drop to 0.
            warehouse.IgnoreMinimumStock = warehouse.IgnoreMaximumStock = true;
            warehouse.ActualStockQuantity = 12;
            warehouse.ApplyWarehouseRules();
            Assert.Equal(12, warehouse.BaseLinkerStockQuantity);
            Assert.Equal(0, warehouse.MinimumStock);
            Assert.Equal(0, warehouse.MaximumStock);

            // With Calculate off, the quantity sent is 0 whatever the stock is.
            warehouse.Calculate = false;
            warehouse.ApplyWarehouseRules();
            Assert.Equal(0, warehouse.BaseLinkerStockQuantity);
        }

        [Fact]
        public void StockConfigurationSurvivesItsJson()
        {
            var config = new WarehouseConfigInstance
            {
                IgnoreFixedStock = false, FixedStock = 7, IgnoreMaximumStock = false, MaximumStock = 50,
                WarehousesSettings = new List<Warehouse> { new Warehouse { ID = "1", StoreName = "Główny", StoreType = StoreType.SelroTro, Calculate = false, ActualStockQuantity = 3 } }
            };
            // Only the settings survive the ToJson/FromJson round trip. The warehouse keeps its
            // id, type and Calculate flag, while ActualStockQuantity comes back as 0.
            var copy = new WarehouseConfigInstance().FromJson(config.ToJson());
            Assert.False(copy.IgnoreFixedStock);
            Assert.Equal(7, copy.FixedStock);
            Assert.Equal(50, copy.MaximumStock);
            var warehouse = copy.WarehousesSettings.Single();
            Assert.Equal(("1", StoreType.SelroTro, false), (warehouse.ID, warehouse.StoreType, warehouse.Calculate));
            Assert.Equal(0, warehouse.ActualStockQuantity);
        }

        [Fact]
        public void CategoryTreeNestsChildrenUnderTheirParents()
        {
            // Category 5 names parent 99, which is not in the list, so it is left out of the tree.
            // Roots are the categories with parent 0, kept in input order. A node without children
            // has null Children rather than an empty list, as B shows.
            var categories = new[] { new Category(1, "A", 0), new Category(2, "A1", 1), new Category(3, "A1a", 2), new Category(4, "B", 0), new Category(5, "sierota", 99) };
            var tree = BaseLinkerHelpers.GenerateTree(categories, c => c.category_id, c => c.parent_id, 0).ToList();
            Assert.Equal(new[] { "A", "B" }, tree.Select(t => t.Item.name));
            Assert.Equal("A1a", tree[0].Children.Single().Children.Single().Item.name);
            Assert.Null(tree[1].Children);
        }

        [Fact]
        public void ImageStringsAreClassified()
        {
            // GetTempFileName creates the file, so this path counts as LocalFile. The same path
            // with a suffix does not exist and counts as Unknow.
            var file = Path.GetTempFileName();
            Assert.Equal(ImageStringType.HttpUrl, ImageHelpers.GetImageStringType("http://127.0.0.1/a.png"));
            // The scheme match ignores case.
            Assert.Equal(ImageStringType.HttpsUrl, ImageHelpers.GetImageStringType("HTTPS://host/a.png"));
            Assert.Equal(ImageStringType.Base64, ImageHelpers.GetImageStringType("data:iVBORw0KGgo="));
            Assert.Equal(ImageStringType.LocalFile, ImageHelpers.GetImageStringType(file));
            Assert.Equal(ImageStringType.Unknow, ImageHelpers.GetImageStringType(file + ".missing"));
            Assert.Equal(ImageStringType.Unknow, ImageHelpers.GetImageStringType(""));
        }

        [Fact]
        public void NormalizingKeepsImagesWithinThePixelLimits()
        {
            var large = Path.Combine(Path.GetTempPath(), "large.png");
            using (var bitmap = new Bitmap(300, 100)) bitmap.Save(large);
            // 300 × 100 limited to 150 × 150 scales by half to 150 × 50. The result goes to a new
            // path, not over the source file.
            var normalized = ImageHelpers.NormalizeImage(large, "", 100, 150, 150);
            Assert.NotEqual(large, normalized);
            using (var image = Image.FromFile(normalized))
                Assert.Equal(new Size(150, 50), image.Size);
            // The normalized file must also fit within MaxNormalizedFileSize.
            Assert.True(new FileInfo(normalized).Length <= ImageHelpers.MaxNormalizedFileSize);

            // An image already within the limits comes back as the very same path.
            Assert.Equal(large, ImageHelpers.NormalizeImage(large, "", 100, 2560, 2560));
        }
    }
}
