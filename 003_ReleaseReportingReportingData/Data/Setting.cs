/*
 * Plain data holder for one setting; Value is always a string, whatever its integer SettingType.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Setting
    {
        public int Id { get; set; }
        public int SettingType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
    }
}
