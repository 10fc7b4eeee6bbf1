/*
 * Declares the store contract for the print shop. Print pools, orders, customer print pool
 * settings, addresses and order items can be queried and saved, while order statuses, address
 * types and users are only read. Print pools alone can be deleted. GetShortOrders yields OrderOut
 * items rather than Order.
 */
namespace Melrania.ReleaseReporting.ReportingData
{
    using System.Linq;

    using Melrania.ReleaseReporting.ReportingData.Data;
    using Melrania.ReleaseReporting.ReportingData.SqlRepository;

    using PrintPool = Melrania.ReleaseReporting.ReportingData.Data.PrintPool;
    using CustomerPrintPoolSettings = Melrania.ReleaseReporting.ReportingData.Data.CustomerPrintPoolSettings;
    using OrderStatus = Melrania.ReleaseReporting.ReportingData.Data.OrderStatus;
    using AddressType = Melrania.ReleaseReporting.ReportingData.Data.AddressType;
    using Address = Melrania.ReleaseReporting.ReportingData.Data.Address;
    using OrderItems = Melrania.ReleaseReporting.ReportingData.Data.OrderItems;

    public interface ISqlPrintShopRepository
    {
        IQueryable<PrintPool> GetPrintPools();

        void SavePrintPool(PrintPool printPool);

        void DeletePrintPool(PrintPool printPool);

        IQueryable<Order> GetOrders();
        IQueryable<OrderOut> GetShortOrders();
        void SaveOrder(Order order);

        IQueryable<CustomerPrintPoolSettings> GetCustomerPrintPoolSettings();
        void SaveCustomerPrintPoolSetting(CustomerPrintPoolSettings customerPrintPoolSetting);

        IQueryable<OrderStatus> GetOrderStatus();
        IQueryable<AddressType> GetAddressType();
        IQueryable<Address> GetAddresses();
        IQueryable<OrderItems> GetOrderItems();
        void SaveAddress(Address address);
        void SaveOrderItem(OrderItems orderItem);

        /// <summary>
        /// Takes the same ReleaseReportingEntities type as the other repository contracts, so one
        /// context can serve them all.
        /// </summary>
        void SetEntityContext(ReleaseReportingEntities releaseReportingEntities);

        IQueryable<User> GetUsers();
    }
}
