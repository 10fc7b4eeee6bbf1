/*
 * Checks how MSI rollout versions and customer codes are resolved. Settings are written through
 * Seed.Setting, and download codes with their MSI versions are inserted on vendors, profiles and
 * groups; the service is then asked per code. A code resolves only at the level that owns it, and
 * any code that gives no version falls back to the RolloutMsiVersion setting.
 */
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 12: rollout versions, customer codes and settings.</summary>
    public class RolloutTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();

        [Fact]
        public void TheRolloutVersionComesFromTheSetting()
        {
            // The version is a unique string with the prefix "9.", so this run's value can be told
            // apart from earlier ones.
            string version = Database.Unique("9.");
            Seed.Setting("RolloutMsiVersion", version);
            Assert.Equal(version, new ReleaseReportingService().GetSettings().Single(s => s.Name == "RolloutMsiVersion").Value);
            // The computer name passed in does not change the answer; it is the setting's value.
            Assert.Equal(version, service.GetRolloutMsiVersion("pc"));
        }

        [Fact]
        public void ASettingSavedWithoutATypeReadsAsTypeZeroAndTheOtherSettingsStillAnswer()
        {
            string name = Database.Unique("Untyped");
            // The setting is saved without a SettingType.
            new ReleaseReportingService().SaveSetting(new ReportingData.Data.Setting { Name = name, Value = "alpha" });
            var saved = new ReleaseReportingService().GetSettings().Single(s => s.Name == name);
            // The untyped setting reads back with type 0.
            Assert.Equal(new object[] { "alpha", 0 }, new object[] { saved.Value, saved.SettingType });
            // Another service still reads its own root path from the settings while the untyped
            // row exists.
            Assert.Equal("/var/tmp/melrania/signage", new DigitalSignageService().GetDigitalSignageRootPath());
        }

        [Fact]
        public void ACustomerCodeGivesTheMsiVersionOfItsGroupProfileOrVendor()
        {
            string fallback = Database.Unique("9.");
            Seed.Setting("RolloutMsiVersion", fallback);
            string vendorCode = Database.Unique("V"), profileCode = Database.Unique("P"), groupCode = Database.Unique("G"), plainGroupCode = Database.Unique("G");
            int vendorId = Seed.Insert("Vendors", "Name,DownloadCode,MsiVersion", Database.Unique("Vendor"), vendorCode, "1.0-vendor");
            int profileId = Seed.Insert("Profiles", "Name,DownloadCode,MsiVersion,VendorId", Database.Unique("Profile"), profileCode, "1.0-profile", vendorId);
            Seed.Insert("Groups", "Name,DownloadCode,MsiVersion,ProfileId", Database.Unique("Group"), groupCode, "1.0-group", profileId);
            // This group shares the profile but has no MsiVersion of its own.
            Seed.Insert("Groups", "Name,DownloadCode,ProfileId", Database.Unique("Group"), plainGroupCode, profileId);

            // The group code is asked in upper case and still matches.
            Assert.Equal("1.0-group", service.GetRolloutCustomerMsiVersion("pc", groupCode.ToUpper()));
            Assert.Equal("1.0-profile", service.GetRolloutCustomerMsiVersion("pc", profileCode));
            Assert.Equal("1.0-vendor", service.GetRolloutCustomerMsiVersion("pc", vendorCode));
            // The plain group does not inherit its profile's 1.0-profile version; it falls back to
            // the setting.
            Assert.Equal(fallback, service.GetRolloutCustomerMsiVersion("pc", plainGroupCode));
            Assert.Equal(fallback, service.GetRolloutCustomerMsiVersion("pc", Database.Unique("Unknown")));

            // The codes come as one semicolon-separated string. Vendor codes must come before
            // profile codes, profile codes before group codes, and no entry may be empty.
            var codes = service.GetCustomerCodes("pc").Split(';');
            Assert.True(codes.ToList().IndexOf(vendorCode) < codes.ToList().IndexOf(profileCode) && codes.ToList().IndexOf(profileCode) < codes.ToList().IndexOf(groupCode), string.Join(";", codes));
            Assert.DoesNotContain("", codes);
        }
    }
}
