/*
 * Shows the last automatically downloaded order identifier and its download time from
 * ConfigCommon, reloading them from the database when the control loads and whenever the refresh
 * button is clicked.
 */
using System;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.Services.Config;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerAutoReservationDiagnostics : UserControl
    {
        #region Constructor

        public UcBaseLinkerAutoReservationDiagnostics()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void btnRefreshDiagnostics_Click(object sender, EventArgs e)
        {
            RefreshDiagnostics();
        }

        private void UcBaseLinkerAutoReservationDiagnostics_Load(object sender, EventArgs e)
        {
            // Skips config loading when the control is opened in the designer.
            if (DesignMode)
            {
                return;
            }
            ConfigLoader.Load();
            RefreshDiagnostics();
        }

        #endregion

        #region Private methods

        private void EnableTextBoxex(bool enable)
        {
            tbLastAutoDownloadedOrderId.Enabled = enable;
            tbLastAutoDownloadDateTime.Enabled = enable;
        }

        private void RefreshDiagnostics()
        {
            // The wait cursor is restored in finally even when reading the config from the
            // database throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                ConfigLoader.Config_FromDb();
                // The text boxes are enabled only while their text is written and are then
                // disabled again, so the user cannot edit them.
                EnableTextBoxex(true);
                tbLastAutoDownloadedOrderId.Text = ConfigCommon.LastAutoDownloadOrderId.ToString();
                // The format begins with a literal space, and ffff gives ten-thousandths of a
                // second; the / and : separators follow the current culture.
                tbLastAutoDownloadDateTime.Text = string.Format("{0: dd/MM/yyyy HH:mm:ss:ffff}", ConfigCommon.LastAutoDownloadOrdersDate);
                EnableTextBoxex(false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
