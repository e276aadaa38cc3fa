/*
 * Reads a product property chosen by its name as a string, mapping each of the eighteen supported
 * names to the matching IProduct member through a switch. The result is returned as object, boxed
 * when the member is a value type. A null product, an empty name or an unlisted name return null,
 * indistinguishable from a property that holds null.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using System;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Extension
{
    public static class BaseLinkerProductExtensions
    {
        public static Object GetDataPropertyValue(this IProduct product, string dataPropertyName)
        {
            // Returning null here rather than throwing lets callers pass any product reference
            // without checking it first.
            if (product == null) 
            {
                return null;
            }

            if (string.IsNullOrEmpty(dataPropertyName))
            {
                return null;
            }

            // Matching is exact and case-sensitive: "sku" or " SKU" both miss every case and
            // return null.
            switch (dataPropertyName)
            {
                case "SKU":
                    {
                        return product.SKU;
                    }
                case "Name":
                    {
                        return product.Name;
                    }
                case "CategoryId":
                    {
                        return product.CategoryId;
                    }
                case "Id":
                    {
                        return product.Id;
                    }
                case "EAN":
                    {
                        return product.EAN;
                    }
                case "ManufacturerName":
                    {
                        return product.ManufacturerName;
                    }
                case "Quantity":
                    {
                        return product.Quantity;
                    }
                case "PriceBrutto":
                    {
                        return product.PriceBrutto;
                    }
                case "PriceNetto":
                    {
                        return product.PriceNetto;
                    }
                case "TaxRate":
                    {
                        return product.TaxRate;
                    }
                case "Description":
                    { 
                        return product.Description;
                    }
                case "DescriptionExtra1":
                    {
                        return product.DescriptionExtra1;
                    }
                case "DescriptionExtra2":
                    {
                        return product.DescriptionExtra2;
                    }
                case "DescriptionExtra3":
                    {
                        return product.DescriptionExtra3;
                    }
                case "DescriptionExtra4":
                    {
                        return product.DescriptionExtra4;
                    }
                case "Weight":
                    {
                        return product.Weight;
                    }
                case "Features":
                    {
                        return product.Features;
                    }
                case "Images": 
                    {
                        return product.Images; 
                    }
                // Any name not listed lands here, including ArtId and PrefixIndex, which only the
                // ArticleBaseLinker lookup knows.
                default:
                    {
                        return null;
                    }

            }

        }
    }
}
