/*
 * Reads an article field chosen by its property name as a string, mapping five names to the
 * matching ArticleBaseLinker members through a switch. A null article, an empty name or an unknown
 * name each return null, so callers cannot tell these apart from a property whose value is null.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Extension
{
    public static class ArticleBaseLinkerExtensions
    {
        public static Object GetDataPropertyValue(this ArticleBaseLinker articlebaselinker, string dataPropertyName)
        {
            if (articlebaselinker == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(dataPropertyName))
            {
                return null;
            }

            // Matching is exact and case-sensitive; for example "name" falls to default and yields
            // null.
            switch (dataPropertyName)
            {
                case "ArtId":
                    {
                        return articlebaselinker.ArtId;
                    }
                case "CategoryId":
                    {
                        return articlebaselinker.CategoryId;
                    }
                case "Name":
                    {
                        return articlebaselinker.Name;
                    }
                case "PrefixIndex":
                    {
                        return articlebaselinker.PrefixIndex;
                    }
                case "ProductId":
                    {
                        return articlebaselinker.ProductId;
                    }
                default:
                    {
                        return null;
                    }
            }

        }
    }
}
