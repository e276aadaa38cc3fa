/*
 * Product data for the BaseLinker API. BaseLinkerProduct holds the fields that serialize, and
 * Product adds the ERP article id and index, which are JsonIgnored and never sent. SetPrices keeps
 * the net price in step with the gross price and TaxRate. The mapping and article classes are
 * plain rows that tie ERP article ids to BaseLinker product and category ids.
 */
using System;
using System.Collections.Generic;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using Newtonsoft.Json;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// A BaseLinker product, read from or sent to the API.
    /// </summary>
    public class BaseLinkerProduct : IProduct
    {
        [JsonProperty("product_id")] public string Id { get; set; }
        [JsonProperty("sku")] public string SKU { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("category_id")] public int CategoryId { get; set; }
        [JsonProperty("ean")] public string EAN { get; set; }
        [JsonProperty("man_name")] public string ManufacturerName { get; set; }
        [JsonProperty("quantity")] public int Quantity { get; set; }
        [JsonProperty("price_brutto")] public decimal PriceBrutto { get; set; }
        [JsonProperty("price_netto")] public decimal PriceNetto { get; set; }
        [JsonProperty("tax_rate")] public int TaxRate { get; set; }
        [JsonProperty("description")] public string Description { get; set; }
        [JsonProperty("description_extra1")] public string DescriptionExtra1 { get; set; }
        [JsonProperty("description_extra2")] public string DescriptionExtra2 { get; set; }
        [JsonProperty("description_extra3")] public string DescriptionExtra3 { get; set; }
        [JsonProperty("description_extra4")] public string DescriptionExtra4 { get; set; }
        [JsonProperty("weight")] public decimal Weight { get; set; }
        /// <summary>
        /// Empty rather than null by default, so a product built in code serializes as [] when
        /// nothing is added.
        /// </summary>
        [JsonProperty("features")] public List<Feature> Features { get; set; } = new List<Feature>();
        [JsonProperty("images")] public string[] Images { get; set; } = new string[0];
    }

    /// <summary>
    /// A product built from an ERP article.
    /// </summary>
    public class Product : BaseLinkerProduct
    {
        /// <summary>
        /// JsonIgnore keeps the ERP-side fields out of anything sent to BaseLinker.
        /// </summary>
        [JsonIgnore] public int ArticleId { get; set; }
        [JsonIgnore] public string PrefixIndex { get; set; }

        /// <summary>
        /// Sets the gross price and the net price under the product's VAT rate.
        /// </summary>
        public void SetPrices(decimal priceBrutto)
        {
            PriceBrutto = priceBrutto;
            // Net = gross × 100 / (100 + VAT), rounded to 2 places with halves away from zero;
            // TaxRate must be set before this call. Example: 123.00 at 23 gives 12300 / 123 =
            // 100.00, and 10.00 at 23 gives 8.1300… = 8.13; at rate 0 the net equals the gross.
            PriceNetto = Math.Round(priceBrutto * 100 / (100 + TaxRate), 2, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// A name and value pair in a product's features list.
    /// </summary>
    public class Feature
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("value")] public string Value { get; set; }
    }

    /// <summary>
    /// A named VAT rate; Value is the whole percentage used by Product.SetPrices.
    /// </summary>
    public class TaxRate
    {
        public string Name { get; set; }
        public int Value { get; set; }

        public TaxRate(string name, int value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// A row of the module's article_baseLinker mapping.
    /// </summary>
    public class ArticleBaseLinkerBase
    {
        public int ArtId { get; set; }
        public string ProductId { get; set; }
        /// <summary>
        /// A string here, while Category.category_id and BaseLinkerProduct.CategoryId are ints.
        /// </summary>
        public string CategoryId { get; set; }

        public ArticleBaseLinkerBase() { }

        public ArticleBaseLinkerBase(int artId, string productId, string categoryId)
        {
            ArtId = artId;
            ProductId = productId;
            CategoryId = categoryId;
        }
    }

    /// <summary>
    /// A mapping row with its ERP article's index and name.
    /// </summary>
    public class ArticleBaseLinker : ArticleBaseLinkerBase
    {
        public string PrefixIndex { get; set; }
        public string Name { get; set; }
    }

    public class SimpleArticle
    {
        public int Id { get; set; }
        public string PrefixIndex { get; set; }
        public string Name { get; set; }
    }
}
