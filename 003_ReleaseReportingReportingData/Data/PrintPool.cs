/*
 * Print pool with an int id, a Guid key and a name; CustomerPrintPoolSettings repeats its key and
 * name.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class PrintPool
    {
        public int Id { get; set; }
        public Guid PrintPoolKey { get; set; }
        public string Name { get; set; }
    }
}
