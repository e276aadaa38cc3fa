namespace GALBEVIA.Integrations.BaseLinker.GUI
{
    partial class UcBaseLinkerCategories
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
            this.components = new System.ComponentModel.Container();
            this.tvCategories = new System.Windows.Forms.TreeView();
            this.ctxCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxAddCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxEditCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxDeleteCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.pgCategoryDetails = new System.Windows.Forms.PropertyGrid();
            this.ctxCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvCategories
            // 
            this.tvCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvCategories.HideSelection = false;
            this.tvCategories.Location = new System.Drawing.Point(0, 0);
            this.tvCategories.MinimumSize = new System.Drawing.Size(189, 336);
            this.tvCategories.Name = "tvCategories";
            this.tvCategories.Size = new System.Drawing.Size(189, 339);
            this.tvCategories.TabIndex = 0;
            this.tvCategories.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvCategories_AfterLabelEdit);
            this.tvCategories.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.tvCategories_NodeMouseHover);
            this.tvCategories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategories_AfterSelect);
            this.tvCategories.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvCategories_NodeMouseClick);
            this.tvCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCategories_MouseDown);
            this.tvCategories.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvCategories_MouseMove);
            // 
            // ctxCategory
            // 
            this.ctxCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxAddCategory,
            this.ctxEditCategory,
            this.ctxDeleteCategory});
            this.ctxCategory.Name = "ctxCategory";
            this.ctxCategory.Size = new System.Drawing.Size(197, 70);
            // 
            // ctxAddCategory
            // 
            this.ctxAddCategory.Name = "ctxAddCategory";
            this.ctxAddCategory.Size = new System.Drawing.Size(196, 22);
            this.ctxAddCategory.Text = "Dodaj Kategorię";
            this.ctxAddCategory.Click += new System.EventHandler(this.ctxAddCategory_Click);
            // 
            // ctxEditCategory
            // 
            this.ctxEditCategory.Name = "ctxEditCategory";
            this.ctxEditCategory.Size = new System.Drawing.Size(196, 22);
            this.ctxEditCategory.Text = "Zmień Nazwę Kategorii";
            this.ctxEditCategory.Click += new System.EventHandler(this.ctxEditCategory_Click);
            // 
            // ctxDeleteCategory
            // 
            this.ctxDeleteCategory.Name = "ctxDeleteCategory";
            this.ctxDeleteCategory.Size = new System.Drawing.Size(196, 22);
            this.ctxDeleteCategory.Text = "Usuń Kategorię";
            this.ctxDeleteCategory.Click += new System.EventHandler(this.ctxDeleteCategory_Click);
            // 
            // pgCategoryDetails
            // 
            this.pgCategoryDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgCategoryDetails.HelpVisible = false;
            this.pgCategoryDetails.Location = new System.Drawing.Point(0, 339);
            this.pgCategoryDetails.MinimumSize = new System.Drawing.Size(189, 130);
            this.pgCategoryDetails.Name = "pgCategoryDetails";
            this.pgCategoryDetails.Size = new System.Drawing.Size(192, 130);
            this.pgCategoryDetails.TabIndex = 1;
            this.pgCategoryDetails.ToolbarVisible = false;
            // 
            // UcBaseLinkerCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tvCategories);
            this.Controls.Add(this.pgCategoryDetails);
            this.Name = "UcBaseLinkerCategories";
            this.Size = new System.Drawing.Size(192, 469);
            this.ctxCategory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvCategories;
        private System.Windows.Forms.ContextMenuStrip ctxCategory;
        private System.Windows.Forms.ToolStripMenuItem ctxAddCategory;
        private System.Windows.Forms.ToolStripMenuItem ctxEditCategory;
        private System.Windows.Forms.ToolStripMenuItem ctxDeleteCategory;
        private System.Windows.Forms.PropertyGrid pgCategoryDetails;
    }
}
