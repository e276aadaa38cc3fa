using System.Collections.Generic;
using System.Linq;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers;
using GALBEVIA.Integrations.BaseLinker.Services.Service;
using Newtonsoft.Json.Linq;

namespace GALBEVIA.Integrations.BaseLinker.Services
{
    /// <summary>
    /// BaseLinker products of the first storage: read, sent and their images replaced.
    /// </summary>
    public static class ProductHelper
    {
        private static string DefaultStorageId(string storageId, out string error)
        {
            error = null;
            return string.IsNullOrEmpty(storageId) ? new StorageService().GetStorages(out error)?.FirstOrDefault()?.storage_id : storageId;
        }

        /// <summary>The BaseLinker products with these ids that exist.</summary>
        public static List<IProduct> GetProducts(List<string> ids)
        {
            var storageId = DefaultStorageId(null, out var error);
            var wanted = ids.Where(id => !string.IsNullOrEmpty(id)).ToList();
            if (storageId == null || wanted.Count == 0)
                return new List<IProduct>();
            var products = new BaseLinkerApiClient().Call<JObject>("getProductsData", new { storage_id = storageId, products = wanted }, "products", out error);
            return products == null ? new List<IProduct>() :
                products.Properties().Select(p => { var product = p.Value.ToObject<BaseLinkerProduct>(); product.Id = p.Name; return (IProduct)product; }).ToList();
        }

        /// <summary>Adds the product, or updates it when it has an id; returns its id, or null with the error set.</summary>
        public static string SendProduct(IProduct product, out string error)
        {
            var storageId = DefaultStorageId(null, out error);
            if (storageId == null)
                return null;
            var parameters = JObject.FromObject(product);
            parameters["storage_id"] = storageId;
            parameters.Remove("images");
            if (string.IsNullOrEmpty(product.Id))
                parameters.Remove("product_id");
            return (string)new BaseLinkerApiClient().Call("addProduct", parameters, out error)?["product_id"];
        }

        /// <summary>
        /// Replaces the product's images ("data:" base64 or "url:" address each); returns the product
        /// id on success, else the error text.
        /// </summary>
        public static string SendImages(string[] images, string productId, string storageId)
        {
            storageId = DefaultStorageId(storageId, out var error);
            if (storageId == null)
                return error;
            var answer = new BaseLinkerApiClient().Call("addProduct", new { storage_id = storageId, product_id = productId, images }, out error);
            return answer == null ? error : (string)answer["product_id"];
        }
    }
}
