/*
 * Data contract that carries one download setting's name, hash code, value, status code, type id
 * and name, setting id and client id; because every property has DataMember, all eight are
 * serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    #region DownloadSettingOut
    /// <summary>
    /// data contract for the DownloadSetting info
    /// </summary>
    [DataContract]
    public class DownloadSettingOut
    {
        /// <summary>
        /// No Name is given in these DataMember attributes, so each property's own name is its
        /// serialized member name, and renaming a property changes what the other side receives.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string HashCode { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public SettingStausCodes SettingStausCodes { get; set; }

        [DataMember]
        public int SettingTypeId { get; set; }

        [DataMember]
        public string SettingTypeName { get; set; }

        [DataMember]
        public int DownloadSettingId { get; set; }

        [DataMember]
        public int ClientId { get; set; }
    }
    #endregion
}
