/*
 * Broadcasts a changed gallery image to handlers of a static event: NotifyUpdate wraps the image
 * in MainImageInfoEventArgs and raises the event through a new instance that holds no state.
 * Subscribers stay attached until they unsubscribe, independent of any instance.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class ProductMainImageInfoNotifier
    {
        public static event MainImageInfo_ChangedEventHandler MainImageInfo_Changed;
        private void OnMainImageInfo_Changed(object sender, MainImageInfoEventArgs e)
        {
            // With no subscribers the event is null and nothing is invoked.
            if (MainImageInfo_Changed != null)
            {
                MainImageInfo_Changed(sender, e);
            }
        }


        public static void NotifyUpdate(object sender, PictureGalleryImageInformation imageInfo)
        {
            MainImageInfoEventArgs args = new MainImageInfoEventArgs(imageInfo);
            ProductMainImageInfoNotifier notifier = new ProductMainImageInfoNotifier();
            notifier.OnMainImageInfo_Changed(sender, args);
        }
    }
}
