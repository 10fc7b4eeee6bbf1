/*
 * Holds one category: its id and name, an optional parent given by both id and name, and FTP login
 * fields.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Category
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public string ParentName { get; set; }
        public string FTPUsername { get; set; }
        public string FTPPassword { get; set; }
    }
}
