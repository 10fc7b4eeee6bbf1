/*
 * Describes one release of a download to a client: the zip it delivers, its priority, schedule and
 * enable flags, and lists of the clients, profiles, vendors, groups, zips and store groups it
 * targets. The constructor creates all six lists empty, so callers can add to any of them without
 * a null check. Download builds one of these in its own constructor.
 */
using System;
using System.Collections.Generic;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DownloadRelease
    {
        public DownloadRelease()
        {
            ListClient = new List<Client>();
            ListProfile = new List<Profile>();
            ListVendor = new List<Vendor>();
            ListGroup = new List<Group>();
            ListZip = new List<ZipFile>();
            ListStoreGroup=new List<StoreGroup>();
        }
        /// <summary>
        /// Backing fields for IsDownloaded and IsCheck; the properties only read and write them.
        /// </summary>
        private bool _isDownloaded;
        public bool IsDownloaded
        {
            get { return _isDownloaded; }
            set { _isDownloaded = value; }
        }
        private bool _isCheck;
        public bool IsCheck
        {
            get { return _isCheck; }
            set { _isCheck = value; }
        }
        public int Id { get; set; }
        public int DownloadId { get; set; }
        public string DownloadName { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        public int ZipFileId { get; set; }
        public string ZipFileName { get; set; }
        public DateTime? LastDownloaded { get; set; }
        /// <summary>
        /// Priority and DownloadPriority are separate values; setting one does not set the other.
        /// </summary>
        public int Priority { get; set; }
        public string ZipPath { get; set; }
        public int DownloadPriority { get; set; }
        public List<Vendor> ListVendor { get; set; }
        public List<Profile> ListProfile { get; set; }
        public List<Client> ListClient { get; set; }
        public List<Group> ListGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public List<ZipFile> ListZip { get; set; }
        public List<StoreGroup> ListStoreGroup { get; set; }
        public int? ChangedByUserId { get; set; }
        public string ChangedByUserName { get; set; }
        public string ZipHashCode { get; set; }
        public int CategoryId { get; set; }
        /// <summary>
        /// DownloadIsEnabled and DownloadIsEnable are two independent bools with near-identical
        /// names; each must be set on its own.
        /// </summary>
        public bool DownloadIsEnabled { get; set; }
        public bool IsPrerequisite { get; set; }
        public bool DownloadIsEnable { get; set; }
        public DateTime? ScheduleDateFrom { get; set; }
        public DateTime? ScheduleDateTo { get; set; }
        /// <summary>
        /// Time bounds kept as strings next to the nullable schedule dates.
        /// </summary>
        public string ScheduleTimeFrom { get; set; }
        public string ScheduleTimeTo { get; set; }
        public bool IsOverrideActiveForDownload { get; set; }

    }
}
