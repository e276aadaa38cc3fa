/*
 * Event payload carrying one picture-gallery image record, built by the main-image notifier and
 * handed unchanged to every subscriber.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using System;


namespace GALBEVIA.Integrations.BaseLinker.GUI.Events
{
    public class MainImageInfoEventArgs : EventArgs
    {
        public PictureGalleryImageInformation ImageInfo { get; set; }


        public MainImageInfoEventArgs(PictureGalleryImageInformation imageInfo)
        {
            ImageInfo = imageInfo;
        }
    }
}
