/*
 * Carries a subset of Order's fields, by matching names, plus a ScriptPath that Order does not
 * have.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class OrderOut 
    {
        public Int64 OrderNumber { get; set; }
        public Guid PrintPoolKey { get; set; }
        public string PrintPoolName { get; set; }
        public string ScriptPath { get; set; }
        public string ScriptName { get; set; }
        public Int32 OrderStatusCode { get; set; }
    }   
}
