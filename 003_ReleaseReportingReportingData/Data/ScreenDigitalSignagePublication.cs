/*
 * Links a screen to a digital signage publication within a store. It keeps both an int StoreId and
 * a string StoreID, and a Removed flag.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class ScreenDigitalSignagePublication
    {
        public int Id { get; set; }
        public int ScreenId { get; set; }
        public string ScreenName { get; set; }
        public int DigitalSignagePublicationsId { get; set; }
        public int StoreId { get; set; }
        public string StoreID { get; set; }
        public bool Removed { get; set; }
    }
}
