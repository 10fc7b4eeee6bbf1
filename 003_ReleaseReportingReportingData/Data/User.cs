/*
 * Plain data holder for a user; PrintShopInfo is a nullable bool, so it can be true, false or
 * null.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class User
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Password { get; set; }

        public string ShortName { get; set; }

        public bool? PrintShopInfo { get; set; }
    }
}
