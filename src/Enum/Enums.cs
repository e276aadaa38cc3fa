using System.ComponentModel;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Enum
{
    /// <summary>Which stock configuration FrmConfigStocks2 edits: the global one or an article's own.</summary>
    public enum StocksConfigurationMode { Common, Article }

    public enum ViewMode { Default, EditArticle, EditProduct }

    public enum InitTabPage { Default, Delivery, SaleDocument, PickUpPoint }

    public enum ThumbinailsMode { Small, Medium, Large }

    public enum OrderDocumentKind
    {
        [Description("Faktura")] Invoice,
        [Description("Paragon")] Receipt
    }
}
