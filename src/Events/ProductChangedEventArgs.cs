/*
 * Event payload that carries one product to subscribers of the product-changed event.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using System;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class ProductChangedEventArgs : EventArgs
    {
        public IProduct Product { get; set; }
        /// <summary>
        /// Reads through to Product on each access, so it throws if Product is null.
        /// </summary>
        public string Id { get { return Product.Id; } }

        public ProductChangedEventArgs(IProduct product)
        {
            Product = product;
        }
    }
}
