/*
 * Defines install versus reinstall status and the change codes for settings. Both enums start at
 * 0, so an unset field reads as Install or None.
 */
namespace Melrania.ReleaseReporting.ReportingData.Model
{
    using System.Runtime.Serialization;

    public enum Status
    {
        Install = 0,
        ReInstall = 1
    }

    [DataContract]
    public enum SettingStausCodes
    {
        None = 0,

        IsAdded = 1,
      
        IsDeleted = 2,
         
        IsRenamed = 3,
         
        IsChanged = 4,

        NotChanged = 5,

        Downloaded = 6
    }

}
