/*
 * Holds one address record: street lines, postcode, city, country and contact details, plus the
 * store and order it belongs to, with its type's code and name carried inline.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Address 
    {
        public int Id { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string PostNumber { get; set; }
        public string PostCity { get; set; }
        public int StoreId { get; set; }
        public int AddressTypeCode { get; set; }
        public string AddressTypeName { get; set; } 
        public string OrderedBy { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string ClientName { get; set; }
        public string Country { get; set; }
        public string CompanyName { get; set; }
        public int OrderId { get; set; }
        /// <summary>
        /// OrderNumber is 64-bit, like Order.OrderNumber, while OrderId is a plain int.
        /// </summary>
        public Int64 OrderNumber { get; set; }
    }

}
