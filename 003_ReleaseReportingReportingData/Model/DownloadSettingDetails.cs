/*
 * Mutable record for one detail row that points to its download setting through DownloadSettingId
 * and carries client, store, group, profile and vendor ids, names, the setting type and value, and
 * update state.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    public class DownloadSettingDetails
    {
        public int Id { get; set; }

        public int DownloadSettingId { get; set; }

        public int ClientId { get; set; }

        public int SettingClientId { get; set; }

        public int StoreId { get; set; }

        public int GroupId { get; set; }

        public int ProfileId { get; set; }

        public int VendorId { get; set; }

        public bool IsUpdated { get; set; }

        /// <summary>
        /// Nullable, so a row can have no update time at all; anyone reading it must handle null.
        /// </summary>
        public DateTime? LastUpdated { get; set; }

        public string Name { get; set; }

        public string ClientName { get; set; }

        public int SettingType { get; set; }

        public string SettingValue { get; set; }

        public string VendorName { get; set; }
    }
}
