/*
 * Queue row with the same leading fields as DownloadReleaseDetails, but built from auto-properties
 * and without the change-audit, zip category and DownloadType fields. Copying between the two
 * types has to skip those members.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class QueuedDownloadRelease
    {
        /// <summary>
        /// Does no setup, so every string starts null and every number starts at zero.
        /// </summary>
        public QueuedDownloadRelease()
        {
        }
        public string Link { get; set; }
        public int Id { get; set; }
        public string ClientName { get; set; }
        public int DownloadId { get; set; }
        public int ClientId { get; set; }
        public string DownloadName { get; set; }
        public int ZipFileId { get; set; }
        public string ZipFileName { get; set; }
        public string ZipDescription { get; set; }
        public int Priority { get; set; }
        public string StoreName { get; set; }
        public int StoreId { get; set; }
        public string GroupName { get; set; }
        public string ProfileName { get; set; }
        public string VendorName { get; set; }
        public string StoreID { get; set; }
        public bool IsDownloaded { get; set; }
        public bool IsCheck { get; set; }
        public DateTime? LastDownloaded { get; set; }
    }
}
