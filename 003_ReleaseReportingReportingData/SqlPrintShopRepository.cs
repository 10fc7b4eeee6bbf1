/*
 * Maps rows from an Entity Framework object context onto the reporting data classes and writes
 * changes back. The context stays null until SetEntityContext is called, and every Get, Save and
 * Delete method dereferences it, so that call must come first. Get methods return IQueryable
 * projections, so no query runs until the caller enumerates the result, and it then runs against
 * whichever context is set at that moment. Save methods share one upsert pattern: look up the row
 * by a key, create and register a new entity if none is found, copy the fields, call SaveChanges,
 * then write the stored Id back onto the caller's object. SaveOrder hands each of its items to
 * SaveOrderItem.
 */
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;
using System;

namespace Melrania.ReleaseReporting.ReportingData
{
	public class SqlPrintShopRepository : ISqlPrintShopRepository
	{
		/// <summary>
		/// Shared by every method; set to null by the constructor and replaced only by
		/// SetEntityContext or direct assignment, since the field is public.
		/// </summary>
		public SqlRepository.ReleaseReportingEntities _installationReportingEntities;

		/// <summary>
		/// Leaves the context unset, so calling any query or save before SetEntityContext throws a
		/// NullReferenceException.
		/// </summary>
		public SqlPrintShopRepository()
		{
			_installationReportingEntities = null;
		}

		/// <summary>
		/// The projection is deferred, so any Where or OrderBy the caller adds is folded into the
		/// same SQL query.
		/// </summary>
		public IQueryable<PrintPool> GetPrintPools()
		{
			return _installationReportingEntities.PrintPool.Select(
				pp => new PrintPool
					  {
						Id = pp.Id,
						Name = pp.Name,
						PrintPoolKey = pp.PrintPoolKey
					  }
			);
		}

