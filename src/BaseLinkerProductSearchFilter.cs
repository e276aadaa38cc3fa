using System;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;

namespace GALBEVIA.Integrations.BaseLinker.GUI
{
    /// <summary>
    /// Kontrakt filtrów przekazywanych do usługi wyszukiwania produktów
    /// </summary>
    public class BaseLinkerProductSearchFilter:ISearchFilters
    {
        /// <summary>
        /// Identyfikator kategorii
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// identyfikator produktu
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Numer katalogowy
        /// </summary>
        public string SKU { get; set; }

        /// <summary>
        /// Nazwa produktu
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Index strony 
        /// </summary>
        public int? PageIndex { get; set; }

        /// <summary>
        ///  Funkcja zwraca true jeśli wszystkie właściwości sa puste
        /// </summary>
        /// <returns></returns>
        public virtual bool IsEmpty()
        {
            // PageIndex is not checked, so a filter that sets only a page index still counts as
            // empty. Null and empty strings both count as unset.
            return string.IsNullOrEmpty(CategoryId)
                && string.IsNullOrEmpty(ProductId)
                && string.IsNullOrEmpty(SKU)
                && string.IsNullOrEmpty(ProductName) ;
        }
    }
}
