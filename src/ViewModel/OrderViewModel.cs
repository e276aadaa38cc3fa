/*
 * A flat row of order data: id, recipient, payment, status, dates, invoice flag, total and
 * reservation number. It can be built from separate values or from an Order, and the status is
 * looked up in the shared OrderStatusList.
 */
using GALBEVIA.Integrations.BaseLinker.Common.Entities;
using GALBEVIA.Integrations.BaseLinker.Common.ExtensionMethods;
using GALBEVIA.Integrations.BaseLinker.Common.Statics;
using System;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.GUI.ViewModel
{
    public class OrderViewModel
    {
        private string _reservationNumber;

        public int OrderId { get; set; }
        public string DeliveryFullName { get; set; }
        public decimal PaymentDone { get; set; }
        public bool CashOnDelivery { get; set; }
        public DateTime DateAdd { get; set; }
        public OrderStatus OrderStatus { get; set; }
        public int OrderStatusId { get; set; }
        /// <summary>
        /// The internal setter means only code in this assembly can change the flag after
        /// construction.
        /// </summary>
        public bool WantInvoice { get; internal set; }
        public decimal OrderTotalValue { get; set; }
        /// <summary>
        /// The getter turns a stored null into an empty string, so readers never get null. The
        /// setter still stores null as given.
        /// </summary>
        public string ReservationNumber { get => _reservationNumber ?? string.Empty; set => _reservationNumber = value; }

        public OrderViewModel()
        {

        }

        /// <summary>
        /// OrderStatus is the first entry in OrderStatusList.OrderStatuses whose Id matches, or the
        /// default when none does. OrderStatusId keeps the raw id either way.
        /// </summary>
        public OrderViewModel(int orderId, string deliveryFullName, decimal paymentDone,
            int orderStatusId, DateTime dateAdd, bool cashOnDelivery, bool wantInvoice, decimal orderTotalValue, string reservationNumber)
        {
            OrderId = orderId;
            DeliveryFullName = deliveryFullName;
            PaymentDone = paymentDone;
            OrderStatus = OrderStatusList.OrderStatuses.Where(os => os.Id == orderStatusId).FirstOrDefault();
            OrderStatusId = orderStatusId;
            DateAdd = dateAdd;
            CashOnDelivery = cashOnDelivery;
            WantInvoice = wantInvoice;
            OrderTotalValue = orderTotalValue;
            ReservationNumber = reservationNumber;
        }

        /// <summary>
        /// Reads the order without a null check. The total comes from CalculateTotalValue, not from
        /// a stored field, and the reservation number is taken from ExtraField1.
        /// </summary>
        public OrderViewModel(Order order)
        {
            OrderId = order.OrderId;
            DeliveryFullName = order.DeliveryFullName;
            PaymentDone = order.PaymentDone;
            OrderStatus = OrderStatusList.OrderStatuses.Where(os => os.Id == order.OrderStatusId).FirstOrDefault();
            OrderStatusId = order.OrderStatusId;
            DateAdd = order.DateAdd;
            CashOnDelivery = order.PaymentMethodCodBool;
            WantInvoice = order.WantInvoiceBool;
            OrderTotalValue = order.CalculateTotalValue();
            ReservationNumber = order.ExtraField1;
        }

    }
}
