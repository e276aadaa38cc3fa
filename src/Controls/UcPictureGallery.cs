/*
 * Lays out image previews as a grid of SelectablePictureBox children and lets the user select them
 * by click, Ctrl+click or by dragging a rectangle over empty space. Images come either from a
 * folder (Directorypath filtered by ImageFileFilter) or from a string array given to LoadImages;
 * both paths fill the _imagesInfo dictionary, and RedrawGallery rebuilds every child box from it
 * through CreateGallery. The layout cursor and sizes (XLocation, YLocation, PicWidth, PicHeight,
 * CtrlWidth) are shared fields, so RedrawGallery must reset them before any box is created.
 * Selection lives on the boxes and is copied into SelectedImagesInformation by reading each
 * selected box's Tag.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.Helpers;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
	public partial class UcPictureGallery : UserControl
	{
		public bool EnableBaseLinkerFunctions = false;

		/// <summary>
		/// Hands out the live dictionary, so callers see later rebuilds; keys are the raw strings
		/// given to LoadImages or full file paths in folder mode.
		/// </summary>
		public Dictionary<string, PictureGalleryImageInformation> ImagesInfo => _imagesInfo;

		private Dictionary<string, PictureGalleryImageInformation> _imagesInfo = new Dictionary<string, PictureGalleryImageInformation>();
		/// <summary>
		/// Never shown directly: each placeholder gets its own Bitmap copy of it, so disposing a
		/// box's image leaves this shared resource intact.
		/// </summary>
		private Image EmptyImage = Resources.round_no_photography_black_48dp;
		private List<PictureGalleryImageInformation> _selectedImagesInformation;
		ToolTip toolTip = new ToolTip();

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public bool GenerateThumbinails { get; set; } = true;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public ThumbinailsMode ThumbinailsMode { get; set; } = ThumbinailsMode.Medium;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeSmallWidth { get; set; } = 50;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeMediumWidth { get; set; } = 100;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeLargeWidth { get; set; } = 200;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeSmallHeight { get; set; } = 50;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeMediumHeight { get; set; } = 100;

		[Category("Thumbinails Options")]
		[Browsable(true)]
		public int ThumbSizeLargeHeight { get; set; } = 200;

		[Category("Picture Distance")]
		[Browsable(true)]
		public int PictureDistance { get; set; } = 25;

		[Category("File Filter")]
		[Browsable(true)]
		public string ImageFileFilter { get; set; }

		/// <summary>
		/// A null assignment is turned into an empty list, so the Clear and Add calls elsewhere
		/// never meet a null list.
		/// </summary>
		public List<PictureGalleryImageInformation> SelectedImagesInformation
		{
			get
			{
				return _selectedImagesInformation;
			}
			set
			{
				if (value == null)
				{
					_selectedImagesInformation = new List<PictureGalleryImageInformation>();		
				}
				else
				{
					_selectedImagesInformation = value;
				}
			}
		}
		public ContextMenuStrip GalleryContextmenuStrip { get => ctsGalleryThumbMode; set => ctsGalleryThumbMode = value; }

		public Color SelectedColor { get; set; } = Color.DodgerBlue;

		public UcPictureGallery()
		{
			InitializeComponent();
			ThumbinailsMode = ThumbinailsMode.Medium;
			// The auto-property is still null when the constructor runs, so this default pattern
			// list is always installed; a value set later by a designer or caller replaces it.
			if (String.IsNullOrEmpty(ImageFileFilter))
			{
				ImageFileFilter = "*.jpg, *.jpeg, *.jpe, *.bmp, *.png, *.gif";
			}
			SelectedImagesInformation = new List<PictureGalleryImageInformation>();
		}

		/// <summary>
		/// CtrlWidth and CtrlHeight are updated only in the Resize handler; CtrlWidth is what
		/// Get_Empty_SelectablePictureBox compares against to wrap rows.
		/// </summary>
		private int CtrlWidth;
		private int CtrlHeight;
		private int PicWidth;
		private int PicHeight;
		private int XLocation;
		private int YLocation;

		/// <summary>
		/// Captures the new size before rebuilding, so the wrap test uses the current width.
		/// </summary>
		private void UcPictureGallery_Resize(object sender, EventArgs e)
		{
			this.SuspendLayout();
			CtrlHeight = this.Height;
			CtrlWidth = this.Width;
			RedrawGallery();
			this.ResumeLayout();
		}

		private string _Directory_Path;
		public string Directorypath
		{
			get { return _Directory_Path; }
			// Setting a non-empty path switches CreateGallery into folder mode on this very call.
			set { _Directory_Path = value; RedrawGallery(); }
		}

		/// <summary>
		/// Clears earlier entries and the selection, then classifies each string; Index counts up
		/// from 0 in input order, and a repeated string makes Dictionary.Add throw.
		/// </summary>
		public void LoadImages(string[] images)
		{
			_imagesInfo.Clear();
			SelectedImagesInformation.Clear();
			foreach (var image in images)
			{
				var newImageInfo = new PictureGalleryImageInformation { Index = _imagesInfo.Count };
				switch (ImageHelpers.GetImageStringType(image))
				{
					case ImageStringType.HttpUrl:
					case ImageStringType.HttpsUrl:
						newImageInfo.Name = image;
						// A web image is fetched into a temporary file, which becomes
						// OriginalPath.
						newImageInfo.OriginalPath = ImageHelpers.UrlToTempImageFile(image, "", "Origin");
						newImageInfo.TempPath = null;
						break;
					case ImageStringType.LocalFile:
						// A local file already under the temp folder is used as is; any other is
						// copied there first.
						if (image.Contains(System.IO.Path.GetTempPath()))
						{
							newImageInfo.TempPath = image;
						}
						else
						{
							newImageInfo.TempPath = ImageHelpers.ToTempImageFile(image, "", "temp");
						}
						newImageInfo.OriginalPath = image;
						break;
					case ImageStringType.Base64:
						// Base64 strings are added with only Index set.
						break;
					case ImageStringType.Unknow:
						// An unrecognised string ends the whole method: later strings are not
						// added and RedrawGallery is not called.
						return;
				}
				_imagesInfo.Add(image, newImageInfo);
			}
			RedrawGallery();
		}

		/// <summary>
		/// Restarts the layout cursor at the 25-pixel margin also used when wrapping, and fixes the
		/// box size for the current mode before any box is created.
		/// </summary>
		public void RedrawGallery()
		{
			this.SuspendLayout();
			XLocation = 25;
			YLocation = 25;
			PicWidth = GetThumbWidth();
			PicHeight = GetThumbHeight();
			CreateGallery();
			this.ResumeLayout();
		}

		/// <summary>
		/// Any mode other than Small, Medium or Large falls back to the medium size; GetThumbHeight
		/// follows the same rule.
		/// </summary>
		private int GetThumbWidth()
		{
			switch (ThumbinailsMode)
			{
				case ThumbinailsMode.Small:
					return ThumbSizeSmallWidth;
				case ThumbinailsMode.Medium:
					return ThumbSizeMediumWidth;
				case ThumbinailsMode.Large:
					return ThumbSizeLargeWidth;
				default:
					return ThumbSizeMediumWidth;
			}
		}
		private int GetThumbHeight()
		{
			switch (ThumbinailsMode)
			{
				case ThumbinailsMode.Small:
					return ThumbSizeSmallHeight;
				case ThumbinailsMode.Medium:
					return ThumbSizeMediumHeight;
				case ThumbinailsMode.Large:
					return ThumbSizeLargeHeight;
				default:
					return ThumbSizeMediumHeight;
			}
		}

		/// <summary>
		/// Builds one box at the next grid slot, wires its events and menu, loads the picture from
		/// the thumbnail or the original file, and stores the entry in Tag so selection can map
		/// back to it.
		/// </summary>
		private void DrawSelectablePictureBox(PictureGalleryImageInformation imageInfo, int index)
		{
			SelectablePictureBox spcb = Get_Empty_SelectablePictureBox(index);
			spcb.ContextMenuStrip = ctsGalleryThumbMode;
			SelectablePictureBoxAttachEvents(spcb);
			// Frees the placeholder bitmap before the real picture replaces it.
			spcb.Image.Dispose();
			if (GenerateThumbinails)
			{
				spcb.Image = Image.FromFile(imageInfo.ThumbinailPath);
			}
			else
			{
				spcb.Image = Image.FromFile(imageInfo.OriginalPath);
			}
			spcb.Tag = imageInfo;
			this.Controls.Add(spcb);
		}

		/// <summary>
		/// A right-button release on a box is handled as a click, so right-clicking also selects
		/// it; base.OnMouseUp raises the gallery's own MouseUp, whose handler then re-syncs the
		/// selection list.
		/// </summary>
		private void SelectablePictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && sender.GetType() == typeof(SelectablePictureBox))
				SelectablePictureBox_MouseClick(sender, e);
			base.OnMouseUp(e);
		}

		/// <summary>
		/// Paired with SelectablePictureBoxDetachEvents, which RemoveControls calls before a box is
		/// disposed.
		/// </summary>
		private void SelectablePictureBoxAttachEvents(SelectablePictureBox spb)
		{
			spb.MouseClick += SelectablePictureBox_MouseClick;
			spb.MouseUp += SelectablePictureBox_MouseUp;
		}

		private void SelectablePictureBoxDetachEvents(SelectablePictureBox spb)
		{
			spb.MouseClick -= SelectablePictureBox_MouseClick;
			spb.MouseUp -= SelectablePictureBox_MouseUp;
		}

		/// <summary>
		/// Places the box at the cursor, then advances it. Example with width 300, box 100,
		/// distance 25: box at x=25, cursor 150, 150+100&lt;300 so next box at 150; cursor 275,
		/// 275+100&gt;=300 so it wraps to x=25 and y grows by 125, giving two boxes per row.
		/// </summary>
		private SelectablePictureBox Get_Empty_SelectablePictureBox(int index)
		{
			SelectablePictureBox SelectablePictureBoxEmpty = new SelectablePictureBox();
			SelectablePictureBoxEmpty.Location = new Point(XLocation, YLocation);
			XLocation += PicWidth + PictureDistance;
			if (XLocation + PicWidth >= CtrlWidth)
			{
				XLocation = 25;
				YLocation += PicHeight + PictureDistance;
			}
			SelectablePictureBoxEmpty.Name = "SelectablePictureBox" + controlNameIndex;
			SelectablePictureBoxEmpty.Index = index;
			SelectablePictureBoxEmpty.Size = new Size(PicWidth, PicHeight);
			SelectablePictureBoxEmpty.TabStop = false;
			SelectablePictureBoxEmpty.Image = new Bitmap(EmptyImage);
			SelectablePictureBoxEmpty.SizeMode = PictureBoxSizeMode.Zoom;
			SelectablePictureBoxEmpty.Tag = null;
			return SelectablePictureBoxEmpty;
		}

		/// <summary>
		/// Removes all boxes first, then fills the grid from one of three sources: the folder,
		/// every stored entry, or at most the first 16 stored entries.
		/// </summary>
		private void CreateGallery()
		{
			RemoveControls();
			int index = 0;
			if (!string.IsNullOrEmpty(Directorypath))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(Directorypath);
				// "*.jpg, *.jpeg" becomes ["*.jpg", "*.jpeg"], and GetFiles runs once per pattern.
				var supportedFilesType = ImageFileFilter.Replace(" ", string.Empty).Split(',').ToList();
				List<FileInfo> supportedFilesList = new List<FileInfo>();
				supportedFilesType.ForEach(fileType => supportedFilesList.AddRange(directoryInfo.GetFiles(fileType)));
				// A file that matches more than one pattern is drawn once.
				foreach (FileInfo file in supportedFilesList.GroupBy(f => f.FullName).Select(g => g.First()))
				{
					var imgInformation = new PictureGalleryImageInformation();
					imgInformation.Name = file.Name;
					imgInformation.OriginalPath = file.FullName;
					// Keying by FullName lets a file that is already loaded reuse its entry instead
					// of throwing on Add.
					if (!_imagesInfo.ContainsKey(file.FullName))
					{
						if (GenerateThumbinails)
						{
							ImageHelpers.GenerateThumb(imgInformation, GetThumbWidth(), GetThumbHeight());
						}
						_imagesInfo.Add(file.FullName, imgInformation);
					}
					// OriginalPath equals the FullName key, so this finds either the new entry or
					// the one already stored.
					DrawSelectablePictureBox(_imagesInfo[imgInformation.OriginalPath], index);
					index++;
				}
			}
			else
			{
				if (_imagesInfo != null && _imagesInfo.Count > 0)
				{
					// If any entry has Index null or -2, every entry is drawn in dictionary order
					// with a fresh running index.
					if (_imagesInfo.Values.Any(x => x.Index == null || x.Index == -2))
					{
						foreach (var imgInformation in _imagesInfo.Values)
						{
							if (String.IsNullOrEmpty(imgInformation.ThumbinailPath) && GenerateThumbinails)
							{
								imgInformation.ThumbinailPath = ImageHelpers.GenerateThumb(imgInformation, GetThumbWidth(), GetThumbHeight());
							}
							DrawSelectablePictureBox(imgInformation, index);
							index++;
						}
					}
					else
					{
						// Caps the grid at 16 boxes: 20 entries give maxIndex 15 and boxes 0..15,
						// while 3 entries give boxes 0..2.
						var maxIndex = _imagesInfo.Count() - 1 < 15 ? _imagesInfo.Count() - 1 : 15;
						for (int i = 0; i <= maxIndex; i++)
						{
							this.Controls.Add(Get_Empty_SelectablePictureBox(i));
						}
						int j = 0;
						// Maps each enumeration position to its entry, so a box's Index (equal to
						// i above) picks the matching entry.
						Dictionary<int, KeyValuePair<string, PictureGalleryImageInformation>> sortedDict = new Dictionary<int, KeyValuePair<string, PictureGalleryImageInformation>>();
						foreach (var item in _imagesInfo)
						{
							sortedDict.Add(j, item);
							j++;
						}
						foreach (var item in GetSelectablePictureBoxes())
						{
							var control = item as SelectablePictureBox;
							var imgInformation = sortedDict[control.Index].Value;
							control.Image.Dispose();
							SelectablePictureBoxAttachEvents(control);
							control.ContextMenuStrip = ctsGalleryThumbMode;
							if (String.IsNullOrEmpty(imgInformation.ThumbinailPath) && GenerateThumbinails)
							{
								imgInformation.ThumbinailPath = ImageHelpers.GenerateThumb(imgInformation, GetThumbWidth(), GetThumbHeight());
							}
							if (GenerateThumbinails)
							{
								// An entry with no thumbnail or no original path shows the
								// built-in no-photo image instead of failing on an empty path.
								control.Image = String.IsNullOrEmpty(imgInformation.ThumbinailPath) ? Resources.round_no_photography_black_48dp : Image.FromFile(imgInformation.ThumbinailPath);
							}
							else
							{
								control.Image = String.IsNullOrEmpty(imgInformation.OriginalPath) ? Resources.round_no_photography_black_48dp : Image.FromFile(imgInformation.OriginalPath);
							}
							control.Tag = imgInformation;
						}
					}
				}
			}
		}

		private void SelectablePictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			if (sender is SelectablePictureBox spb)
			{
				if (ModifierKeys.HasFlag(Keys.Control))
				{
					spb.Selected = true;
				}
				else
				{
					SelectedImagesInformation.Clear();
					SetSelectablePictureBoxSelectFalse();
					spb.Selected = true;
				}
				SetSelectedImagesInformation();
			}
			base.OnMouseClick(e);
		}

		/// <summary>
		/// Filters Controls lazily, so the result reflects the collection at the moment it is
		/// enumerated.
		/// </summary>
		private IEnumerable<object> GetSelectablePictureBoxes()
		{
			foreach (Control c in this.Controls)
			{
				if (c is SelectablePictureBox)
				{
					yield return c;
				}
			}
		}

		private void SetSelectablePictureBoxSelectFalse()
		{
			foreach (Control c in this.Controls)
			{
				if (c is SelectablePictureBox)
				{
					(c as SelectablePictureBox).Selected = false;
					(c as SelectablePictureBox).Invalidate();
				}
			}
		}

		/// <summary>
		/// Clears every box first, then selects those whose bounds meet the dragged rectangle; both
		/// are in the gallery's client coordinates.
		/// </summary>
		private void SetSelectablePictureBoxSelectTrueForIntersectedControls()
		{
			SetSelectablePictureBoxSelectFalse();
			foreach (Control c in this.Controls)
			{
				if (c is SelectablePictureBox)
				{
					Rectangle c1Rectangle = new Rectangle(c.Left, c.Top, c.Width, c.Height);
					if (_endRectangle.IntersectsWith(c1Rectangle))
					{
						(c as SelectablePictureBox).Selected = true;
						(c as SelectablePictureBox).Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Metoda sprawdza wszystkie zaznaczone image'e obiektu SelectablePictureBox i zaznaczone dodaje do kontenera SelectedImagesInformation,
		/// dzięki czemu można uzyskać informacje o zaznaczonych obrazach
		/// </summary>
		public void SetSelectedImagesInformation()
		{
			// Rebuilds the list from scratch in Controls order; boxes with no entry in Tag are
			// skipped and an entry shared by two boxes is listed once.
			SelectedImagesInformation.Clear();
			foreach (Control item in GetSelectablePictureBoxes())
			{
				if ((item as SelectablePictureBox).Selected)
				{
					var pictureGalleryImageInformation = (item as SelectablePictureBox).Tag as PictureGalleryImageInformation;
					if (pictureGalleryImageInformation != null && !this.SelectedImagesInformation.Contains(pictureGalleryImageInformation))
					{
						this.SelectedImagesInformation.Add(pictureGalleryImageInformation);
					}					
				}
			}
		}

		private int controlNameIndex = 0;
		/// <summary>
		/// Each pass frees a box's image, unhooks its handlers, disposes and removes it; the outer
		/// loop repeats passes until Controls is empty, so a box not reached in one pass is handled
		/// by the next.
		/// </summary>
		private void RemoveControls()
		{
			controlNameIndex = 0;
			bool exit = false;
			while (!exit)
			{
				foreach (Control c in this.Controls)
				{
					if (c is SelectablePictureBox)
					{
						if ((c as SelectablePictureBox).Image != null)
						{
							(c as SelectablePictureBox).Image.Dispose();
						}
						SelectablePictureBoxDetachEvents(c as SelectablePictureBox);
						c.Dispose();
						this.Controls.Remove(c);
					}
				}
				exit = this.Controls.Count == 0;
			}
		}

		/// <summary>
		/// Only the box size changes for entries that already have a thumbnail file; the Zoom size
		/// mode scales that picture to fit.
		/// </summary>
		private void ChangeGalleryMode(ThumbinailsMode mode)
		{
			this.ThumbinailsMode = mode;
			RedrawGallery();
		}

		private void UcPictureGallery_MouseClick(object sender, MouseEventArgs e)
		{
			// A right-click on empty space opens the mode menu at the cursor;
			// Control.MousePosition is in screen coordinates, as Show expects.
			if (sender.GetType() != typeof(SelectablePictureBox) && e.Button == MouseButtons.Right)
			{
				ctsGalleryThumbMode.Show(Control.MousePosition);
			}
		}

		private void LargeThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeGalleryMode(ThumbinailsMode.Large);
		}

		private void MediumThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeGalleryMode(ThumbinailsMode.Medium);
		}

		private void SmallThumbinailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeGalleryMode(ThumbinailsMode.Small);
		}

		private Point _startPos;
		private Point _currentPos;
		private bool _drawing = false;
		private Rectangle _endRectangle;

		/// <summary>
		/// Normalizes the drag so it works in any direction: start (50,80) and current (20,100)
		/// give x 20, y 80, width 30, height 20.
		/// </summary>
		private Rectangle GetRectangle()
		{
			return new Rectangle(
				Math.Min(_startPos.X, _currentPos.X),
				Math.Min(_startPos.Y, _currentPos.Y),
				Math.Abs(_startPos.X - _currentPos.X),
				Math.Abs(_startPos.Y - _currentPos.Y));
		}

		private void UcPictureGallery_MouseDown(object sender, MouseEventArgs e)
		{
			// Any button starts a drag; both points start equal, so the rectangle is empty until
			// the mouse moves.
			_currentPos = _startPos = e.Location;
			_drawing = true;
		}

		private void UcPictureGallery_MouseMove(object sender, MouseEventArgs e)
		{
			_currentPos = e.Location;
			if (_drawing)
			{
				// Invalidating forces OnPaint to draw the rectangle at its new size.
				this.Invalidate();
			}
		}

		private void UcPictureGallery_MouseUp(object sender, MouseEventArgs e)
		{
			if (_drawing)
			{
				_drawing = false;
				// A click on empty space with no drag gives a zero-size rectangle that meets no
				// box, so it clears every selection.
				_endRectangle = GetRectangle();
				SetSelectablePictureBoxSelectTrueForIntersectedControls();
				this.Invalidate();
			}
			// Runs even when no drag was active, which is what re-syncs the list when a box
			// forwards its MouseUp here.
			SetSelectedImagesInformation();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Alpha 128 of 255 keeps the drag rectangle half transparent; it is painted after the
			// base so it lies over the background.
			using (var semiTransparetBrush = new SolidBrush(Color.FromArgb(128, 137, 196, 244)))
			{
				if (_drawing)
				{
					using (var region = new Region(GetRectangle()))
						e.Graphics.FillRegion(semiTransparetBrush, region);
				}
			}
		}
	}
}
