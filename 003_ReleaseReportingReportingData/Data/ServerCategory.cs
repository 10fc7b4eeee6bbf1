/*
 * Lookup row that maps a code to text, with the same shape as InstallationStatus.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ServerCategory
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Value { get; set; }
    }
}
