/*
 * Mutable record for one named download setting, holding its type id and name, client, store,
 * vendor, profile and group ids, vendor name and value, plus a list of detail rows.
 */
using System.Collections.Generic;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    public class DownloadSetting
    {
        /// <summary>
        /// The detail list starts empty rather than null, so callers can add to or enumerate it at
        /// once; ids not set here keep the int default of zero.
        /// </summary>
        public DownloadSetting()
        {
            this.SettingTypeId = 0;
            this.ClientId = 0;
            this.ListDownloadSettingDetails = new List<DownloadSettingDetails>();
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public int SettingTypeId { get; set; }

        public int ClientId { get; set; }

        public int StoreId { get; set; }

        public int VendorId { get; set; }

        public int ProfileId { get; set; }

        public int GroupId { get; set; }

        public string SettingTypeName { get; set; }

        public string VendorName { get; set; }

        public string Value { get; set; }

        public IList<DownloadSettingDetails> ListDownloadSettingDetails { get; set; }
    }
}
