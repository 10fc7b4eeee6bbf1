/*
 * Tests download settings that are pushed to store servers and clients. SaveDownloadSetting
 * creates a DownloadSettingDetails row per target client with IsUpdated false. GetDownloadSetting
 * returns a client's pending settings by client name, and UpdateDownloadSettingStatus marks one
 * delivered so it stops being returned. The second test covers vendor-level against client-level
 * settings and which setting types a non-server client receives.
 */
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class DownloadSettingTests
    {
        readonly ReleaseReportingService service = new ReleaseReportingService();

        [Fact]
        public void StoreSettingReachesTheStoreServersUntilTheyReportItUpdated()
        {
            string name = Database.Unique("ds");
            int storeId = ShopData.Store(name);
            int serverId = ShopData.Client(name + "S", storeId);
            // The setting names only a store and no details; the save itself must create a pending
            // detail for the store's server.
            var setting = new DownloadSetting { Name = name + "Host", Value = "ftp.example.org", StoreId = storeId, SettingTypeId = 1 };

            service.SaveDownloadSetting(setting);

            Assert.Equal(serverId, Database.Id("SELECT \"ClientId\" FROM \"DownloadSettingDetails\" WHERE \"DownloadSettingId\" = @p0 AND NOT \"IsUpdated\"", setting.Id));
            var sent = Assert.Single(service.GetDownloadSetting(name + "S", new DownloadSettingContainer()).ListDownloadSetting);
            Assert.Equal(new object[] { name + "Host", "ftp.example.org", 1, setting.Id, serverId },
                new object[] { sent.Name, sent.Value, sent.SettingTypeId, sent.DownloadSettingId, sent.ClientId });
            Assert.Equal(setting.Id, Assert.Single(service.GetDownloadSettingsWithStoreId(storeId)).Id);
            // Lookup by name for signage ignores case.
            Assert.Equal("ftp.example.org", Assert.Single(service.GetDownloadSettingForDigitalSignage(name.ToUpper() + "HOST")).Value);

            service.UpdateDownloadSettingStatus(setting.Id, serverId);

            Assert.Equal(true, Database.Scalar("SELECT \"IsUpdated\" FROM \"DownloadSettingDetails\" WHERE \"DownloadSettingId\" = @p0", setting.Id));
            // Once marked updated, the setting is no longer returned for that server.
            Assert.Empty(service.GetDownloadSetting(name + "S", new DownloadSettingContainer()).ListDownloadSetting);
        }

        [Fact]
        public void TheNarrowestLevelWinsAndClientsGetOnlyFtpSettings()
        {
            string name = Database.Unique("ds");
            int storeId = ShopData.Store(name);
            int serverId = ShopData.Client(name + "S", storeId);
            int clientId = ShopData.Client(name + "C", storeId, false);
            int vendorId = Database.Id("INSERT INTO \"Vendors\" (\"Name\") VALUES (@p0) RETURNING \"Id\"", name);
            // A new setting type, so "Path" is saved under a type other than 1 or 2.
            int otherType = Database.Id("INSERT INTO \"DownloadSettingType\" (\"Name\", \"SettingId\") VALUES (@p0, 0) RETURNING \"Id\"", name);
            // "Host" at vendor level and "HOST" at client level differ only in case; the server
            // must receive one Host entry carrying the client-level value.
            foreach (var s in new[]
            {
                new DownloadSetting { Name = "Host", Value = "vendor", VendorId = vendorId, SettingTypeId = 1 },
                new DownloadSetting { Name = "HOST", Value = "client", ClientId = serverId, SettingTypeId = 2 },
                new DownloadSetting { Name = "Path", Value = "/shop", VendorId = vendorId, SettingTypeId = otherType },
            })
            {
                // Every setting explicitly targets both the server and the other client.
                s.ListDownloadSettingDetails.Add(new DownloadSettingDetails { ClientId = serverId });
                s.ListDownloadSettingDetails.Add(new DownloadSettingDetails { ClientId = clientId });
                service.SaveDownloadSetting(s);
            }

            var server = service.GetDownloadSetting(name + "S", new DownloadSettingContainer()).ListDownloadSetting;
            Assert.Equal(new[] { "Host=client", "Path=/shop" }, server.Select(x => x.Name + "=" + x.Value).OrderBy(x => x));
            var client = service.GetDownloadSetting(name + "C", new DownloadSettingContainer()).ListDownloadSetting;
            // The other client receives Host but not Path, which was saved under the new type.
            Assert.Equal(new[] { "Host=client" }, client.Select(x => x.Name + "=" + x.Value));
            // An unknown client name gets an empty list rather than an exception.
            Assert.Empty(service.GetDownloadSetting(name + "Unknown", new DownloadSettingContainer()).ListDownloadSetting);
        }
    }
}
