/*
 * Plain data holder for a machine record: a server flag, version text with an integer version
 * type, a timestamp, and both Name and RealName strings.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class TempMachine
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsServer { get; set; }
        public string TeamViewerID { get; set; }
        public string Version { get; set; }
        public int VersionType { get; set; }
        public DateTime DateTime { get; set; }
        public string RealName { get; set; }
    }
}
