/*
 * Raises a static product-changed event: NotifyUpdate wraps the product in ProductChangedEventArgs
 * and fires the event through a new instance, doing nothing when no handler is attached.
 */
namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class ProductUpdateNotifier
    {
        public static event Product_ChangedEventHandler Product_Changed;
        private void OnProduct_Changed(object sender, ProductChangedEventArgs e)
        {
            if (Product_Changed != null)
            {
                Product_Changed(sender, e);
            }
        }

        public static void NotifyUpdate(object sender, Common.Interface.IProduct product)
        {
            ProductChangedEventArgs args = new ProductChangedEventArgs(product);
            // The instance only gives access to the private raiser.
            ProductUpdateNotifier notifier = new ProductUpdateNotifier(); 
            notifier.OnProduct_Changed(sender, args);
        }
    }
}
