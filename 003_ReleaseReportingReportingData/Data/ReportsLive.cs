/*
 * Records an error entry with its client, solved flag, current and original message and zip id;
 * unset dates default to DateTime.MinValue.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ReportsLive 
    {
        public int Id { get; set; }
        public int ClientID { get; set; }
        public bool Solved { get; set; }
        public DateTime DateStamp { get; set; }
        public DateTime FirstError { get; set; }
        public string ErrorMSG { get; set; }
        public string OriginalErrorMSG { get; set; }
        public int ZipId { get; set; }
    }
}
