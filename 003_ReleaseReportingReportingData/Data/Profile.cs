/*
 * Plain data holder for a profile that carries a vendor Id and name, plus the same download code,
 * download group Id and MSI version fields as Group.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Profile
    {
        public int Id { get; set; }
        public int VendorId { get; set; }
        public string VendorName { get; set; }
        public string Name { get; set; }
        public string DownloadCode { get; set; }
        public int DownloadGroupId { get; set; }
        public string MsiVersion { get; set; }
    }
}
