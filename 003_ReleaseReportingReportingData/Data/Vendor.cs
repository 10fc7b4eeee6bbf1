/*
 * Vendor with its download code, download group id and MSI version string.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Vendor
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DownloadCode { get; set; }
        public int DownloadGroupId { get; set; }
        public string MsiVersion { get; set; }
    }
}
