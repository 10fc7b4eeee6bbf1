/*
 * Records when a zip, given by id and name, last changed.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ZipLog
    {
        public int Id { get; set; }
        public int ZipId { get; set; }
        public DateTime LastChanged { get; set; }
        public string ZipName { get; set; }
    }
}
