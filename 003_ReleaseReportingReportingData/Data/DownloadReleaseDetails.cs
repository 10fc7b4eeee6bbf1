/*
 * Flat row joining a download, a client and a zip file, with store, group, profile and vendor
 * names already filled in for display. StoreId (int) and StoreID (string) are separate properties
 * that differ only in case. IsDownloaded and IsCheck use explicit backing fields with no extra
 * logic. DownloadType is a nullable int, the same type as Download.DownloadType.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DownloadReleaseDetails
    {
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
        /// <summary>
        /// Backing fields only; reading or writing the properties has no side effect.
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
        public DateTime? LastDownloaded { get; set; }
        public int? ChangedByUserId { get; set; }
        public string ChangedByUserName { get; set; }
        public string ZipCategoryName { get; set; }
        /// <summary>
        /// Category name and root category name of the zip, kept as text.
        /// </summary>
        public string ZipRootCategory { get; set; }
        public int? DownloadType { get; set; }
    }
}
