/*
 * Plain data holder for a server: name, address, an integer type and an FTP flag, with a category
 * Id, integer code and text value kept side by side.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Server
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int Type { get; set; }
        public bool IsEnableFTP { get; set; }
        public int ServerCategoryId { get; set; }
        public int ServerCategoryCode { get; set; }
        public string ServerCategoryValue { get; set; }
    }
}