		/// <summary>
		/// Upserts by Id, so an Id with no matching row, such as 0 on a new object, inserts a new
		/// row.
		/// </summary>
		public void SavePrintPool(PrintPool printPool)
		{
			bool addNew = false;
			var dbPrintPool = _installationReportingEntities.PrintPool.Where(pp => pp.Id == printPool.Id).FirstOrDefault();
			if (dbPrintPool==null)
			{
				dbPrintPool = new SqlRepository.PrintPool();
				addNew = true;
			}
			dbPrintPool.Name = printPool.Name;
			dbPrintPool.PrintPoolKey = printPool.PrintPoolKey;
			if (addNew)
			{
				_installationReportingEntities.AddToPrintPool(dbPrintPool);
			}
			try
			{
			   _installationReportingEntities.SaveChanges();
			}
			catch (Exception ex)
			{
			   // Replaces the failure with a plain Exception carrying only the inner exception's
			   // message, or the outer message when there is none; the original exception type is
			   // not kept.
			   throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			// Copies the database-assigned key back, so a caller that passed Id 0 now holds the
			// new row's Id.
			printPool.Id = dbPrintPool.Id;
		}

		/// <summary>
		/// An Id with no matching row does nothing and raises no error.
		/// </summary>
		public void DeletePrintPool(PrintPool printPool)
		{
			var dbPrintPool = _installationReportingEntities.PrintPool.Where(v => v.Id == printPool.Id).FirstOrDefault();
			if (dbPrintPool != null)
			{
				_installationReportingEntities.DeleteObject(dbPrintPool);
				try
				{
					_installationReportingEntities.SaveChanges();
				}
				catch (Exception ex)
				{
					throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
				}
			}
		}

		/// <summary>
		/// Flattens status, print pool, client and store into one Order. StoreId comes from the
		/// store row's Id column, while StoreID comes from its separate StoreId column.
		/// </summary>
		public IQueryable<Order> GetOrders()
		{
			return _installationReportingEntities.Orders.Select(
				o => new Order
					 {
						Id = o.Id,
						OrderNumber = o.OrderNumber,
						CustomerNumber = o.CustomerNumber,
						SentDateTime = o.SentDateTime,
						OrderDateTime = o.OrderDateTime,
						OrderPerson = o.OrderPerson,
						OrderStatusId = o.OrderStatus.Id,
						OrderStatus = o.OrderStatus.Name,
						OrderStatusCode = o.OrderStatus.Code,
						PrintedDateTime = o.PrintedDateTime,
						ProcessingDateTime = o.ProcessingDateTime,
						PrintPoolId = o.PrintPool.Id,
						PrintPoolKey = o.PrintPool.PrintPoolKey,
						PrintPoolName = o.PrintPool.Name,
						ScriptName = o.ScriptName,
						StoreId = o.Clients.Stores.Id,
						TotalCost = o.TotalCost,
						StoreName = o.Clients.Stores.Name,
						StoreID = o.Clients.Stores.StoreId,
						ShippedBy = o.ShippedBy,
						ClientId = o.Clients.Id,
						ClientName = o.Clients.Name,
						Message = o.Message
					 }
			);
		}

		/// <summary>
		/// A lighter projection that identifies the order, pool and status by number, key and code
		/// rather than by Id.
		/// </summary>
		public IQueryable<OrderOut> GetShortOrders()
		{
			return _installationReportingEntities.Orders.Select(
				o => new OrderOut
				{
					OrderNumber = o.OrderNumber,
					PrintPoolName = o.PrintPool.Name,
					PrintPoolKey = o.PrintPool.PrintPoolKey,
					ScriptName = o.ScriptName,
					OrderStatusCode = o.OrderStatus.Code
				}
			);
		}

		/// <summary>
		/// Upserts by OrderNumber, not Id. Related rows are found by client name compared in lower
		/// case, print pool key and status code. A lookup that finds nothing sets that reference to
		/// null.
		/// </summary>
		public void SaveOrder(Order order)
		{
			bool addNew = false;
			var dbO = _installationReportingEntities.Orders.Where(o => o.OrderNumber == order.OrderNumber).FirstOrDefault();
			var dbClient = _installationReportingEntities.Clients.Where(st => st.Name.ToLower().Equals(order.ClientName.ToLower())).FirstOrDefault();
			var dbPP = _installationReportingEntities.PrintPool.Where(pp => pp.PrintPoolKey == order.PrintPoolKey).FirstOrDefault();
			var dbOS = _installationReportingEntities.OrderStatus.Where(os => os.Code == order.OrderStatusCode).FirstOrDefault();
			if (dbO == null)
			{
				dbO = new SqlRepository.Orders();
				addNew = true;
			}

			dbO.Clients = dbClient;
			dbO.PrintPool = dbPP;
			dbO.OrderStatus = dbOS;
			dbO.CustomerNumber = order.CustomerNumber;
			dbO.OrderDateTime = order.OrderDateTime;
			dbO.OrderNumber = order.OrderNumber;
			dbO.OrderPerson = order.OrderPerson;
			dbO.PrintedDateTime = order.PrintedDateTime;
			dbO.ProcessingDateTime = order.ProcessingDateTime;
			dbO.SentDateTime = order.SentDateTime;
			dbO.TotalCost = order.TotalCost;
			dbO.ScriptName = order.ScriptName;
			dbO.Message = order.Message;
			dbO.ShippedBy = order.ShippedBy;
			if (addNew)
			{
				_installationReportingEntities.AddToOrders(dbO);
			}
			try
			{
				_installationReportingEntities.SaveChanges();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			// Must be assigned before the loop, because SaveOrderItem finds the parent order
			// through OrderId.
			order.Id = dbO.Id;
			// Each item is committed by its own SaveChanges, so a failure partway through leaves
			// the order and the earlier items stored.
			foreach (var orderItem in order.OrderItems)
			{
				orderItem.OrderId = order.Id;
				SaveOrderItem(orderItem);
			}
		}

		public IQueryable<CustomerPrintPoolSettings> GetCustomerPrintPoolSettings()
		{
			return _installationReportingEntities.CustomerPrintPoolSettings.Select(
				cs => new CustomerPrintPoolSettings
				{
					Id = cs.Id,
					PrintPoolId = cs.PrintPool.Id,
					VendorId = cs.Vendors.Id,
					PrintPoolName = cs.PrintPool.Name,
					VendorName = cs.Vendors.Name,
					PrintPoolKey = cs.PrintPool.PrintPoolKey
				}
			);
		}

		/// <summary>
		/// Only the pool and vendor references are written. A VendorId or PrintPoolId with no
		/// matching row leaves that reference null.
		/// </summary>
		public void SaveCustomerPrintPoolSetting(CustomerPrintPoolSettings customerPrintPoolSetting)
		{
			bool addNew = false;
			var dbCPPS = _installationReportingEntities.CustomerPrintPoolSettings.Where(cs => cs.Id == customerPrintPoolSetting.Id).FirstOrDefault();
			var dbV = _installationReportingEntities.Vendors.Where(v => v.Id == customerPrintPoolSetting.VendorId).FirstOrDefault();
			var dbPP = _installationReportingEntities.PrintPool.Where(pp => pp.Id == customerPrintPoolSetting.PrintPoolId).FirstOrDefault();
			if (dbCPPS == null)
			{
				dbCPPS = new SqlRepository.CustomerPrintPoolSettings();
				addNew = true;
			}

			dbCPPS.PrintPool = dbPP;
			dbCPPS.Vendors = dbV;
			if (addNew)
			{
				_installationReportingEntities.AddToCustomerPrintPoolSettings(dbCPPS);
			}
			try
			{
				_installationReportingEntities.SaveChanges();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			customerPrintPoolSetting.Id = dbCPPS.Id;
		}

		/// <summary>
		/// Renames the columns Name to Status and Code to StatusCode.
		/// </summary>
		public IQueryable<OrderStatus> GetOrderStatus()
		{
			return _installationReportingEntities.OrderStatus.Select(
				os => new OrderStatus
				{
					Id = os.Id,
					Status = os.Name,
					StatusCode = os.Code
				}
			);
		}


		public IQueryable<AddressType> GetAddressType()
		{
			return _installationReportingEntities.AddressType.Select(
				a => new AddressType
				     	{
				     		Id = a.Id,
				     		Name = a.Name,
				     		TypeCode = a.Code
				     	}
			);
		}

		/// <summary>
		/// AddressTypeCode is filled here from the address type's Id column.
		/// </summary>
		public IQueryable<Address> GetAddresses()
		{
			return _installationReportingEntities.Address.Select(
				a => new Address
				     	{
				     		Id = a.Id,
				     		Address1 = a.Address1,
				     		Address2 = a.Address2,
				     		AddressTypeCode = a.AddressType.Id,
				     		OrderedBy = a.OrderedBy,
				     		Email = a.Email,
				     		PostCity = a.PostCity,
				     		PostNumber = a.PostNumber,
				     		StoreId = a.Stores.Id,
				     		Telephone = a.TelephoneNo,
				     		AddressTypeName = a.AddressType.Name,
				     		Country=a.Country,
							CompanyName = a.CompanyName,
							OrderId = a.Orders.Id
				     	}
			);
		}

		public IQueryable<OrderItems> GetOrderItems()
		{
			return _installationReportingEntities.OrderItems.Select(
				oi => new OrderItems
				{
					Id = oi.Id,
					OrderId = oi.Orders.Id,
					Price = oi.Price,
					Currency = oi.Currency,
					Quantity = oi.Quantity,
					ItemName = oi.ItemName
				}
			);
		}

		/// <summary>
		/// The upsert key is the store Id, the order number and the address type code together, and
		/// address.Id is not used for the lookup. Example: a second save for store 5, order "A1"
		/// and the same type code updates the first row instead of adding another.
		/// </summary>
		public void SaveAddress(Address address)
		{
			bool addNew = false;
			var dbA = _installationReportingEntities.Address.Where(a => a.Stores.Id == address.StoreId 
																	&& a.Orders.OrderNumber==address.OrderNumber
																	&& a.AddressType.Code==address.AddressTypeCode).FirstOrDefault();
			var dbAT = _installationReportingEntities.AddressType.Where(at => at.Code == address.AddressTypeCode).FirstOrDefault();
			var dbStore = _installationReportingEntities.Stores.Where(st => st.Id == address.StoreId).FirstOrDefault();
			// Only orders already saved can be linked. An unknown number stores the address with
			// no order.
			var dbOrder = _installationReportingEntities.Orders.Where(o => o.OrderNumber == address.OrderNumber ).FirstOrDefault();
			if (dbA == null)
			{
				dbA = new SqlRepository.Address();
				addNew = true;
			}
			dbA.AddressType = dbAT;
			dbA.Address1 = address.Address1;
			dbA.Address2 = address.Address2;
			dbA.OrderedBy = address.OrderedBy;
			dbA.Email = address.Email;
			dbA.PostCity = address.PostCity;
			dbA.PostNumber = address.PostNumber;
			dbA.TelephoneNo = address.Telephone;
			dbA.Country = address.Country;
			dbA.CompanyName = address.CompanyName;
			dbA.Stores = dbStore;
			dbA.Orders = dbOrder;
			if (addNew)
			{
				_installationReportingEntities.AddToAddress(dbA);
			}
			try
			{
				_installationReportingEntities.SaveChanges();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			address.Id = dbA.Id;
		}

		/// <summary>
		/// Matches on both the item Id and the parent order Id, so an Id that belongs to another
		/// order's item inserts a new row.
		/// </summary>
		public void SaveOrderItem(OrderItems orderItem)
		{
			bool addNew = false;
			var dbOI = _installationReportingEntities.OrderItems.Where(oi => oi.Id == orderItem.Id && oi.Orders.Id == orderItem.OrderId).FirstOrDefault();
			var dbO = _installationReportingEntities.Orders.Where(o => o.Id == orderItem.OrderId).FirstOrDefault();
			if (dbOI == null)
			{
				dbOI = new SqlRepository.OrderItems();
				addNew = true;
			}
			// The parent is found by OrderId. If no order has that Id, the reference is set to
			// null.
			dbOI.Orders = dbO;
			dbOI.ItemName = orderItem.ItemName;
			dbOI.Price = orderItem.Price;
			dbOI.Quantity = orderItem.Quantity;
			dbOI.Currency = orderItem.Currency;
			if (addNew)
			{
				_installationReportingEntities.AddToOrderItems(dbOI);
			}
			try
			{
				_installationReportingEntities.SaveChanges();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			orderItem.Id = dbOI.Id;
		}

		/// <summary>
		/// Stores the context passed in for all later calls. Nothing in this class creates or
		/// disposes it.
		/// </summary>
		public void SetEntityContext(SqlRepository.ReleaseReportingEntities releaseReportingEntities)
		{
			_installationReportingEntities = releaseReportingEntities;
		}

		/// <summary>
		/// Sorts by Name after projecting. The Password value is returned exactly as stored.
		/// </summary>
		public IQueryable<User> GetUsers()
		{
			return
				_installationReportingEntities.Users.Select(
					u => new User
					{
						Id = u.Id,
						Name = u.Name,
						Password = u.Password,
						ShortName = u.ShortName,
						PrintShopInfo = u.PrintShopInfo
					}).OrderBy(x => x.Name);
		}
	}
}
