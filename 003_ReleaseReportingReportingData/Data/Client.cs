/*
 * Describes a client machine in two shapes. Client keeps typed ids, store, vendor and category
 * links and download flags, with nullable fields for values that may be missing. ClientWeb
 * flattens a client into strings with display labels for a web view. The two types share no code,
 * so whoever fills ClientWeb must turn values such as the bool IsServer into text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Client
    {
        /// <summary>
        /// Backing field for IsDownloaded; the property adds no logic, so it behaves like an
        /// auto-property.
        /// </summary>
        private bool _isDownloaded;
        public int Id { get; set; }
        public string Name { get; set; }
        public string StoreName { get; set; }
        public int StoreId { get; set; }
        public string ProfileName { get; set; }
        public int UpdateId { get; set; }
        public int DownloadId { get; set; }
        /// <summary>
        /// StoreID (string) and StoreId (int) are separate properties that differ only in case;
        /// setting one leaves the other unchanged.
        /// </summary>
        public string StoreID { get; set; }
        public int? VendorId { get; set; }
        public string VendorName { get; set; }
        public bool IsDownloaded
        {
            get { return _isDownloaded; }
            set { _isDownloaded = value; }
        }
        public bool IsServer { get; set; }
        public bool IsStoreActiveForDownload { get; set; }

        public string TeamViewerID { get; set; }

        public int? CreatedByUserId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string RealName { get; set; }
        public int? CategoryId { get; set; }
        public bool? IsVendorCategory { get; set; }
        public bool? AutoSync { get; set; }
        public bool? MELRANIAUpdaterServiceInstalled { get; set; }

    }

    /// <summary>
    /// The DisplayName attributes give the labels a UI shows for these properties; properties
    /// without them fall back to the property name.
    /// </summary>
    public class ClientWeb
    {
        public int Id { get; set; }
        [DataType(DataType.Text)]
        [DisplayName("Namn")]
        public string Name { get; set; }
        [DataType(DataType.Text)]
        [DisplayName("Butiknamn")]
        public string StoreName { get; set; }
        public string StoreID { get; set; }
        public int StoreId { get; set; }
        [DataType(DataType.Text)]
        [DisplayName("Profil")]
        public string Profile { get; set; }
        public string Vendor { get; set; }
        [DataType(DataType.Text)]
        [DisplayName("Ver.")]
        public string IsServer { get; set; }
        public string Version { get; set; }
        public string StoreActive { get; set; }

    }
}
