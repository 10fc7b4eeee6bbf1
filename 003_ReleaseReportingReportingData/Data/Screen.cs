/*
 * Holds a screen's Id and name and two store identifiers that differ only in case: StoreId is an
 * int and StoreID a string.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Screen
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int StoreId { get; set; }
        public string StoreID { get; set; }
    }
}
