namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerJournal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ccmbOrderEventTypes = new GALBEVIA.Common.Controls.VantoCheckedComboBox();
            this.btnGetJournalSelected = new System.Windows.Forms.Button();
            this.btnGetJournalAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ccmbOrderEventTypes
            // 
            this.ccmbOrderEventTypes.CheckOnClick = true;
            this.ccmbOrderEventTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.ccmbOrderEventTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ccmbOrderEventTypes.DropDownHeight = 1;
            this.ccmbOrderEventTypes.FormattingEnabled = true;
            this.ccmbOrderEventTypes.IntegralHeight = false;
            this.ccmbOrderEventTypes.Location = new System.Drawing.Point(0, 0);
            this.ccmbOrderEventTypes.Name = "ccmbOrderEventTypes";
            this.ccmbOrderEventTypes.Size = new System.Drawing.Size(769, 21);
            this.ccmbOrderEventTypes.TabIndex = 0;
            this.ccmbOrderEventTypes.ValueSeparator = ", ";
            // 
            // btnGetJournalSelected
            // 
            this.btnGetJournalSelected.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGetJournalSelected.Location = new System.Drawing.Point(657, 21);
            this.btnGetJournalSelected.MaximumSize = new System.Drawing.Size(112, 22);
            this.btnGetJournalSelected.MinimumSize = new System.Drawing.Size(112, 22);
            this.btnGetJournalSelected.Name = "btnGetJournalSelected";
            this.btnGetJournalSelected.Size = new System.Drawing.Size(112, 22);
            this.btnGetJournalSelected.TabIndex = 1;
            this.btnGetJournalSelected.Text = "GetJournalSelected";
            this.btnGetJournalSelected.UseVisualStyleBackColor = true;
            // 
            // btnGetJournalAll
            // 
            this.btnGetJournalAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGetJournalAll.Location = new System.Drawing.Point(580, 21);
            this.btnGetJournalAll.MaximumSize = new System.Drawing.Size(77, 22);
            this.btnGetJournalAll.MinimumSize = new System.Drawing.Size(77, 22);
            this.btnGetJournalAll.Name = "btnGetJournalAll";
            this.btnGetJournalAll.Size = new System.Drawing.Size(77, 22);
            this.btnGetJournalAll.TabIndex = 2;
            this.btnGetJournalAll.Text = "GetJournalAll";
            this.btnGetJournalAll.UseVisualStyleBackColor = true;
            // 
            // UcBaseLinkerJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGetJournalAll);
            this.Controls.Add(this.btnGetJournalSelected);
            this.Controls.Add(this.ccmbOrderEventTypes);
            this.Name = "UcBaseLinkerJournal";
            this.Size = new System.Drawing.Size(769, 44);
            this.Load += new System.EventHandler(this.UcBaseLinkerJournal_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GALBEVIA.Common.Controls.VantoCheckedComboBox ccmbOrderEventTypes;
        private System.Windows.Forms.Button btnGetJournalSelected;
        private System.Windows.Forms.Button btnGetJournalAll;
    }
}
