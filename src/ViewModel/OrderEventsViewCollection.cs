/*
 * Builds one view item for each value of OrderEventLogType, each carrying the enum value, its
 * display string and its integer value. It can also return the subset of items for the three
 * events tied to purchase documents.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Enums;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using System.Collections.Generic;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderEventsViewCollection
    {
        private List<OrderEventViewModel> _items;
        public List<OrderEventViewModel> Items => _items;

        /// <summary>
        /// Enum.GetValues returns the values sorted by their underlying number, so Items follows
        /// that order. An enum with 5 members gives 5 items.
        /// </summary>
        public OrderEventsViewCollection()
        {

            var orderEventsTypes = System.Enum.GetValues(typeof(OrderEventLogType));
            var list = new List<OrderEventViewModel>(orderEventsTypes.Length);

            for (int i = 0; i < orderEventsTypes.Length; i++)
            {
                list.Add(new OrderEventViewModel((OrderEventLogType)orderEventsTypes.GetValue(i)));
            }

            _items = list;
        }

        /// <summary>
        /// Returns a new list each time, but the items in it are the same objects held in Items.
        /// The filter keeps PZ_ZOSTALO_STWORZONE, PZ_ZOSTALO_ZAKTUALIZOWANE and
        /// DOC_ODEBRANE_PRZEZ_WLASCICIELA.
        /// </summary>
        public List<OrderEventViewModel> GetNewPurchaseList()
        {
            if (Items == null)
                return null;


            return Items
                .Where(oev => oev.OrderEvent == OrderEventLogType.PZ_ZOSTALO_STWORZONE ||
                              oev.OrderEvent == OrderEventLogType.PZ_ZOSTALO_ZAKTUALIZOWANE ||
                              oev.OrderEvent == OrderEventLogType.DOC_ODEBRANE_PRZEZ_WLASCICIELA)
                .ToList();

        }
    }



    public class OrderEventViewModel
    {
        public OrderEventLogType OrderEvent { get; private set; }
        public string OrderEventDescription { get; private set; }
        public int Value { get; private set; }

        /// <summary>
        /// The description comes from the GetString extension, and Value is the enum's integer, so
        /// the two always describe the same event.
        /// </summary>
        public OrderEventViewModel(OrderEventLogType orderEvent)
        {
            OrderEvent = orderEvent;
            OrderEventDescription = orderEvent.GetString();
            Value = (int)orderEvent;
        }

        /// <summary>
        /// Builds an item not tied to an enum value. OrderEvent stays at
        /// default(OrderEventLogType), and Value defaults to 0 whatever that default is.
        /// </summary>
        public OrderEventViewModel(string description, int value = 0)
        {
            OrderEventDescription = description;
            Value = value;
        }




    }
}
