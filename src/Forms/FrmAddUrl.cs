/*
 * A fixed dialog with one text box and OK and Cancel buttons; the caller reads Url once ShowDialog
 * returns.
 */
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    /// <summary>
    /// Asks for the address of an image.
    /// </summary>
    public class FrmAddUrl : Form
    {
        private readonly TextBox tbUrl = new TextBox { Dock = DockStyle.Top };

        /// <summary>
        /// The text exactly as typed, neither trimmed nor checked, and readable whatever the dialog
        /// result.
        /// </summary>
        public string Url => tbUrl.Text;

        public FrmAddUrl()
        {
            Text = "Dodaj obraz z adresu URL";
            ClientSize = new System.Drawing.Size(480, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // Each button's DialogResult closes the dialog with that result, and AcceptButton and
            // CancelButton map Enter and Esc to these buttons.
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(tbUrl);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
