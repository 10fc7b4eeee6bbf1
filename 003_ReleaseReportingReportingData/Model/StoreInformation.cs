/*
 * Mutable record for one store: its name, host name, status text, date stamp, import file path,
 * and the HtId, Comport, Papers and MachineId values, all kept as strings.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    public class StoreInformation
    {
        public int Id { get; set; }

        public string StoreName { get; set; }

        public string HostName { get; set; }

        public string Status { get; set; }

        public DateTime DateStamp { get; set; }

        public string ImportFilePath { get; set; }

        public string HtId { get; set; }

        public string Comport { get; set; }

        public string Papers { get; set; }

        public string MachineId { get; set; }
    }
}
