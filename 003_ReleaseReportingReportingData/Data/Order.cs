/*
 * Holds one order with its store, status, print pool, client and cost, and owns the lists of its
 * items and addresses. The nullable timestamps stay null until set, while OrderDateTime defaults
 * to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Order
    {
        /// <summary>
        /// Starts both lists empty so callers can add to them at once; the setters are public, so a
        /// caller can still replace either list with null.
        /// </summary>
        public Order()
        {
            this.OrderItems = new List<OrderItems>();
            this.Addresses = new List<Address>();
        }

        public int Id { get; set; }
        public Int64 OrderNumber { get; set; }
        public string StoreName { get; set; }
        public int StoreId { get; set; }
        /// <summary>
        /// A separate string property from the int StoreId, since C# names are case-sensitive.
        /// </summary>
        public string StoreID { get; set; }
        public int OrderStatusId { get; set; }
        public DateTime OrderDateTime { get; set; }
        public DateTime? PrintedDateTime { get; set; }
        public DateTime? SentDateTime { get; set; }
        public DateTime? ProcessingDateTime { get; set; }
        public decimal? TotalCost { get; set; }
        public int OrderStatusCode { get; set; }
        public string OrderStatus { get; set; }
        public string ScriptName { get; set; }
        public int PrintPoolId { get; set; }
        public string PrintPoolName { get; set; }
        public string CustomerNumber { get; set; }
        public string OrderPerson { get; set; }
        public string ShippedBy { get; set; }
        public Guid PrintPoolKey { get; set; }
        public List<OrderItems> OrderItems { get; set; }
        public List<Address> Addresses { get; set; }
        public string ClientName { get; set; }
        public int ClientId { get; set; }
        public string Message { get; set; }
    }

}
