/*
 * Plain data types that Newtonsoft.Json fills from BaseLinker category and storage lists.
 */
using Newtonsoft.Json;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// A BaseLinker category of a storage.
    /// </summary>
    public class Category
    {
        /// <summary>
        /// Lower-case names equal the JSON keys, so they map without JsonProperty attributes.
        /// </summary>
        public int category_id { get; set; }
        public string name { get; set; }
        public int parent_id { get; set; }

        public Category() { }

        public Category(int categoryId, string name, int parentId)
        {
            category_id = categoryId;
            this.name = name;
            parent_id = parentId;
        }

        /// <summary>
        /// Anything that formats a Category shows its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A BaseLinker storage (catalog).
    /// </summary>
    public class Storage
    {
        /// <summary>
        /// A string here, unlike the int category ids.
        /// </summary>
        public string storage_id { get; set; }
        public string name { get; set; }
    }
}
