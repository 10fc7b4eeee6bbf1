/*
 * Status row for one digital screen that mixes public fields and properties; OnlineAt and
 * OfflineAt hold times as strings, not DateTime.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DigitalScreenStatus
    {
        public int Id;
        public int? StoreId;
        public string ScreenName;
        public string StoreName;
        public string Token;
        public string Comments { get; set; }
        public bool Hidden { get; set; }
        public string OnlineAt;
        public string OfflineAt;
    }
}
