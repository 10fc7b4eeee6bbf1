/*
 * Follows a print order through MELRANIAManagerandED8 and the PrintShopService business layer
 * against the database and the configured SavePath and PrintPoolPath folders. PrintingStore seeds
 * a store with its client, vendor, profile and group, plus a print pool linked to the vendor, and
 * NewOrder builds a one-item, one-address order for that pool. The first test moves an order from
 * saved, through processing, to sent and checks the script file that lands in the pool. The second
 * test checks order numbering, failure status, the lookup tables and how unknown clients are
 * answered.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class PrintShopTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();

        /// <summary>A store server whose vendor prints in its own pool; returns the pool key.</summary>
        static Guid PrintingStore(string name, out int storeId)
        {
            storeId = ShopData.Store(name);
            ShopData.Client(name, storeId);
            Clients.Seed.VendorProfileGroup(storeId, name + "Vendor", name + "Profile", name + "Group");
            var key = Guid.NewGuid();
            // The pool row carries the key that orders name; CustomerPrintPoolSettings ties it to
            // the vendor, found by name, and this link is what GetPrintPoolKey resolves.
            int pool = Database.Id("INSERT INTO \"PrintPool\" (\"Name\", \"PrintPoolKey\") VALUES (@p0, @p1) RETURNING \"Id\"", name + "Pool", key);
            Database.Scalar("INSERT INTO \"CustomerPrintPoolSettings\" (\"PrintPoolId\", \"VendorId\") SELECT @p0, \"Id\" FROM \"Vendors\" WHERE \"Name\" = @p1", pool, name + "Vendor");
            return key;
        }

        static Order NewOrder(string client, Guid key, string script)
        {
            // Status code 1 is the status read back as "New", and ScriptName names a file the test
            // may place in SavePath.
            var order = new Order { ClientName = client, PrintPoolKey = key, OrderStatusCode = 1, OrderDateTime = DateTime.Now, ScriptName = script, CustomerNumber = "C1", OrderPerson = "Eva", TotalCost = 12.5m };
            order.OrderItems.Add(new OrderItems { ItemName = "Poster A3", Quantity = 5, Price = 2.5m, Currency = "SEK" });
            // Address type 1 comes back with the type name "Shipment".
            order.Addresses.Add(new Address { ClientName = client, AddressTypeCode = 1, Address1 = "Storgatan 1", PostCity = "Lund", PostNumber = "22100", CompanyName = "Shop" });
            return order;
        }

        [Fact]
        public void AnOrderGoesToItsPrintPoolAndIsFollowedUntilSent()
        {
            string name = Database.Unique("print");
            Guid key = PrintingStore(name, out int storeId);
            string savePath = ConfigurationManager.AppSettings["SavePath"];
            Directory.CreateDirectory(savePath);
            // The script the order names must be in SavePath before SaveOrder; the second test
            // shows an absent script does not stop the save.
            File.WriteAllText(Path.Combine(savePath, name + ".sql"), "print me");

            Assert.Equal(name + "Vendor", service.GetCustomerNameFromClient(name));
            Assert.Equal(key, service.GetPrintPoolKey(name));
            long number = service.SaveOrder(NewOrder(name, key, name + ".sql"));

            // PrintPoolPath is joined to the pool name by plain concatenation, so the configured
            // value must end with a separator; the order number forms a subfolder.
            string scriptPath = Path.Combine(ConfigurationManager.AppSettings["PrintPoolPath"] + name + "Pool", number.ToString(), name + ".sql");
            var fresh = Assert.Single(service.GetNewOrders(name, key));
            Assert.Equal(new object[] { number, scriptPath }, new object[] { fresh.OrderNumber, fresh.ScriptPath });
            Assert.Equal("print me", new StreamReader(service.GetFileStream(name, scriptPath)).ReadToEnd());
            // only files in the print pools are handed out
            File.WriteAllText(Path.Combine(savePath, name + ".txt"), "not for print");
            Assert.Throws<System.ServiceModel.FaultException>(() => service.GetFileStream(name, Path.Combine(savePath, name + ".txt")));
            // By now the script has been moved out of SavePath into the pool folder, not copied.
            Assert.False(File.Exists(Path.Combine(savePath, name + ".sql")));

            var order = service.GetOrder(number, name);
            Assert.Equal(new object[] { name, storeId, "New", 12.5m, "Poster A3", 5, "Storgatan 1", "Shipment" },
                new object[] { order.ClientName, order.StoreId, order.OrderStatus, order.TotalCost, order.OrderItems.Single().ItemName, order.OrderItems.Single().Quantity, order.Addresses.Single().Address1, order.Addresses.Single().AddressTypeName });

            // Type code 2 adds a second address for the client, attached to the existing order.
            service.SaveAddress(new Address { ClientName = name, OrderNumber = number, AddressTypeCode = 2, Address1 = "Box 7", PostCity = "Malmö" });
            Assert.Equal(new[] { "Box 7", "Storgatan 1" }, service.GetAddresses(name).Select(a => a.Address1).OrderBy(a => a));

            service.SaveOrderStatus(name, number, 2, "printing");
            var processing = service.GetOrderStatus(name, number);
            Assert.Equal(2, processing.StatusCode);
            Assert.True(processing.LastUpdated > DateTime.Now.AddMinutes(-1));
            // Once the status is 2, the order is no longer listed as new.
            Assert.Empty(service.GetNewOrders(name, key));

            // PrintShopInfo set to true is what makes this user appear among the client's active
            // print-shop users.
            int userId = Database.Id("INSERT INTO \"Users\" (\"Name\", \"Password\", \"ShortName\", \"PrintShopInfo\") VALUES (@p0, '', 'p', true) RETURNING \"Id\"", name + "User");
            var user = Assert.Single(service.GetPrintShopActiveUsers(name), u => u.Id == userId);
            // Marking the order as sent sets status 4, the user's name as ShippedBy, an empty
            // message and the send time, all read back through the business layer.
            service.UpdateOrderSentStatus(user, number, name);
            var sent = new PrintShopService().GetOrder(number);
            Assert.Equal(new object[] { 4, name + "User", "", true }, new object[] { sent.OrderStatusCode, sent.ShippedBy, sent.Message, sent.SentDateTime > DateTime.Now.AddMinutes(-1) });
            Assert.Equal(4, service.GetOrderStatus(name, number).StatusCode);
        }

        [Fact]
        public void OrdersAreNumberedOnAndAFailedOrderShowsNoStatus()
        {
            string name = Database.Unique("print");
            Guid key = PrintingStore(name, out int storeId);
            var business = new PrintShopService();

            long first = service.SaveOrder(NewOrder(name, key, "missing.sql"));
            long second = service.SaveOrder(NewOrder(name, key, "missing.sql"));
            // Order numbers are given out one after the other: the second save gets the first
            // number plus one.
            Assert.Equal(first + 1, second);
            Assert.Equal(new[] { first, second }, business.GetOrders().Where(o => o.ClientName == name).Select(o => o.OrderNumber).OrderBy(n => n));

            // A status of -1 marks the order as failed; the service's status call then answers
            // with code 0 and no update time, while the message stays on the order.
            business.SaveOrderStatus(second, -1, "paper jam", "");
            var failed = service.GetOrderStatus(name, second);
            Assert.Equal(new object[] { 0, null }, new object[] { failed.StatusCode, failed.LastUpdated });
            Assert.Equal("paper jam", business.GetOrders().Single(o => o.OrderNumber == second).Message);

            // Status ids run in the order New, Processing, Printed, Sent, PrintFailed.
            Assert.Equal(new[] { "New", "Processing", "Printed", "Sent", "PrintFailed" }, business.GetOrderStatus().OrderBy(s => s.Id).Select(s => s.Status));
            Assert.Equal(new[] { 1, 2 }, business.GetAddressType().Select(t => t.TypeCode).OrderBy(c => c));
            Assert.Contains(business.GetPrintPools(), p => p.PrintPoolKey == key && p.Name == name + "Pool");

            // a client the service does not know: no key, no addresses, no order status
            Assert.Equal(Guid.Empty, service.GetPrintPoolKey(name + "Unknown"));
            Assert.Empty(service.GetAddresses(name + "Unknown"));
            // A number with no order gives status code 0 rather than an exception.
            Assert.Equal(0, service.GetOrderStatus(name, long.MaxValue).StatusCode);
        }
    }
}
