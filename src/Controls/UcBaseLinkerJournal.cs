/*
 * A user control where the user picks which order event types to fetch from the journal, then
 * triggers the fetch. On load it fills the checked combo box from an OrderEventsViewCollection,
 * showing each item's OrderEventDescription with Value as its value, and checks only the items
 * that GetNewPurchaseList returns. The "all" handler checks every item and then calls the
 * "selected" handler. That handler passes the checked items' values to
 * JournalService.GetJournalList, with the other two arguments null, and shows any returned error
 * in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.GUI.ViewModel;
using GALBEVIA.Integrations.BaseLinker.Services.Service;

namespace GALBEVIA.Integrations.BaseLinker.GUI.Controls
{
    public partial class UcBaseLinkerJournal : UserControl
    {
        /// <summary>
        /// Stays null until Load runs, so the default-check method returns early if it is called
        /// before then.
        /// </summary>
        OrderEventsViewCollection _journalEvents { get; set; }
        public UcBaseLinkerJournal()
        {
            InitializeComponent();
            
            
        }

        private void UcBaseLinkerJournal_Load(object sender, EventArgs e)
        {
            _journalEvents = new OrderEventsViewCollection();
            ccmbOrderEventTypes.Items.AddRange(_journalEvents.Items.ToArray());
            ccmbOrderEventTypes.DisplayMember = "OrderEventDescription";
            ccmbOrderEventTypes.ValueMember = "Value";
            ccmbOrderEventTypes.Text = "Wybierz zdarzenia do pobrania";
            SetCheckStateDefaultNewPayedOrders();
        }

        void SetCheckStateAllOrderEventTypes(bool state = true)
        {
            for (int i = 0; i < ccmbOrderEventTypes.Items.Count; i++)
            {
                 ccmbOrderEventTypes.SetItemChecked(i, state);
            }
        }

        void SetCheckStateDefaultNewPayedOrders()
        {
            if (_journalEvents == null)
                return;
            SetCheckStateAllOrderEventTypes(false);
            // Each returned item is found in the combo box by IndexOf, so it has to match one of
            // the objects added from this collection's Items.
            foreach (var orderEvent in _journalEvents.GetNewPurchaseList())
            {
                ccmbOrderEventTypes.SetItemChecked(ccmbOrderEventTypes.Items.IndexOf(orderEvent), true);
            }
        }

        private void btnGetJournalAll_Click(object sender, EventArgs e)
        {
            SetCheckStateAllOrderEventTypes();
            // Checking every item first makes the shared handler send every event type.
            btnGetJournalSelected_Click(sender, e);
        }

        private void btnGetJournalSelected_Click(object sender, EventArgs e)
        {
            // The array is sized from the current checked count; if nothing is checked, an empty
            // array of values is sent.
            OrderEventViewModel[] selItems = new OrderEventViewModel[ccmbOrderEventTypes.CheckedItems.Count];
            ccmbOrderEventTypes.CheckedItems.CopyTo(selItems, 0);
            JournalService journalService = new JournalService();
            string error;
            journalService.GetJournalList(selItems.Select(oev => oev.Value).ToArray(), null, null, out error);
            ShowMessage(error);
        }

        void JournalListToConsole(List<Common.Entities.OrderEventLog> journal)
        {
            foreach (var log in journal)
            {
                System.Console.WriteLine(log);
            }
        }

        /// <summary>
        /// A null error means success, and nothing is shown.
        /// </summary>
        void ShowMessage(string error)
        {
            if(error != null)
                MessageBox.Show(error, "Błąd", MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
        }
    }
}
