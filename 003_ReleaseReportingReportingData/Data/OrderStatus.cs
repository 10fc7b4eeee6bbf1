/*
 * Pairs a status text with its code, while OrderStatusOut carries just a code with an optional
 * last-update time.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class OrderStatus 
    {
        public int Id { get; set; }
        public string Status { get; set; }
        public int StatusCode { get; set; }
    }

    public class OrderStatusOut
    {
        public int StatusCode { get; set; }
        public DateTime? LastUpdated { get; set; }
    }
}
