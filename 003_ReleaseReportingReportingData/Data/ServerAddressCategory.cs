/*
 * Joins a server address to a category, with a priority and an enable flag, keeping both names as
 * text.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ServerAddressCategory
    {
        public int Id { get; set; }
        public int ServerId { get; set; }
        public int CategoryId { get; set; }
        public string ServerAddress { get; set; }
        public string CategoryName { get; set; }
        public int Priority { get; set; }
        public bool Enable { get; set; }
    }
}
