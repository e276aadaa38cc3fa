using SelroTro.Artykuly;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public static class FmArtykulyExtensions
    {
        /// <summary>The article chosen in the ERP article dialog as the delivery-cost article.</summary>
        public static int GetDeliveryCostArticleId(this FmArtykuly frmArticles)
        {
            return frmArticles.WybranyArtykul;
        }
    }
}
