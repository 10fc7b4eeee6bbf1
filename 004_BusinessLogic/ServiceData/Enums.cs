namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    /// <summary>
    /// Download types (Download.DownloadType): 1: Publish Download, 2: Un-Publish Download, 3: AdFile to Frame
    /// </summary>
    public enum DownloadTypes
    {
        UnPublish = 2
    }

    /// <summary>
    /// Download setting types, ids of the DownloadSettingType rows
    /// </summary>
    public enum SettingTypes
    {
        /// <summary>
        /// Values are DownloadSettingType row ids, so changing them breaks matching against stored
        /// rows.
        /// </summary>
        Ftp = 1,
        Ftps = 2
    }
}
