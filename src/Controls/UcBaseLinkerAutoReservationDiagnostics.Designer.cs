namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    partial class UcBaseLinkerAutoReservationDiagnostics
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
            this.gbAutoReservationCreateDiagnostics = new System.Windows.Forms.GroupBox();
            this.btnRefreshDiagnostics = new System.Windows.Forms.Button();
            this.tbLastAutoDownloadDateTime = new System.Windows.Forms.TextBox();
            this.tbLastAutoDownloadedOrderId = new System.Windows.Forms.TextBox();
            this.lblLastAutoDownloadDateTime = new System.Windows.Forms.Label();
            this.lblLastAutoDownloadedOrderId = new System.Windows.Forms.Label();
            this.gbAutoReservationCreateDiagnostics.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAutoReservationCreateDiagnostics
            // 
            this.gbAutoReservationCreateDiagnostics.Controls.Add(this.btnRefreshDiagnostics);
            this.gbAutoReservationCreateDiagnostics.Controls.Add(this.tbLastAutoDownloadDateTime);
            this.gbAutoReservationCreateDiagnostics.Controls.Add(this.tbLastAutoDownloadedOrderId);
            this.gbAutoReservationCreateDiagnostics.Controls.Add(this.lblLastAutoDownloadDateTime);
            this.gbAutoReservationCreateDiagnostics.Controls.Add(this.lblLastAutoDownloadedOrderId);
            this.gbAutoReservationCreateDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAutoReservationCreateDiagnostics.Location = new System.Drawing.Point(0, 0);
            this.gbAutoReservationCreateDiagnostics.Name = "gbAutoReservationCreateDiagnostics";
            this.gbAutoReservationCreateDiagnostics.Size = new System.Drawing.Size(472, 86);
            this.gbAutoReservationCreateDiagnostics.TabIndex = 11;
            this.gbAutoReservationCreateDiagnostics.TabStop = false;
            this.gbAutoReservationCreateDiagnostics.Text = "Automatyczne zakładanie rezerwacji - Diagnostyka";
            // 
            // btnRefreshDiagnostics
            // 
            this.btnRefreshDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshDiagnostics.Location = new System.Drawing.Point(343, 58);
            this.btnRefreshDiagnostics.Name = "btnRefreshDiagnostics";
            this.btnRefreshDiagnostics.Size = new System.Drawing.Size(123, 23);
            this.btnRefreshDiagnostics.TabIndex = 4;
            this.btnRefreshDiagnostics.Text = "Odśwież Diagnostykę";
            this.btnRefreshDiagnostics.UseVisualStyleBackColor = true;
            this.btnRefreshDiagnostics.Click += new System.EventHandler(this.btnRefreshDiagnostics_Click);
            // 
            // tbLastAutoDownloadDateTime
            // 
            this.tbLastAutoDownloadDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLastAutoDownloadDateTime.Enabled = false;
            this.tbLastAutoDownloadDateTime.Location = new System.Drawing.Point(219, 36);
            this.tbLastAutoDownloadDateTime.Name = "tbLastAutoDownloadDateTime";
            this.tbLastAutoDownloadDateTime.ReadOnly = true;
            this.tbLastAutoDownloadDateTime.Size = new System.Drawing.Size(247, 20);
            this.tbLastAutoDownloadDateTime.TabIndex = 3;
            // 
            // tbLastAutoDownloadedOrderId
            // 
            this.tbLastAutoDownloadedOrderId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLastAutoDownloadedOrderId.Enabled = false;
            this.tbLastAutoDownloadedOrderId.Location = new System.Drawing.Point(219, 13);
            this.tbLastAutoDownloadedOrderId.Name = "tbLastAutoDownloadedOrderId";
            this.tbLastAutoDownloadedOrderId.ReadOnly = true;
            this.tbLastAutoDownloadedOrderId.Size = new System.Drawing.Size(247, 20);
            this.tbLastAutoDownloadedOrderId.TabIndex = 2;
            // 
            // lblLastAutoDownloadDateTime
            // 
            this.lblLastAutoDownloadDateTime.AutoSize = true;
            this.lblLastAutoDownloadDateTime.Location = new System.Drawing.Point(8, 39);
            this.lblLastAutoDownloadDateTime.Name = "lblLastAutoDownloadDateTime";
            this.lblLastAutoDownloadDateTime.Size = new System.Drawing.Size(176, 13);
            this.lblLastAutoDownloadDateTime.TabIndex = 1;
            this.lblLastAutoDownloadDateTime.Text = "Data ostatniego pobrania zamówień";
            // 
            // lblLastAutoDownloadedOrderId
            // 
            this.lblLastAutoDownloadedOrderId.AutoSize = true;
            this.lblLastAutoDownloadedOrderId.Location = new System.Drawing.Point(8, 16);
            this.lblLastAutoDownloadedOrderId.Name = "lblLastAutoDownloadedOrderId";
            this.lblLastAutoDownloadedOrderId.Size = new System.Drawing.Size(205, 13);
            this.lblLastAutoDownloadedOrderId.TabIndex = 0;
            this.lblLastAutoDownloadedOrderId.Text = "Ostatnio pobrany identyfikator zamówienia";
            // 
            // UcBaseLinkerAutoReservationDiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAutoReservationCreateDiagnostics);
            this.MinimumSize = new System.Drawing.Size(370, 86);
            this.Name = "UcBaseLinkerAutoReservationDiagnostics";
            this.Size = new System.Drawing.Size(472, 86);
            this.Load += new System.EventHandler(this.UcBaseLinkerAutoReservationDiagnostics_Load);
            this.gbAutoReservationCreateDiagnostics.ResumeLayout(false);
            this.gbAutoReservationCreateDiagnostics.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAutoReservationCreateDiagnostics;
        private System.Windows.Forms.Button btnRefreshDiagnostics;
        private System.Windows.Forms.TextBox tbLastAutoDownloadDateTime;
        private System.Windows.Forms.TextBox tbLastAutoDownloadedOrderId;
        private System.Windows.Forms.Label lblLastAutoDownloadDateTime;
        private System.Windows.Forms.Label lblLastAutoDownloadedOrderId;
    }
}
