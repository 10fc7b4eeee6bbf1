/*
 * Carries a download group id, a server flag and an applied version string.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DownloadHelper
    {
        public int Id { get; set; }
        public int DownloadGroupId { get; set; }
        public bool isServer { get; set; }
        public string AppliedVersion { get; set; }
    }
}
