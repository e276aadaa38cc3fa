/*
 * Replaces the combo box's own list with a CheckedListBox hosted in a ToolStripDropDown. Items,
 * DisplayMember, ValueMember and CheckOnClick are forwarded to that list, opening the combo shows
 * the drop-down just under it, and each change of a check rewrites the combo's Text from the
 * checked items.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GALBEVIA.Common.Controls
{
    /// <summary>
    /// A combo box whose drop-down is a checked list; its text joins the checked items with ValueSeparator.
    /// </summary>
    public class VantoCheckedComboBox : ComboBox
    {
        private readonly CheckedListBox _list = new CheckedListBox { BorderStyle = BorderStyle.None, IntegralHeight = false };
        private readonly ToolStripDropDown _dropDown = new ToolStripDropDown { Padding = Padding.Empty };

        public VantoCheckedComboBox()
        {
            _dropDown.Items.Add(new ToolStripControlHost(_list) { Padding = Padding.Empty, AutoSize = false });
            // ItemCheck fires before the item's state changes, so the text update is posted with
            // BeginInvoke to run after it; without a handle it runs at once and still sees the old
            // state.
            _list.ItemCheck += (s, e) => BeginInvokeIfCreated(UpdateText);
        }

        public string ValueSeparator { get; set; } = ", ";

        public bool CheckOnClick { get => _list.CheckOnClick; set => _list.CheckOnClick = value; }

        /// <summary>
        /// These new members hide the base ones, so code that holds the control as a plain ComboBox
        /// reaches the base collection, not this list.
        /// </summary>
        public new CheckedListBox.ObjectCollection Items => _list.Items;

        public new string DisplayMember { get => _list.DisplayMember; set => _list.DisplayMember = value; }

        public new string ValueMember { get => _list.ValueMember; set => _list.ValueMember = value; }

        public CheckedListBox.CheckedItemCollection CheckedItems => _list.CheckedItems;

        public void SetItemChecked(int index, bool value)
        {
            _list.SetItemChecked(index, value);
            // SetItemChecked also raises ItemCheck, which posts a later update; this direct call
            // makes the text right immediately.
            UpdateText();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            var host = (ToolStripControlHost)_dropDown.Items[0];
            // The height fits every item plus 6 pixels, with at least one row and at most 300: 4
            // items of 16 pixels give 70, while 30 items give 486, which is capped to 300.
            host.Size = new System.Drawing.Size(Width, Math.Min(300, Math.Max(1, _list.Items.Count) * _list.ItemHeight + 6));
            _dropDown.Show(this, 0, Height);
            _list.Focus();
        }

        private void UpdateText()
        {
            Text = string.Join(ValueSeparator, _list.CheckedItems.Cast<object>().Select(_list.GetItemText));
        }

        private void BeginInvokeIfCreated(Action action)
        {
            if (IsHandleCreated) BeginInvoke(action); else action();
        }
    }
}
