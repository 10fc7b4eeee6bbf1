/*
 * Join row that links one download group id to one download id.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DownloadGroup_Download
    {
        public int DownloadGroupId { get; set; }
        public int DownloadId { get; set; }
    }
}
