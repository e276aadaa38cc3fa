/*
 * Borderless progress window hosting a BackgroundWorker that always reports progress. The form
 * attaches no DoWork handler itself, so the work is supplied through the public Worker before
 * RunWorker starts it. Abort requests cancellation and sets the Cancel field for work that polls
 * the form.
 */
using System;
using System.Windows.Forms;


namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public partial class FrmFloatingProgressBar : Form
    {
        public FrmFloatingProgressBar(int maximum, bool showCancelButton = true)
        {
            InitializeComponent();
            Worker.WorkerReportsProgress = true;
            // Cancellation support follows the button, so with the button hidden CancelAsync is
            // never requested.
            Worker.WorkerSupportsCancellation = showCancelButton;
            btnAbort.Visible = showCancelButton;
            this.ProgressBar.Maximum = maximum;
        }

        public void RunWorker()
        {
            // RunWorkerAsync throws while the worker is still busy, so start only one run at a
            // time.
            Worker.RunWorkerAsync();
            this.BringToFront();
        }

        #region Events

        private void btnAbort_Click(object sender, EventArgs e)
        {
            if (Worker.WorkerSupportsCancellation)
                Worker.CancelAsync();
            // Cancel is set even when the worker does not support cancellation, so work that polls
            // Cancel can still stop.
            Cancel = true;
        }



        #endregion

    }
}
