/*
 * Joins a store to a group, carrying both names and both store keys, the int StoreId and the
 * string StoreID.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class StoreGroup
    {
        public int Id { get; set; }
        public string StoreName { get; set; }
        public string GroupName { get; set; }   
        public int GroupId { get; set; }
        public string StoreID { get; set; }
        public int StoreId { get; set; }
    }
}
