namespace Melrania.ReleaseReporting.ReportingData.Model
{
	#region DownloadSettingType class
	/// <summary>
	/// Class holds SettingType information that was saved to database
	/// </summary>
	public class DownloadSettingType
    {
        /// <summary>
        /// Id of the setting type from database
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// name of the download setting type
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// mapped id from the download setting table
        /// </summary>
        public int SettingTypeId { get; set; } 
    }
	#endregion 
}
