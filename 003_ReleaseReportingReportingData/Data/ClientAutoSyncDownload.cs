/*
 * Link row that pairs a client id with a download id and an integer download type.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ClientAutoSyncDownload
    {
        public int Id { get; set; }
        public int ClientId { get; set; }
        public int DownloadId { get; set; }
        public int DownloadType { get; set; }
    }
}
