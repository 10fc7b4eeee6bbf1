/*
 * Declares the print shop operations: listing print pools, orders, order statuses, address types
 * and a store's addresses, and saving orders, addresses and order status changes. GetPrintPoolKey
 * returns a Guid for a client name, the same type GetNewOrders takes to fetch new orders.
 */
using System;
using System.Collections.Generic;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;

namespace Melrania.ReleaseReporting.ReportingService
{
    public interface IPrintShopService
    {
        #region --Pool

        IList<PrintPool> GetPrintPools();

        #endregion --Pool

        IList<Order> GetOrders();

        long SaveOrder(Order order);

        Order GetOrder(long orderNumber);

        IList<OrderStatus> GetOrderStatus();

        IList<AddressType> GetAddressType();

        IList<Address> GetAddresses(int storeId);

        void SaveAddress(Address address);

        void SaveOrderStatus(long orderNumber, int statusCode, string message, string userName);

        IList<OrderOut> GetNewOrders(Guid printPoolKey);

        Guid GetPrintPoolKey(string clientName);

        /// <summary>
        /// Overload of the parameterless GetOrderStatus above: it takes an order number and returns
        /// one OrderStatusOut instead of a list.
        /// </summary>
        OrderStatusOut GetOrderStatus(long orderNumber);

        IList<UserOut> GetPrintShopActiveUsers();

        void UpdateOrderSentStatus(UserOut userOut, long orderNumber);
    }
}
