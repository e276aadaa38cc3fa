/*
 * Wrappers that each make one BaseLinker call for storages, categories or the order journal, plus
 * one ERP query for an article. A failed call gives null or 0, with the error text in the out
 * parameter.
 */
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;

namespace GALBEVIA.Integrations.BaseLinker.Services.Service
{
    public class StorageService
    {
        public Storage[] GetStorages(out string errors)
        {
            return new BaseLinkerApiClient().Call<Storage[]>("getStoragesList", null, "storages", out errors);
        }
    }

    public class CategoriesService
    {
        public Category[] GetCategories(string storageId, out string errors)
        {
            return new BaseLinkerApiClient().Call<Category[]>("getCategories", new { storage_id = storageId }, "categories", out errors);
        }

        /// <summary>Adds the category when categoryId is null, else renames that category; returns its id (0 on error).</summary>
        public int AddCategory(string storageId, string name, out string error, int? categoryId, int parentId)
        {
            // The client drops null fields, so a null categoryId is left out of the request
            // entirely.
            var answer = new BaseLinkerApiClient().Call("addCategory", new { storage_id = storageId, category_id = categoryId, name, parent_id = parentId }, out error);
            // 0 is also the failure value, so callers need the error text to tell a failure apart.
            return answer == null ? 0 : (int)answer["category_id"];
        }

        public void DeleteCategory(string storageId, int categoryId, out string error)
        {
            // The answer is discarded; only the error text shows whether the delete went through.
            new BaseLinkerApiClient().Call("deleteCategory", new { storage_id = storageId, category_id = categoryId }, out error);
        }
    }

    public class DeliveryArticleService
    {
        /// <summary>The ERP article, or null when there is none with that id.</summary>
        public SimpleArticle GetSimpleArticle(int id)
        {
            // Takes only the first matching row.
            return Db.Query("SELECT art_id, prefix_indeks, nazwa FROM artykuly WHERE art_id = @p0", id)
                .Select(r => new SimpleArticle { Id = r.Int("art_id"), PrefixIndex = r.Str("prefix_indeks"), Name = r.Str("nazwa") }).FirstOrDefault();
        }
    }

    public class JournalService
    {
        /// <summary>The journal entries of the given types after lastLogId, of one order when given.</summary>
        public System.Collections.Generic.List<OrderEventLog> GetJournalList(int[] logsTypes, int? lastLogId, int? orderId, out string error)
        {
            // A null lastLogId or orderId is left out of the request, so no filter of that kind is
            // sent.
            return new BaseLinkerApiClient().Call<System.Collections.Generic.List<OrderEventLog>>("getJournalList",
                new { last_log_id = lastLogId, logs_types = logsTypes, order_id = orderId }, "logs", out error);
        }
    }
}
