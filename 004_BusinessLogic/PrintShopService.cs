/*
 * Reads and writes print-shop orders, print pools, addresses, order statuses and users through one
 * repository field, and moves order script files on disk. Each public method opens its own entity
 * context from the connection string captured at construction, points the repository at it with
 * SetEntityContext, and copies query results into lists before the context is disposed. SaveOrder
 * numbers and stores an order, then moves its script from the configured save folder into a
 * per-pool, per-order folder under the print-pool path. GetNewOrders rebuilds that same path for
 * orders still marked New. SaveOrderStatus stamps the time that matches a status code, and
 * GetOrderStatus reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData;
using IO = System.IO;
using Melrania.ReleaseReporting.Core.Configuration;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using Melrania.ReleaseReporting.ReportingData.Data;
using System.Configuration;
using PrintPool = Melrania.ReleaseReporting.ReportingData.Data.PrintPool;
using CustomerPrintPoolSettings = Melrania.ReleaseReporting.ReportingData.Data.CustomerPrintPoolSettings;
using Address = Melrania.ReleaseReporting.ReportingData.Data.Address;
using OrderItems = Melrania.ReleaseReporting.ReportingData.Data.OrderItems;

namespace Melrania.ReleaseReporting.ReportingService
{
    public class PrintShopService: IPrintShopService
    {
        /// <summary>
        /// Shared by every method; each call re-points it at a fresh context, so it must always be
        /// given a context with SetEntityContext before any query.
        /// </summary>
        ISqlPrintShopRepository _iPrintShopRepository;

        string _connectionString = string.Empty;

        public PrintShopService()
        {
            _iPrintShopRepository = new SqlPrintShopRepository();
            // Read once here, so a later change to the setting does not reach an existing
            // instance.
            _connectionString = ApplicationSettings.ConnectionString;
        }

        public IList<ReportingData.Data.PrintPool> GetPrintPools()
        {
            IList<ReportingData.Data.PrintPool> printPools;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                // ToList runs the query while the context is still open; the returned list stays
                // usable after the using block disposes the context.
                printPools = _iPrintShopRepository.GetPrintPools().ToList();
            }

            return printPools;
        }

        public IList<ReportingData.Data.Order> GetOrders()
        {
            IList<ReportingData.Data.Order> orders;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                orders = _iPrintShopRepository.GetOrders().ToList();
            }

            return orders;
        }

        public ReportingData.Data.Order GetOrder(long orderNumber)
        {
            ReportingData.Data.Order order = new ReportingData.Data.Order();

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                // The empty Order created above is replaced here, so the method returns null when
                // no order has this number.
                order = _iPrintShopRepository.GetOrders().Where(x => x.OrderNumber == orderNumber).FirstOrDefault();
                if (order != null)
                {
                    IList<OrderItems> orderitems = _iPrintShopRepository.GetOrderItems().Where(x => x.OrderId == order.Id).ToList();
                    // Addresses must match both the order's store and its id; the items and
                    // addresses are loaded separately and attached to the order object before it
                    // is returned.
                    IList<Address> orderaddress = _iPrintShopRepository.GetAddresses().Where(x => x.StoreId == order.StoreId && x.OrderId == order.Id).ToList();
                    order.OrderItems = orderitems.ToList();
                    order.Addresses = orderaddress.ToList();
                }
            }

            return order;
        }

        public long SaveOrder(ReportingData.Data.Order order)
        {
            long lastOrderNumber = 0;
            // Both settings come from the app config; PrintPoolPath is later joined to the pool
            // name with plain string concatenation, so it needs a trailing separator.
            string printPoolPath = ConfigurationManager.AppSettings.Get("PrintPoolPath");
            string sourcePath = ConfigurationManager.AppSettings.Get("SavePath");

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                try
                {
                    // Max on an empty order table throws InvalidOperationException, which is
                    // treated as "no orders yet".
                    lastOrderNumber = _iPrintShopRepository.GetOrders().Max(x => x.OrderNumber);
                }
                catch(InvalidOperationException) { lastOrderNumber = 0; }

                // With no orders, or a highest number of 0, numbering restarts from the
                // PrintOrderSeed setting; otherwise it continues, e.g. a highest number of 1005
                // gives 1006.
                if (lastOrderNumber == 0)
                {
                    lastOrderNumber = Convert.ToInt64(ConfigurationManager.AppSettings.Get("PrintOrderSeed"));
                }
                else
                {
                    lastOrderNumber = lastOrderNumber + 1;
                }

                order.OrderNumber = lastOrderNumber;

                // The order is stored first so the number assigned above is in place before the
                // addresses copy it.
                _iPrintShopRepository.SaveOrder(order);

                foreach (Address address in order.Addresses)
                {
                    address.OrderNumber = order.OrderNumber; 
                    _iPrintShopRepository.SaveAddress(address);
                }

                // The pool is found by the order's PrintPoolKey, and its Name becomes the folder
                // under PrintPoolPath.
                PrintPool printPool = _iPrintShopRepository.GetPrintPools().Where(x => x.PrintPoolKey == order.PrintPoolKey).FirstOrDefault();

                // For example, PrintPoolPath "C:\Pools\", pool "East" and order 1006 give
                // "C:\Pools\East\1006".
                string destinationPath = System.IO.Path.Combine((printPoolPath + printPool.Name), lastOrderNumber.ToString());

                // The script is moved only when this order folder is newly created; if the folder
                // already exists, the file stays in the save folder.
                if (!System.IO.Directory.Exists(destinationPath))
                {
                    System.IO.Directory.CreateDirectory(destinationPath);

                    string sourceFilePath = System.IO.Path.Combine(sourcePath, order.ScriptName);
                    string destinationFilePath = System.IO.Path.Combine(destinationPath, order.ScriptName);

                    // Path.Combine returns ScriptName unchanged when it is rooted, and ".."
                    // segments can climb out of the folder, so both full paths are checked against
                    // their base folders before the move; a missing source file is skipped
                    // silently.
                    if (IsInsideFolder(sourcePath, sourceFilePath) && IsInsideFolder(destinationPath, destinationFilePath) && System.IO.File.Exists(sourceFilePath))
                    {
                        System.IO.File.Move(sourceFilePath, destinationFilePath);
                    }
                }
            }

            return lastOrderNumber;
        }

        /// <summary>
        /// Resolves both paths to full form and compares prefixes without regard to case; an empty
        /// or null base means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling such as "C:\SaveOld\x" from matching the base
            // "C:\Save".
            if (!root.EndsWith(IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += IO.Path.DirectorySeparatorChar;
            }

            return IO.Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public IList<ReportingData.Data.OrderStatus> GetOrderStatus()
        {
            IList<ReportingData.Data.OrderStatus> orderStatus;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                orderStatus = _iPrintShopRepository.GetOrderStatus().ToList();
            }

            return orderStatus;
        }

        public IList<ReportingData.Data.AddressType> GetAddressType()
        {
            IList<ReportingData.Data.AddressType> addressTypes;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                addressTypes = _iPrintShopRepository.GetAddressType().ToList();
            }

            return addressTypes;
        }

        public IList<ReportingData.Data.Address> GetAddresses(int storeId)
        {
            IList<ReportingData.Data.Address> addresses;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                // Returns every address of the store across all of its orders, not just one
                // order's addresses.
                addresses = _iPrintShopRepository.GetAddresses().Where(x => x.StoreId == storeId).ToList();
            }

            return addresses;
        }

        public void SaveAddress(Address address)
        {
            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                _iPrintShopRepository.SaveAddress(address);
            }
        }

        /// <summary>
        /// Does nothing when no order has this number; the message is always overwritten, even with
        /// an empty string.
        /// </summary>
        public void SaveOrderStatus(long orderNumber, int statusCode, string message, string userName="")
        {
            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                ReportingData.Data.Order order = _iPrintShopRepository.GetOrders().Where(x => x.OrderNumber == orderNumber).FirstOrDefault();

                if (order != null)
                {
                    order.OrderStatusCode = statusCode;

                    // Codes 2, 3 and 4 each stamp their own time with the local clock; any other
                    // code changes only the status code and the message.
                    if (statusCode == 2)
                    {
                        order.ProcessingDateTime = DateTime.Now;
                    }
                    else if (statusCode == 3)
                    {
                        order.PrintedDateTime = DateTime.Now;
                    }
                    else if (statusCode == 4)
                    {
                        // An empty userName leaves any earlier ShippedBy value in place.
                        if (!string.IsNullOrEmpty(userName))
                        {
                            order.ShippedBy = userName;
                        }

                        order.SentDateTime = DateTime.Now;
                    }

                    order.Message = message;

                    _iPrintShopRepository.SaveOrder(order);
                }
            }
        }

        public IList<OrderOut> GetNewOrders(Guid printPoolKey)
        {
            IList<OrderOut> orders = new List<OrderOut>();
            string printPoolPath = ConfigurationManager.AppSettings.Get("PrintPoolPath");

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                // Only orders still at New status for the requested pool are returned, using the
                // lighter OrderOut projection.
                orders = _iPrintShopRepository.GetShortOrders().Where(x => x.OrderStatusCode == (int)enOrderStatusType.New && x.PrintPoolKey == printPoolKey).ToList();

                foreach(OrderOut orderOut in orders)
                {
                    // Rebuilds the destination that SaveOrder moved the script to: PrintPoolPath
                    // joined with the pool name, then the order number, then the script name.
                    orderOut.ScriptPath = System.IO.Path.Combine((printPoolPath + orderOut.PrintPoolName), orderOut.OrderNumber.ToString(), orderOut.ScriptName);
                }
            }

            return orders;
        }

        public Guid GetPrintPoolKey(string vendorName)
        {
            Guid printPoolKey = Guid.Empty;

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                // The vendor name is matched without regard to case by lower-casing both sides.
                CustomerPrintPoolSettings customerPrintPoolSettings = _iPrintShopRepository.GetCustomerPrintPoolSettings().Where(x => x.VendorName.ToLower().Equals(vendorName.ToLower())).FirstOrDefault();

                if (customerPrintPoolSettings != null)
                {
                    printPoolKey = customerPrintPoolSettings.PrintPoolKey;
                }
            }

            // Guid.Empty means no customer setting matched the vendor name.
            return printPoolKey;
        }

        public OrderStatusOut GetOrderStatus(long orderNumber)
        {
            // When the order is missing or its code is -1, the caller gets this object with
            // default values.
            OrderStatusOut orderstatusOut = new OrderStatusOut(); ;

            using(ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);
                Order order =  _iPrintShopRepository.GetOrders().Where(x => x.OrderNumber == orderNumber).FirstOrDefault();

                if(order != null && order.OrderStatusCode != -1)
                {
                    orderstatusOut.StatusCode = order.OrderStatusCode;

                    // LastUpdated is filled only for Processing, Printed and Sent; for any other
                    // code, such as New, it stays at its default.
                    if(orderstatusOut.StatusCode == (int)enOrderStatusType.Processing)
                    {
                        orderstatusOut.LastUpdated = order.ProcessingDateTime;                      
                    }
                    else if(orderstatusOut.StatusCode == (int)enOrderStatusType.Printed)
                    {
                        orderstatusOut.LastUpdated = order.PrintedDateTime;    
                    }
                    else if(orderstatusOut.StatusCode == (int)enOrderStatusType.Sent)
                    {
                        orderstatusOut.LastUpdated = order.SentDateTime;    
                    }
                }
            }

            return orderstatusOut;
        }

        public IList<UserOut> GetPrintShopActiveUsers()
        {
            IList<UserOut> userOut = new List<UserOut>();

            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                // Only users flagged with PrintShopInfo are returned, with just their id and name
                // copied out.
                foreach (User u in _iPrintShopRepository.GetUsers().Where(x => x.PrintShopInfo == true).ToList())
                {
                    UserOut user = new UserOut();

                    user.Id = u.Id;
                    user.Name = u.Name;

                    userOut.Add(user);
                }
            }

            return userOut;
        }

        public void UpdateOrderSentStatus(UserOut userOut, long orderNumber)
        {
            using (ReleaseReportingEntities entities = new ReleaseReportingEntities(_connectionString))
            {
                _iPrintShopRepository.SetEntityContext(entities);

                // An unknown user id leaves the order unchanged.
                User user = _iPrintShopRepository.GetUsers().Where(x => x.Id == userOut.Id).FirstOrDefault();

                if (user != null)
                {
                    // SaveOrderStatus opens its own context and re-points the shared repository at
                    // it, and records the user's name as ShippedBy along with the sent time.
                    SaveOrderStatus(orderNumber, (int)enOrderStatusType.Sent, "", user.Name);
                }
            }
        }
    }
}
