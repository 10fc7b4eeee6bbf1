/*
 * Describes one download with its release, details, scheduling, audit and UI flags. Only the
 * members marked DataMember are sent by DataContractSerializer: ChangedStatus, Id, Name,
 * DownloadRelease, IsSelected, IsAdFileTool and MessageToClient. The rest, including
 * DownloadReleaseDetails, Priority and the schedule fields, exist only in memory. The constructor
 * gives every Download its own empty DownloadRelease and details list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class Download
    {
        private bool _isPrerequisite;
        private bool _isEnable;
        private bool _isselected;

        [DataMember]
        public int ChangedStatus;

        public Download()
        {
            // Each Download owns a fresh DownloadRelease, so DownloadRelease is never null until a
            // caller replaces it.
            DownloadRelease = new DownloadRelease();
            DownloadReleaseDetails = new List<DownloadReleaseDetails>();
        }

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public DownloadRelease DownloadRelease { get; set; }
        /// <summary>
        /// Not a DataMember, so it is dropped when the object is serialized.
        /// </summary>
        public List<DownloadReleaseDetails> DownloadReleaseDetails { get; set; }
        public int Priority { get; set; }
        public bool IsPrerequisite
        {
            get { return _isPrerequisite; }
            set { _isPrerequisite = value; }
        }
        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }
        public int? DownloadType { get; set; }

        [DataMember]
        public bool IsSelected
        {
            get { return _isselected; }
            set { _isselected = value; }
        }
        public int? CreatedByUserId { get; set; }
        public int? ChangedByUserId { get; set; }
        public string CreatedByUserName { get; set; }
        public string ChangedByUserName { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Schedule dates are nullable DateTime values, while the matching times are kept as
        /// strings.
        /// </summary>
        public DateTime? ScheduleDateFrom { get; set; }
        public DateTime? ScheduleDateTo { get; set; }
        public string ScheduleTimeFrom { get; set; }
        public string ScheduleTimeTo { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? ChangedOn { get; set; }
        public bool? IsSchedule { get; set; }

        [DataMember]
        public bool IsAdFileTool { get; set; }

        public bool IsOverrideActiveForDownload { get; set; }

        public bool isAutoSync { get; set; }

        [DataMember]
        public string MessageToClient { get; set; }

    }
}
