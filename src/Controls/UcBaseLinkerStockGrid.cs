/*
 * Shows a list of Warehouse objects in a read-only grid and lets the user edit one at a time
 * through a dialog. LoadData stores the list and the configuration mode, then BindStockGrid
 * rebuilds the grid from a copy of the list sorted by StoreType. A double-click opens
 * FrmEditWareHouseSettings and, on OK, puts the edited model in the clicked item's place, then
 * rebinds. CellValidating checks that minimum and maximum stock cells hold integers and keeps
 * minimum at or below maximum unless the other limit is ignored.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.GUI.Enum;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerStockGrid : UserControl
    {
        /// <summary>
        /// Starts as an empty list; LoadData replaces it with the caller's list reference, so
        /// replacements made on double-click change the caller's list as well.
        /// </summary>
        private List<Warehouse> _warehouses;

        /// <summary>
        /// Currently selected warehouses list.
        /// </summary>
        public List<Warehouse> Warehouses
        {
            get { return _warehouses; }
            private set
            {
                _warehouses = value;
            }
        }

        /// <summary>
        /// Currently selected warehouses configuratin mode.
        /// </summary>
        public StocksConfigurationMode Mode { get; private set; }

        public UcBaseLinkerStockGrid()
        {
            InitializeComponent();
            _warehouses = new List<Warehouse>();
        }

        /// <param name="warehouses"></param>
        /// <param name="mode"></param>
        public void LoadData(List<Warehouse> warehouses, StocksConfigurationMode mode)
        {
            // Mode must be assigned before BindStockGrid runs, because binding reads Mode to
            // decide which columns are visible.
            Warehouses = warehouses;
            Mode = mode;
            BindStockGrid(Warehouses);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStocks_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            PrintDebug("dgvStocks_CellMouseDoubleClick");
            if (e.RowIndex < 0)
                return;
            // The bound item comes from the sorted copy, but that copy holds the same object
            // references as _warehouses, so IndexOf below finds it.
            Warehouse warehouse = dgvStocks.Rows[e.RowIndex].DataBoundItem as Warehouse;
            FrmEditWareHouseSettings settings = new FrmEditWareHouseSettings(warehouse);
            if (settings.ShowDialog() == DialogResult.OK)
            {
                // Removing and inserting at the same index keeps the list order, e.g. editing item
                // 2 of 5 leaves the new model at index 2.
                int i = _warehouses.IndexOf(warehouse);
                _warehouses.Remove(warehouse);
                _warehouses.Insert(i, settings.Model);
            }
            // Rebinds even when the dialog is cancelled, so the grid always reflects _warehouses
            // after a double-click.
            BindStockGrid(_warehouses);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStocks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            PrintDebug("dgvStocks_CellFormatting");
            Warehouse warehouse = dgvStocks.Rows[e.RowIndex].DataBoundItem as Warehouse;
            // A limit cell is grayed only when its ignore flag is set and its value is 0; an
            // ignored limit with a nonzero value keeps a white background.
            if (e.ColumnIndex == col_MinimumStock.Index)
                e.CellStyle.BackColor = warehouse.IgnoreMinimumStock && warehouse.MinimumStock == 0 ? Color.LightGray : Color.White;
            if (e.ColumnIndex == col_MaximumStock.Index)
                e.CellStyle.BackColor = warehouse.IgnoreMaximumStock && warehouse.MaximumStock == 0 ? Color.LightGray : Color.White;
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStocks_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            PrintDebug("dgvStocks_EditingControlShowing");
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStocks_EnabledChanged(object sender, EventArgs e)
        {
            // Swaps to system "disabled" colors when the grid is disabled and back to window
            // colors when it is enabled.
            dgvStocks.DefaultCellStyle.BackColor = dgvStocks.Enabled ? SystemColors.Window : SystemColors.Control;
            dgvStocks.DefaultCellStyle.ForeColor = dgvStocks.Enabled ? SystemColors.ControlText : SystemColors.GrayText;

            dgvStocks.ColumnHeadersDefaultCellStyle.BackColor = dgvStocks.Enabled ? SystemColors.Window : SystemColors.Control;
            dgvStocks.ColumnHeadersDefaultCellStyle.ForeColor = dgvStocks.Enabled ? SystemColors.ControlText : SystemColors.GrayText;

            if (!dgvStocks.Enabled)
            {
                // Clearing the current cell leaves no highlighted cell while the grid is disabled.
                dgvStocks.CurrentCell = null;
            }

            // Header visual styles must be off for the custom header colors above to show, so they
            // are turned off exactly when the grid is disabled.
            dgvStocks.EnableHeadersVisualStyles = dgvStocks.Enabled;
            dgvStocks.Refresh();
        }

        /// <param name="warehouses"></param>
        private void BindStockGrid(List<Warehouse> warehouses)
        {
            // The description, actual-stock and BaseLinker-quantity columns appear only in Article
            // mode.
            col_StoreDescription.Visible = col_ActualStock.Visible = col_QuantityForBaseLinker.Visible = Mode == StocksConfigurationMode.Article;
            dgvStocks.AutoGenerateColumns = false;
            dgvStocks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvStocks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStocks.MultiSelect = false;
            dgvStocks.AllowUserToAddRows = false;
            // A null binding source leaves the grid with no rows.
            dgvStocks.DataSource = PrepareBindingSource(warehouses);
            dgvStocks.ClearSelection();
            dgvStocks.Refresh();
        }

        /// <param name="warehouses"></param>
        /// <returns></returns>
        private BindingSource PrepareBindingSource(List<Warehouse> warehouses)
        {
            // Reads the _warehouses field and returns null for a null or empty list; otherwise
            // binds a new list ordered by StoreType, so row order can differ from the order in
            // _warehouses.
            if (_warehouses == null || _warehouses.Count < 1)
                return null;
            return new BindingSource() { DataSource = _warehouses.OrderBy(wh => wh.StoreType).ToList() };
        }


        /// <param name="methodName"></param>
        private void PrintDebug(string methodName)
        {
        }

        /// <summary>
        /// Counts CellValidating calls; the count is written to the console on each call.
        /// </summary>
        private int eFired = 0;
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvStocks_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            Console.WriteLine(string.Format("dgvStocks_CellValidating {0}", eFired++));
            if (e.ColumnIndex == col_MinimumStock.Index
                || e.ColumnIndex == col_MaximumStock.Index)
            {
                int cellValue;
                // A value that is not an integer cancels validation, which keeps the editor open
                // until the user enters a valid number.
                if (!int.TryParse(Convert.ToString(e.FormattedValue), out cellValue))
                {
                    e.Cancel = true;
                    MessageBox.Show(
                        string.Format("Dozwolone są tylko całkowite wartości liczbowe z zakresu od 0 do {0}.", int.MaxValue),
                        "Nieprawidłowa wartość komórki",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    // A negative number is replaced by 0 in the cell.
                    if (cellValue < 0)
                        dgvStocks.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;

                    // Any positive limit marks the warehouse for calculation; entering 0 leaves
                    // Calculate unchanged.
                    if (cellValue > 0)
                        (dgvStocks.Rows[e.RowIndex].DataBoundItem as Warehouse).Calculate = true;

                    if (e.ColumnIndex == col_MinimumStock.Index)
                    {
                        // The casts require the bound MaximumStock to be an int and
                        // IgnoreMaximumStock a bool. With a maximum of 10 that is not ignored,
                        // typing 15 as the minimum shows a message and sets MinimumStock to 10.
                        int max = (int)dgvStocks.Rows[e.RowIndex].Cells[col_MaximumStock.Index].Value;
                        bool ignoreMax = (bool)dgvStocks.Rows[e.RowIndex].Cells[col_IgnoreMaximumStock.Index].Value;
                        if (cellValue > max && !ignoreMax)
                        {
                            MessageBox.Show("Wartość komórki Nie może być większa od Maximum magazynu !");
                            (dgvStocks.Rows[e.RowIndex].DataBoundItem as Warehouse).MinimumStock = max;
                        }
                    }

                    if (e.ColumnIndex == col_MaximumStock.Index)
                    {
                        // This is the mirror check. With a minimum of 5 that is not ignored,
                        // typing 3 as the maximum shows a message and sets MaximumStock to 5.
                        int min = (int)dgvStocks.Rows[e.RowIndex].Cells[col_MinimumStock.Index].Value;
                        bool ignoreMin = (bool)dgvStocks.Rows[e.RowIndex].Cells[col_IgnoreMinimumStock.Index].Value;
                        if (cellValue < min && !ignoreMin)
                        {
                            MessageBox.Show("Wartość komórki Nie może być mniejsza od Minimum magazynu !");
                            (dgvStocks.Rows[e.RowIndex].DataBoundItem as Warehouse).MaximumStock = min;
                        }
                    }
                }
            }
        }
    }
}
