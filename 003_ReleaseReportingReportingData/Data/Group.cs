/*
 * Plain data holder for a group that carries its profile's Id and name, plus download code,
 * download group Id and MSI version text.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Group
    {
        public int Id { get; set; }
        public int ProfileId { get; set; }
        public string ProfileName { get; set; }
        public string Name { get; set; }
        public string DownloadCode { get; set; }
        public int DownloadGroupId { get; set; }
        public string MsiVersion { get; set; }
    }
}
