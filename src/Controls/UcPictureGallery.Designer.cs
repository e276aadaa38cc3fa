using System;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
	partial class UcPictureGallery
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.ctsGalleryThumbMode = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.LargeThumbinailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MediumThumbinailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SmallThumbinailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctsGalleryThumbMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctsGalleryThumbMode
			// 
			this.ctsGalleryThumbMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeThumbinailsToolStripMenuItem,
            this.MediumThumbinailsToolStripMenuItem,
            this.SmallThumbinailsToolStripMenuItem});
			this.ctsGalleryThumbMode.Name = "ctsGalleryThumbMode";
			this.ctsGalleryThumbMode.Size = new System.Drawing.Size(171, 70);
			// 
			// LargeThumbinailsToolStripMenuItem
			// 
			this.LargeThumbinailsToolStripMenuItem.Name = "LargeThumbinailsToolStripMenuItem";
			this.LargeThumbinailsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.LargeThumbinailsToolStripMenuItem.Text = "Duże Miniaturki";
			this.LargeThumbinailsToolStripMenuItem.Click += new System.EventHandler(this.LargeThumbinailsToolStripMenuItem_Click);
			// 
			// MediumThumbinailsToolStripMenuItem
			// 
			this.MediumThumbinailsToolStripMenuItem.Name = "MediumThumbinailsToolStripMenuItem";
			this.MediumThumbinailsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.MediumThumbinailsToolStripMenuItem.Text = "Średnie Miniaturki";
			this.MediumThumbinailsToolStripMenuItem.Click += new System.EventHandler(this.MediumThumbinailsToolStripMenuItem_Click);
			// 
			// SmallThumbinailsToolStripMenuItem
			// 
			this.SmallThumbinailsToolStripMenuItem.Name = "SmallThumbinailsToolStripMenuItem";
			this.SmallThumbinailsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.SmallThumbinailsToolStripMenuItem.Text = "Małe Miniaturki";
			this.SmallThumbinailsToolStripMenuItem.Click += new System.EventHandler(this.SmallThumbinailsToolStripMenuItem_Click);
			// 
			// UcPictureGallery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = false;
			this.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Name = "UcPictureGallery";
			this.Size = new System.Drawing.Size(300, 300);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UcPictureGallery_MouseClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcPictureGallery_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UcPictureGallery_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UcPictureGallery_MouseUp);
			this.Resize += new System.EventHandler(this.UcPictureGallery_Resize);
			this.ctsGalleryThumbMode.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip ctsGalleryThumbMode;
		private System.Windows.Forms.ToolStripMenuItem LargeThumbinailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MediumThumbinailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SmallThumbinailsToolStripMenuItem;
	}
}
