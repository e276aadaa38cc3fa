using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// The module's article_baseLinker mapping: ERP article, BaseLinker product, category and the
    /// article's own stock configuration.
    /// </summary>
    public class ArticleBaseLinkerService
    {
        private const string SelectRows = "SELECT ab.art_id, ab.product_id, ab.category_id, a.prefix_indeks, a.nazwa FROM article_baseLinker ab JOIN artykuly a ON a.art_id = ab.art_id";

        /// <summary>
        /// Adds the article's row; an existing row keeps its values unless overwrite is set, and then
        /// takes the given product and category ids.
        /// </summary>
        public void InsertOrUpdateArticle_BaseLinkerCommand(ArticleBaseLinkerBase article, bool overwrite)
        {
            Db.Execute("INSERT OR IGNORE INTO article_baseLinker (art_id, product_id, category_id) VALUES (@p0, @p1, @p2)", article.ArtId, article.ProductId, article.CategoryId);
            if (overwrite)
                Db.Execute("UPDATE article_baseLinker SET product_id = @p1, category_id = @p2 WHERE art_id = @p0", article.ArtId, article.ProductId, article.CategoryId);
        }

        public List<ArticleBaseLinker> GetArticle_BaseLinkerCommand()
        {
            return Db.Query(SelectRows + " ORDER BY a.prefix_indeks").Select(ToArticle).ToList();
        }

        /// <summary>The row of the article with that index; an empty row when it is not mapped.</summary>
        public ArticleBaseLinker GetSingleArticleBySKU_BaseLinkerCommand(string sku)
        {
            return Db.Query(SelectRows + " WHERE a.prefix_indeks = @p0", sku).Select(ToArticle).FirstOrDefault() ?? new ArticleBaseLinker();
        }

        /// <summary>The article's own stock configuration as JSON, null when it follows the global one.</summary>
        public string GetSingleArticleStockConfig_BaseLinkerCommand(int artId)
        {
            return Db.Query("SELECT stock_config FROM article_baseLinker WHERE art_id = @p0", artId).Select(r => r.Str("stock_config")).FirstOrDefault();
        }

        public void SetSingleArticleStockConfig_BaseLinkerCommand(int artId, string config)
        {
            Db.Execute("INSERT OR IGNORE INTO article_baseLinker (art_id) VALUES (@p0)", artId);
            Db.Execute("UPDATE article_baseLinker SET stock_config = @p1 WHERE art_id = @p0", artId, config);
        }

        private static ArticleBaseLinker ToArticle(Dictionary<string, object> row)
        {
            return new ArticleBaseLinker
            {
                ArtId = row.Int("art_id"), ProductId = row.Str("product_id"), CategoryId = row.Str("category_id"),
                PrefixIndex = row.Str("prefix_indeks"), Name = row.Str("nazwa")
            };
        }
    }
}
