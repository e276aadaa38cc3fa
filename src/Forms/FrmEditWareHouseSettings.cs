/*
 * Dialog for editing one warehouse's stock settings. Load binds read-only labels one-way and the
 * editable controls two-way to Model, so edits land in Model as they happen. Ticking an Ignore box
 * zeroes that limit and disables its field. Every close runs ValidateModel and is cancelled while
 * MIN exceeds MAX, so the caller reads the result from Model after the dialog ends.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using System;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Forms
{
    public partial class FrmEditWareHouseSettings : Form
    {

        /// <summary>
        /// The controls bind to the object held here at Load; assigning a new Warehouse afterwards
        /// leaves the bindings on the old one.
        /// </summary>
        public Warehouse Model 
        { 
            get; 
            set; 
        }

        public FrmEditWareHouseSettings(Warehouse model)
        {
            InitializeComponent();
            // The form works on a new Warehouse made from model, and BindModel and every edit
            // target this instance.
            Model = new Warehouse(model);
        }


        private void FrmEditWareHouseSettings_Load(object sender, EventArgs e)
        {
            BindModel();
            this.Refresh();
        }

        private void BindModel()
        {

            // Guarantees the bindings below always have a data source.
            if (null == Model)
                Model = new Warehouse();

            // Labels use DataSourceUpdateMode.Never because they only display; formattingEnabled
            // true lets non-string values be formatted as text.
            lblModelID.DataBindings.Add(
            new Binding("Text", Model, "ID", true,
                        DataSourceUpdateMode.Never));

            lblModelStoreName.DataBindings.Add(
            new Binding("Text", Model, "StoreName", true,
                            DataSourceUpdateMode.Never));

            lblModelStoreTypeStr.DataBindings.Add(
            new Binding("Text", Model, "StoreTypeStr", true,
                            DataSourceUpdateMode.Never));

            // Editable controls write back OnPropertyChanged, so Model changes as soon as a box is
            // ticked or a value changes, not only on OK.
            chbModelCalculate.DataBindings.Add(
            new Binding("Checked", Model, "Calculate", true,
                            DataSourceUpdateMode.OnPropertyChanged));

            tbModelStoreDescription.DataBindings.Add(
            new Binding("Text", Model, "StoreDescription", true,
                        DataSourceUpdateMode.OnPropertyChanged));

            chbModelIgnoreMaximumStock.DataBindings.Add(
            new Binding("Checked", Model, "IgnoreMaximumStock", true,
                            DataSourceUpdateMode.OnPropertyChanged));

            chbModelIgnoreMinimumStock.DataBindings.Add(
            new Binding("Checked", Model, "IgnoreMinimumStock", true,
                            DataSourceUpdateMode.OnPropertyChanged));

            // The designer sets Maximum to int.MaxValue and leaves Minimum at its default of 0, so
            // the boxes accept 0 through 2147483647.
            numModelMaximumStock.DataBindings.Add(
            new Binding("Value", Model, "MaximumStock", true,
                            DataSourceUpdateMode.OnPropertyChanged));

            numModelMinimumStock.DataBindings.Add(
            new Binding("Value", Model, "MinimumStock", true,
                            DataSourceUpdateMode.OnPropertyChanged));
        }



        /// <summary>
        /// Binding the Checked property on Load also fires this handler, so a warehouse loaded with
        /// IgnoreMaximumStock true has MaximumStock zeroed at once; unticking only re-enables the
        /// box and does not restore the earlier value.
        /// </summary>
        private void chbModelIgnoreMaximumStock_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as CheckBox;
            if (control.Checked)
                Model.MaximumStock = 0;
            numModelMaximumStock.Enabled = !control.Checked;
        }

        /// <summary>
        /// Same rule as the maximum handler, applied to MinimumStock and its box.
        /// </summary>
        private void chbModelIgnoreMinimumStock_CheckedChanged(object sender, EventArgs e)
        {
            var control = sender as CheckBox;
            if (control.Checked)
                Model.MinimumStock = 0;
            numModelMinimumStock.Enabled = !control.Checked;
        }

        /// <summary>
        /// Applies ApplyWarehouseRules to Model first, then accepts whenever either limit is
        /// ignored; otherwise MIN must not exceed MAX, and showMessage decides whether a warning
        /// box explains a failure.
        /// </summary>
        public bool ValidateModel(bool showMessage = false)
        {
            Model.ApplyWarehouseRules();

            if (Model.IgnoreMinimumStock || Model.IgnoreMaximumStock)
                return true;

            // For example MIN 10 with MAX 5 fails, while 5 with 5 passes because equal limits are
            // allowed.
            if (Model.MinimumStock > Model.MaximumStock)
            {
                if (showMessage)
                    MessageBox.Show("Wartość Minimum nie może być większa od Maximum magazynu!", "Nieprawidłowa wartość Minimum", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both DialogResult and Close lead into FormClosing, where an invalid model keeps the
            // dialog open.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void FrmEditWareHouseSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close path, including the title-bar close button, so the dialog
            // cannot be dismissed while MIN exceeds MAX unless an Ignore box is ticked.
            if (!ValidateModel(true))
            {
                e.Cancel = true;
            }
        }
    }
}
