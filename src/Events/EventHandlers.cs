/*
 * Declares the delegate signatures for product, main-image-info and selected-category change
 * events, each taking the sender and its own event-args type.
 */
namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public delegate void Product_ChangedEventHandler(object sender, ProductChangedEventArgs e);

    public delegate void MainImageInfo_ChangedEventHandler(object sender, MainImageInfoEventArgs e);

    public delegate void SelectedCategory_ChangedEventHandler(object sender, SelectedCategoryEventArgs e);
}
