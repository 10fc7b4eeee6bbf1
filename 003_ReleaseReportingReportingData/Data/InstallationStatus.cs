/*
 * Lookup row that maps an integer code to a text value; Report holds one as Status.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class InstallationStatus
    {
        public int Id { get; set; }
        public int Code { get; set; }
        public string Value { get; set; }
    }
}
