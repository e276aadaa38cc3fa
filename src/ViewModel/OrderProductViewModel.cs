/*
 * Copies one order line's identifiers, SKU, name, quantity, gross price and tax rate into a flat
 * object for display.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderProductViewModel
    {
        public string BaseLinkerId { get; set; }
        public string BaseLinkerId_second { get; set; }
        public string PrefiskIndeksSKU { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal PriceGross { get; set; }
        public int TaxRate { get; set; }

        /// <summary>
        /// The product must not be null. BaseLinkerId takes OrderProductId, the order-line id, and
        /// BaseLinkerId_second takes ProductId.
        /// </summary>
        public OrderProductViewModel(OrderProduct product)
        {
            BaseLinkerId = product.OrderProductId;
            BaseLinkerId_second = product.ProductId;
            PrefiskIndeksSKU = product.SKU;
            Name = product.Name;
            Quantity = product.Quantity;
            PriceGross = product.PriceBrutto;
            TaxRate = product.TaxRate;
        }




    }
}
