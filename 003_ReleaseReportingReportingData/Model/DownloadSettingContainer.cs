using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices; 

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    #region DownloadSettingContainer
    /// <summary>
    /// class holds DownloadSettingOut objects so we can send back a single object
    /// </summary>
    [DataContract]
    public class DownloadSettingContainer
    {
        public DownloadSettingContainer()
        {
            // The list starts empty, so a container with no settings serializes an empty list.
            // DataContractSerializer does not run this constructor when deserializing, so a
            // received container may hold null here.
            this.ListDownloadSetting = new List<DownloadSettingOut>();
        }

        /// <summary>
        /// list holder for DownloadSettingOut objects
        /// </summary>
        [DataMember]
        public List<DownloadSettingOut> ListDownloadSetting { get; set; }

        /// <summary>
        /// used to track if the server changed
        /// </summary>
        [DataMember]
        public bool ServerChanged { get; set; }
    }
    #endregion
}
