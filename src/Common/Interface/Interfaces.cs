/*
 * Two property contracts: IProduct carries a product's catalog fields, stock quantity, gross and
 * net prices, tax rate, descriptions, weight, features and image list, and ISearchFilters carries
 * optional product search criteria with a way to ask whether any of them is set.
 */
using System.Collections.Generic;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;

namespace GALBEVIA.Integrations.BaseLinker.Common.Interface
{
    public interface IProduct
    {
        string Id { get; set; }
        string SKU { get; set; }
        string Name { get; set; }
        int CategoryId { get; set; }
        string EAN { get; set; }
        string ManufacturerName { get; set; }
        int Quantity { get; set; }
        decimal PriceBrutto { get; set; }
        decimal PriceNetto { get; set; }
        int TaxRate { get; set; }
        string Description { get; set; }
        string DescriptionExtra1 { get; set; }
        string DescriptionExtra2 { get; set; }
        string DescriptionExtra3 { get; set; }
        string DescriptionExtra4 { get; set; }
        decimal Weight { get; set; }
        List<Feature> Features { get; set; }
        string[] Images { get; set; }
    }

    public interface ISearchFilters
    {
        string CategoryId { get; set; }
        string ProductId { get; set; }
        string SKU { get; set; }
        string ProductName { get; set; }
        /// <summary>
        /// Nullable, so a filter can leave the page unset.
        /// </summary>
        int? PageIndex { get; set; }
        bool IsEmpty();
    }
}
