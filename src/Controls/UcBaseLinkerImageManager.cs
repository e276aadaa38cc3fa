using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using GALBEVIA.Integrations.BaseLinker.Common.Interface;
using GALBEVIA.Integrations.BaseLinker.GUI.Events;
using GALBEVIA.Integrations.BaseLinker.GUI.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Services;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerImageManager : UserControl
    {
        private readonly string STR_MSG_PICK_UP_FILES_OR_FOLDER = "Wybierz pliki lub folder.";
        private readonly string STR_MSG_IMAGE_LIMIT_CANOT_ADD = "Nie można dodać obrazów";
        private readonly string STR_MSG_IMAGE_LIMIT_REACHED = "Łączna liczba obrazów ({0}),przekacza dozwolony limit (16)";
        private readonly string STR_MSG_DELETE_IMAGES_TITLE = "Usuwanie obrazów";
        private readonly string STR_MSG_DELETE_IMAGES = "Zamierzasz usunać {0} obrazów, tej operacji nie można cofnać , czy kontynuować ?";
        private readonly string STR_MSG_MAIN_IMAGE_SET_TITLE = "Ustaw jako Główny";
        private readonly string STR_MSG_MAIN_IMAGE_SET_WARNING = "Tylko jeden obraz może zostać oznaczony jako główny";
        private readonly string STR_MSG_DELETE_IMAGE_TITLE = "Usuń obraz";

        #region Props
        private PictureGalleryImageInformation _mainImageInfo;
        //If user change main imageImageInfo
        //tell to Image Manager that there is new main image for product
        public PictureGalleryImageInformation MainImageInfo
        {
            get => _mainImageInfo;
            set
            {
                _mainImageInfo = value;
                // Listeners are told only about a real main image. Null or empty values are stored
                // without notice.
                if (_mainImageInfo != null && !_mainImageInfo.IsEmpty())
                {
                    ProductMainImageInfoNotifier.NotifyUpdate(this, _mainImageInfo);
                }
            }
        }

        private string[] _baseLinkerProductImages;
        public string[] BaseLinkerProductImages
        {
            get => _baseLinkerProductImages;
            set
            {
                _baseLinkerProductImages = value;
                // Assigning null stores null but leaves the gallery showing its previous images.
                if (_baseLinkerProductImages != null)
                {
                    picGalBaseLinker.LoadImages(_baseLinkerProductImages);
                }
            }
        }

        private string[] _localSourceImages;
        public string[] LocalSourceImages
        {
            get => _localSourceImages;
            set
            {
                _localSourceImages = value;
                // Any non-null array, including an empty one, reloads the source gallery.
                if (_localSourceImages != null)
                {
                    picGalSource.LoadImages(_localSourceImages);
                }
            }
        }

        //Prepared specification files in File Open Dialog
        [Category("File Filter")]
        [Browsable(true)]
        public string ImageFileFilter { get; set; } = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";

        #endregion

        #region PreparingStuff

        private Dictionary<int, ToolStripMenuItem> blImageGalleryMenuItems = new Dictionary<int, ToolStripMenuItem>();
        private IProduct _product;
        /// <summary>
        /// This must be set before any send, delete or set-main action runs.
        /// </summary>
        public void SetProduct(IProduct product)
        {
            _product = product;
        }
        #endregion



        public UcBaseLinkerImageManager()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it needs picGalBaseLinker and its
            // menu to exist.
            PreprareBaseLinkerGalleryAdditionalContextMenuItems();
        }

        #region UC EventsMethods
        //Left menuContextStrip "Add Image"
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            ctsAddImage.Show(Control.MousePosition);
        }
        //left contextMenuStrip Add from DISC
        private void AddImageFromFileMenuStripItem_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // With name and path checks off, the user can confirm the placeholder name with no
                // file selected. That is how a whole folder is chosen.
                openFileDialog.ValidateNames = false;
                openFileDialog.CheckFileExists = false;
                openFileDialog.CheckPathExists = false;

                //Always to add in valid file, but then folder are also selected.
                openFileDialog.FileName = STR_MSG_PICK_UP_FILES_OR_FOLDER;
                openFileDialog.Multiselect = true;

                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                // The image entry uses the same patterns with ';' separators, as the dialog
                // expects. FilterIndex is 1-based, so 2 selects this image entry.
                openFileDialog.Filter = $"Wszystkie pliki (*.*)|*.*; | Pliki Obrazów({ImageFileFilter}) | {ImageFileFilter.Replace(',', ';')}";

                //Default filterIndex in dialog
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;


                //Load oriignal Image preview with thumbinal
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The folder is taken from the first selected name, or from the placeholder
                    // name when only a folder was confirmed.
                    var directoryPath = Path.GetDirectoryName(openFileDialog.FileName);
                    var names = openFileDialog.FileNames;
                    // The placeholder entry is dropped, so a folder-only pick leaves the list
                    // empty and the folder is scanned below.
                    names = names
                        .Where(x => !x.Contains(STR_MSG_PICK_UP_FILES_OR_FOLDER))
                        .ToArray();

                    if (names == null || names.Length == 0)
                    {
                        // If the folder does not exist, the empty list is kept and the source
                        // gallery is loaded empty.
                        if (Directory.Exists(directoryPath))
                        {
                            names = LoadImagesFromDirectory(directoryPath);
                        }
                    }

                    LocalSourceImages = names;
                    tbSourceCatalog.Text = directoryPath;
                }
            }
        }
        //left contextMenuStrip Add from URL
        private void AddImageAsUrlMenuStripItem_Click(object sender, EventArgs e)
        {
            var imageUrl = string.Empty;
            //Add form
            using (var frmAddUrl = new FrmAddUrl())
            {
                if (frmAddUrl.ShowDialog() == DialogResult.OK)
                {
                    imageUrl = frmAddUrl.Url.Trim();
                }
            }

            //Add outputed url to gallery
            if (string.IsNullOrEmpty(imageUrl))
                return;

            if (LocalSourceImages == null)
            {
                LocalSourceImages = new string[] { imageUrl };
                return;
            }

            // The URL is appended after the existing entries. Reassigning the property reloads the
            // whole source gallery.
            var tmp = new string[LocalSourceImages.Length + 1];
            for (int i = 0; i < LocalSourceImages.Length; i++)
            {
                tmp[i] = LocalSourceImages[i];
            }

            //Add local file as URL
            tmp[LocalSourceImages.Length] = imageUrl;

            LocalSourceImages = tmp;
        }
        //all
        private string[] LoadImagesFromDirectory(string directoryPath)
        {
            var dirInfo = new DirectoryInfo(directoryPath);
            // Turns "*.jpg, *.jpeg" into the patterns "*.jpg" and "*.jpeg", each searched
            // separately in the top folder only.
            var supportedFiles = ImageFileFilter.Replace(" ", string.Empty).Split(',').ToList();
            var supportedFilesList = new List<FileInfo>();
            supportedFiles.ForEach(fileType =>
            {
                supportedFilesList.AddRange(dirInfo.GetFiles(fileType));
            });

            var images = new List<string>(0);
            foreach (var fi in supportedFilesList)
            {
                images.Add(fi.FullName);
            }
            // A file that matches more than one pattern is listed once.
            return images.Distinct().ToArray();
        }
        #endregion

        #region MainImage
        //Event method that will be  triggered
        //when to Image Info will be changed in Gallery
        internal void ChangeMainImage(PictureGalleryImageInformation mainImageInfo)
        {
            // The setter notifies listeners only for a non-null, non-empty value. The lines below
            // dereference MainImageInfo, so a null argument throws here.
            MainImageInfo = mainImageInfo;

            // TempPath falls back to OriginalPath because the double-click preview opens TempPath
            // and does nothing while it is empty.
            if (string.IsNullOrEmpty(MainImageInfo.TempPath))
            {
                MainImageInfo.TempPath = MainImageInfo.OriginalPath;
            }
            Helpers_GUI.ReplaceImage(pbMainImage, Image.FromFile(MainImageInfo.TempPath));
            Invalidate();
        }

        //Invoked when need to refresh main image in gallery,
        //because imager manager do not know
        //why method is used
        public void RefreshMainImage()
        {
            if (_baseLinkerProductImages != null
                && _baseLinkerProductImages.Count() > 0)
            {
                // The picture box is refreshed only when the first entry is an http(s) address. For
                // other types it keeps whatever it showed before.
                var imageType = ImageHelpers.GetImageStringType(_baseLinkerProductImages[0]);

                //refreshed main image is default on the index 0
                if (imageType == ImageStringType.HttpUrl || imageType == ImageStringType.HttpsUrl)
                {
                    MainImageInfo = new PictureGalleryImageInformation();

                    var url = _baseLinkerProductImages[0];

                    MainImageInfo.OriginalPath =
                        ImageHelpers.UrlToTempImageFile(url, string.Empty, "Origin");
                    MainImageInfo.TempPath = MainImageInfo.OriginalPath;
                    MainImageInfo.Name = url;

                    // When the download yields no path, the placeholder picture is shown instead.
                    if (string.IsNullOrEmpty(MainImageInfo.TempPath))
                    {
                        Helpers_GUI.ReplaceImage(pbMainImage, Properties.Resources.round_no_photography_white_48dp);
                    }
                    else
                    {
                        Helpers_GUI.ReplaceImage(pbMainImage, Image.FromFile(MainImageInfo.TempPath));
                    }
                }
            }
            else
            {
                // This is reached when there are no product images, or the array is null.
                Helpers_GUI.ReplaceImage(pbMainImage, Properties.Resources.round_no_photography_white_48dp);
            }
        }


        #endregion

        #region BaseLinkerGallery
        /// <summary>
        /// Request that product should be get
        /// then images are refreshed in gallery
        /// to match product state
        /// </summary>
        /// <param name="product_id"></param>
        public void RefreshProduct(string product_id)
        {
            // Single throws unless exactly one product comes back for the id.
            var requestedProduct = ProductHelper.GetProducts(new List<string>()
            {
                product_id
            }).Single();

            RefreshBaseLinkerGallery(requestedProduct.Images);
            ProductUpdateNotifier.NotifyUpdate(this, requestedProduct);
        }


        public void RefreshBaseLinkerGallery(string[] images)
        {
            BaseLinkerProductImages = images;
        }

        #endregion

        #region EvenCatcherHandler

        //on double click to main image
        private void pbMainImage_DoubleClick(object sender, EventArgs e)
        {
            // A preview opens only when a main image with a temp path exists.
            if (MainImageInfo == null || string.IsNullOrEmpty(MainImageInfo.TempPath))
                return;

            using (var frmImagePreview = new FrmPicturePreview()
            {
                PictureBox =
                {
                    Image = Image.FromFile(MainImageInfo.TempPath)
                }
            })
            {
                frmImagePreview.AdjustLocation();
                frmImagePreview.ShowDialog();
            }
        }

        #endregion

        #region PictureGalleryBaseLinkerHandlers
        private void picGalBaseLinker_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && sender is UcPictureGallery)
            {
                // Indices 0 and 1 are the set-main and delete items added in
                // PreprareBaseLinkerGalleryAdditionalContextMenuItems.
                blImageGalleryMenuItems[0].Enabled = ((UcPictureGallery)sender).EnableBaseLinkerFunctions;
                blImageGalleryMenuItems[1].Enabled = ((UcPictureGallery)sender).EnableBaseLinkerFunctions;
                this.picGalBaseLinker.GalleryContextmenuStrip.Show(Control.MousePosition);
            }
        }

        private void PreprareBaseLinkerGalleryAdditionalContextMenuItems()
        {
            blImageGalleryMenuItems.Add(0, new ToolStripMenuItem(STR_MSG_MAIN_IMAGE_SET_TITLE, null, setAsMainImageToolStripMenuItem_Click, name: "setAsMainImageToolStripMenuItem"));
            blImageGalleryMenuItems.Add(1, new ToolStripMenuItem(STR_MSG_DELETE_IMAGE_TITLE, null, deleteImageFromBaseLinkerToolStripMenuItem_Click, name: "deleteImageFromBaseLinkerToolStripMenuItem"));

            // The items go at the top of the gallery's existing menu, with a separator after them
            // at position 2.
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(0, blImageGalleryMenuItems[0]);
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(1, blImageGalleryMenuItems[1]);
            picGalBaseLinker.GalleryContextmenuStrip.Items.Insert(2, new ToolStripSeparator());
        }

        private void setAsMainImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picGalBaseLinker.SetSelectedImagesInformation();

            // Exactly one image must be selected. With more than one, the user is warned. With
            // none, nothing happens.
            if (picGalBaseLinker.SelectedImagesInformation.Count() != 1)
            {
                if (picGalBaseLinker.SelectedImagesInformation.Count() > 1)
                {
                    MessageBox.Show(STR_MSG_MAIN_IMAGE_SET_WARNING, STR_MSG_MAIN_IMAGE_SET_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                //..not selected images - ignored
                return;
            }

            //UI info for user that something happened and it can take a while
            SetWaitCursor();

            //First check what is old image
            var oldMainImage = picGalBaseLinker.ImagesInfo
                .Where(x => x.Value.Index == 0)
                .Select(x => x.Value).First();

            //new MainImage is choosed by user
            MainImageInfo = picGalBaseLinker.SelectedImagesInformation.First();
            MainImageInfo.TempPath = MainImageInfo.OriginalPath;
            Helpers_GUI.ReplaceImage(pbMainImage, Image.FromFile(MainImageInfo.TempPath));

            //API overite first added image and set ist as main
            //So when we inster main image as first, we also need to
            //delete base linker Oldimage and place at his point
            var imageArray = PrepareSwappedImagetoSend(
                picGalBaseLinker.ImagesInfo.Values.ToList()
                , MainImageInfo
                , oldMainImage);

            //Send images to BaseLinker; a refused send brings the old main image back
            if (!SendImagesAndRefreshProduct(imageArray))
                ChangeMainImage(oldMainImage);
            SetDefaultCursor();

            //Preeing .innerPictureBOx.Image, cleanu old reference to prevent memor leak
            GC.Collect();
        }

        /// <summary>
        /// Requires SetProduct to have been called first, because _product.Id is read
        /// unconditionally. Returns whether the service took the images.
        /// </summary>
        private bool SendImagesAndRefreshProduct(string[] ImageArray)
        {
            var operationStatus = ProductHelper.SendImages(ImageArray, _product.Id, string.Empty);

            // SendImages returns the product id on success. Any other string is treated as an
            // error text and shown as it is. The product is refreshed only on success.
            if (operationStatus != _product.Id)
            {
                MessageBox.Show(
                    operationStatus,
                    "Uwaga !",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                //Refresh product
                RefreshProduct(_product.Id);
            }

            GC.Collect();
            return operationStatus == _product.Id;
        }

        /// <summary>
        /// Builds the full image list with the chosen image moved to slot 0 and the old main image
        /// moved into the chosen image's old slot. Every other image keeps its index. Example: A at
        /// 0, B at 1, C at 2; choosing C gives [C, B, A]. Choosing the image already at index 0
        /// leaves the order as it was.
        /// </summary>
        private string[] PrepareSwappedImagetoSend(
            List<PictureGalleryImageInformation> imageInfos
            , PictureGalleryImageInformation newMainImageInfo
            , PictureGalleryImageInformation oldMainImage)
        {
            //Dictionary<ImageIndex, base64>
            var imageWithBase64 = new Dictionary<int, string>();

            //Add new main image
            imageWithBase64.Add(0, "data:" + ImageHelpers.ImageToBase64(newMainImageInfo.OriginalPath));

            //Send all images except the one at index 0
            foreach (var imgFromGalleryInfo in imageInfos.Where(x => x.Index > 0).OrderBy(x => x.Index))
            {
                // Slot 0 is filled before this loop, so the loop skips index 0. Two images with
                // the same index would make Add throw.
                imageWithBase64.Add((int)imgFromGalleryInfo.Index,
                    "data:" + ImageHelpers.ImageToBase64(imgFromGalleryInfo.OriginalPath));
            }

            //swap new mail image to  selected index place place previous main image
            // by assign new image where main image exisits
            imageWithBase64[(int)newMainImageInfo.Index] =
                "data:" + ImageHelpers.ImageToBase64(oldMainImage.OriginalPath);

            // The array length is the highest index plus one. Any index with no image is sent as
            // an empty string. Example: indices 0, 1 and 3 give four entries, and entry 2 is
            // empty.
            var final = new string[imageInfos.Max(x => x.Index).Value + 1];

            //Grab prepared ImageCache
            for (int i = 0; i < final.Length; i++)
            {
                if (imageWithBase64.ContainsKey(i))
                {
                    final[i] = imageWithBase64[i];
                }
                else
                {
                    final[i] = string.Empty;
                }
            }
            return final;
        }

        private void deleteImageFromBaseLinkerToolStripMenuItem_Click(object sender, EventArgs e)
        {

            picGalBaseLinker.SetSelectedImagesInformation();

            if (picGalBaseLinker.SelectedImagesInformation.Count() == 0)
                return;

            //UI info for user that something happened and it can take a while
            SetWaitCursor();

            var picturesToDelete = picGalBaseLinker
                .SelectedImagesInformation.Select(picinfo => picinfo.Name).ToList();

            //recording for msg
            if (MessageBox.Show(
                string.Format(STR_MSG_DELETE_IMAGES, picturesToDelete.Count()),
                STR_MSG_DELETE_IMAGES_TITLE,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Keys of ImagesInfo are compared with image Name values, so those keys must be
                // the same strings as the names.
                var imageInfoNotSelcted = picGalBaseLinker.ImagesInfo
                    .Where(kvp => !picturesToDelete.Contains(kvp.Key))
                    .ToDictionary(kp => kp.Key, kp => kp.Value);


                //info about operation; a refused send shows the images again
                var shownImages = BaseLinkerProductImages;
                BaseLinkerProductImages = imageInfoNotSelcted.Select(x => x.Key).ToArray();

                // The images that remain are re-sent as data, in dictionary order, and this list
                // replaces the product's images.
                var base64Images = new List<string>();
                foreach (var imageInfo in imageInfoNotSelcted.Values)
                {
                    base64Images.Add("data:" + ImageHelpers.ImageToBase64(imageInfo.OriginalPath));
                }

                if (!SendImagesAndRefreshProduct(base64Images.ToArray()))
                    BaseLinkerProductImages = shownImages;
            }
            // This is reached whether or not the user confirmed, so the wait cursor is always
            // cleared.
            SetDefaultCursor();

            //Preeing .innerPictureBOx.Image, cleanu old reference to prevent memor leak
            GC.Collect();
        }
        private void AddImageToBaseLinker_Click(object sender, EventArgs e)
        {
            //UI info for user that something happened and it can take a while
            SetWaitCursor();

            var images = new List<string>();

            //First save information about allready existing images in Base to prevent duplictaion images
            foreach (var imgInfo in picGalBaseLinker.ImagesInfo)
            {
                // Existing images are sent back first, as references, so they keep their positions
                // and the current main image stays at index 0. New images go after them.
                images.Add("url:" + imgInfo.Key);
            }

            //Next add most incomming images
            foreach (var imgSrcInfo in picGalSource.SelectedImagesInformation)
            {
                if (imgSrcInfo != null)
                {
                    if (ConfigCommon.NormalizeImagesBeforeUpload)
                    {
                        // This overwrites OriginalPath on the source gallery's own entry, so later
                        // reads of that entry get the normalized file.
                        imgSrcInfo.OriginalPath = ImageHelpers.NormalizeImage(imgSrcInfo.OriginalPath, string.Empty, 100, 2560, 2560);
                    }
                    images.Add("data:" + ImageHelpers.ImageToBase64(imgSrcInfo.OriginalPath));
                }
            }

            // The limit counts the existing images plus the newly selected ones. Example: 12
            // existing and 5 selected make 17, so nothing is sent. All selected images have
            // already been encoded, and possibly normalized, by this point.
            if (images.Count > 16)
            {
                MessageBox.Show(string.Format(STR_MSG_IMAGE_LIMIT_REACHED, images.Count), STR_MSG_IMAGE_LIMIT_CANOT_ADD, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SetDefaultCursor();
                return;
            }

            //SENDING
            SendImagesAndRefreshProduct(images.ToArray());
            SetDefaultCursor();

            //Preeing .innerPictureBOx.Image, cleanu old reference to prevent memor leak
            GC.Collect();
        }

        #endregion

        #region GUIStatus
        private void SetWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;

        }

        private void SetDefaultCursor()
        {
            Cursor = Cursors.Default;
        }
        #endregion
    }
}
