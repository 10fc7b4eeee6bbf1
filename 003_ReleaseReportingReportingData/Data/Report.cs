/*
 * One installation report from a machine at a store. It carries the status both as StatusId and as
 * an InstallationStatus object, plus nullable bug, user, update and identifier fields. StoreId is
 * a string here, unlike the int StoreId on other types. UpdateNumber is a non-nullable int and is
 * 0 when it is not set.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Report
    {
        public int Id { get; set; }
        public int MachineId { get; set; }
        public string MachineName { get; set; }
        public string StoreId { get; set; }
        public DateTime? DateStamp { get; set; }
        public string StoreName { get; set; }
        public string Message { get; set; }
        public InstallationStatus Status { get; set; }
        public string Version { get; set; }
        public int StatusId { get; set; }
        public string Comments { get; set; }
        public int? BugId { get; set; }
        public int? BugStatusId { get; set; }
        public string StatusName { get; set; }
        public string BugStatus { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public Guid? ReportIdentifier { get; set; }
        public int? UpdateId { get; set; }
        public string UpdateName { get; set; }
        public int UpdateNumber { get; set; }
        public string IPAddress { get; set; }
    }
}
