using System;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public partial class FrmPicturePreview : Form
    {
        /// <summary>
        /// Oknom do wyświetlania podglądu zdjeć.
        /// </summary>
        public FrmPicturePreview()
        {
            InitializeComponent();
        }

        public FrmPicturePreview(string path)
        {
            InitializeComponent();
            // Image.FromFile keeps the file locked until the image is disposed, which happens in
            // CleanControl on closing.
            this.pbPreview.Image = System.Drawing.Image.FromFile(path);
            AdjustLocation();
        }

        /// <summary>
        /// Metoda ustala początkową pozycję okna na środku wyświetlanego ekranu. Ponadto dopasowuje rozmiar do wyświetlacza lub gdy zdjęcie jest mniejsze wg. jego rozmiaru.
        /// </summary>
        public void AdjustLocation()
        {
            try
            {
                var activeScreen = Screen.FromPoint(Cursor.Position);
                // Manual start position lets the Left and Top set below take effect.
                this.StartPosition = FormStartPosition.Manual;
                // The image size is used when it is smaller than the screen in both dimensions;
                // an image as large in either takes the full screen bounds. For example,
                // 800x2000 on a 1920x1080 screen gives a 1920x1080 window.
                if (this.pbPreview.Image.Size.Width < activeScreen.Bounds.Width && this.pbPreview.Image.Size.Height < activeScreen.Bounds.Height)
                {
                    this.Width = pbPreview.Image.Size.Width;
                    this.Height = pbPreview.Image.Size.Height;
                }
                else
                {
                    this.Width = activeScreen.Bounds.Width;
                    this.Height = activeScreen.Bounds.Height;
                }
                // Centres the window on the screen under the cursor: left = screen left + screen
                // width/2 - window width/2, using integer division.
                this.Left = activeScreen.Bounds.Left + activeScreen.Bounds.Width / 2 - Width / 2;
                this.Top = activeScreen.Bounds.Top + activeScreen.Bounds.Height / 2 - Height / 2;
                this.Location.Offset(Left-pbPreview.Image.Width/2,Top-pbPreview.Image.Height/2);

            }
            catch (Exception ex)
            {
                throw ex;            
            }
        }


        public PictureBox PictureBox { get { return pbPreview; } }

        #region Event handlers

        private void pbPreview_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Metoda odłącza wszystkie zdarzenia od obrazka dodane na etapie inicjacji, wywoływane w momencie zamykania okna.
        /// </summary>
        private void CleanControl()
        {
            pbPreview.SizeChanged -= new EventHandler(PicturePreviewForm_SizeChanged);
            if (pbPreview.Image != null)
                pbPreview.Image.Dispose();
        }

        /// <summary>
        /// An image wider or taller than the form is zoomed to fit, otherwise it is shown at
        /// native size, centred.
        /// </summary>
        private void PicturePreviewForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.PictureBox.Image == null)
                return;

            if (pbPreview.Image.Size.Width > this.Width || pbPreview.Image.Size.Height > this.Height)
                pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            else
                pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        private void PicturePreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CleanControl();
        }
        #endregion
    }
}
