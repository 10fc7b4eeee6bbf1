/*
 * Links a vendor to a print pool. PrintPoolId is nullable, so a vendor may have no pool, while
 * PrintPoolKey is a non-nullable Guid.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class CustomerPrintPoolSettings
    {
        public int Id { get; set; }
        public int VendorId { get; set; }
        public int? PrintPoolId { get; set; }
        public string VendorName { get; set; }
        public string PrintPoolName { get; set; }
        public Guid PrintPoolKey { get; set; }
    }
}
