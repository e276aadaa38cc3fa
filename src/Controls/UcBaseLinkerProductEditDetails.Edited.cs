using System.Globalization;
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerProductEditDetails
    {
        /// <summary>
        /// The loaded product as edited on the tab: its fields and the chosen category; a field that
        /// does not parse, the VAT placeholder or no category keeps the loaded value.
        /// </summary>
        public IProduct GetEditedProduct()
        {
            decimal Number(string text, decimal current) => decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value) ? value : current;
            var taxRate = cbTaxRate.SelectedItem as TaxRate;
            var category = cbCategory.SelectedItem as Category;
            return new BaseLinkerProduct
            {
                Id = _article.Id, Name = tbName.Text, EAN = tbEAN.Text, SKU = tbSKU.Text, ManufacturerName = tbManName.Text, Description = rtbDescription.Text,
                Quantity = (int)Number(tbQuantity.Text, _article.Quantity), PriceBrutto = Number(tbPriceBrutto.Text, _article.PriceBrutto),
                PriceNetto = Number(tbPriceNetto.Text, _article.PriceNetto), Weight = Number(tbWeight.Text, _article.Weight),
                TaxRate = taxRate == null || taxRate.Value < 0 ? _article.TaxRate : taxRate.Value,
                CategoryId = category?.category_id ?? _article.CategoryId, Features = _article.Features, Images = _article.Images
            };
        }
    }
}
