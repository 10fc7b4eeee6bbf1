/*
 * Records a path on a host, whether it is a folder, and when it was last modified.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class InformationTable
    {
        public int Id { get; set; }
        public string Path { get; set; }
        public string HostName { get; set; }
        public bool IsFolder { get; set; }
        public DateTime ModifiedDateTime { get; set; }
    }
}
