using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Entities.SelroTro;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// Products built from ERP articles, with their BaseLinker mapping where there is one.
    /// </summary>
    public class ProductService
    {
        private const string SelectArticles = "SELECT a.*, v.wartosc AS vat, ab.product_id, ab.category_id FROM artykuly a " +
            "LEFT JOIN stawki_vat v ON v.nr = a.nr_stawki_vat LEFT JOIN article_baseLinker ab ON ab.art_id = a.art_id";

        public Product GetProductFromDB(int artId)
        {
            return Db.Query(SelectArticles + " WHERE a.art_id = @p0", artId).Select(ToProduct).FirstOrDefault();
        }

        public List<Product> GetProductsFromDB(List<string> skus)
        {
            return skus.SelectMany(sku => Db.Query(SelectArticles + " WHERE a.prefix_indeks = @p0", sku)).Select(ToProduct).ToList();
        }

        private static Product ToProduct(Dictionary<string, object> row)
        {
            int.TryParse(row.Str("category_id"), out var categoryId);
            return new Product
            {
                ArticleId = row.Int("art_id"), PrefixIndex = row.Str("prefix_indeks"), SKU = row.Str("prefix_indeks"),
                Id = row.Str("product_id"), CategoryId = categoryId, Name = row.Str("nazwa"), EAN = row.Str("ean") ?? string.Empty,
                ManufacturerName = row.Str("producent") ?? string.Empty, Description = row.Str("opis") ?? string.Empty,
                Weight = row.Dec("waga"), TaxRate = (int)row.Dec("vat")
            };
        }
    }

    /// <summary>
    /// The ERP's gross price of an article for a contractor.
    /// </summary>
    public class ContractorPriceService
    {
        /// <summary>
        /// The base net price less the contractor's discount (a negative discount, a mark-up, only
        /// when the contractor has it calculated), plus VAT, rounded to grosze.
        /// </summary>
        public decimal GetPrices(Product product, ContractorPriceInfo contractor)
        {
            var article = Db.Query("SELECT cena_bazowa FROM artykuly WHERE art_id = @p0", product.ArticleId).FirstOrDefault();
            var discount = Db.Query("SELECT rabat FROM kontrahenci WHERE kontr_id = @p0", contractor.ContractorId).Select(r => r.Dec("rabat")).FirstOrDefault();
            if (discount < 0 && !contractor.NegativeDiscount)
                discount = 0;
            var net = (article == null ? 0 : article.Dec("cena_bazowa")) * (1 - discount / 100);
            return System.Math.Round(net * (100 + product.TaxRate) / 100, 2, System.MidpointRounding.AwayFromZero);
        }
    }
}
