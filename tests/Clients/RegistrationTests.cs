/*
 * Drives client and store registration through the client-facing service and the business service,
 * and checks each outcome with raw SQL through Database.Scalar and Database.Id. Each test makes
 * its own names with Database.Unique, and its queries filter on those names, so rows left by
 * earlier runs do not disturb the counts. Seed adds the rows the services only read, such as
 * vendors, profiles, groups and settings. Downloads builds a download group whose single zip
 * already belongs to another client. FreeDortelorStore finds a store id that starts no client name
 * and is no store's StoreId.
 */
using System;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 9: client and store registration.</summary>
    public class RegistrationTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so these two service objects
        /// hold no state from one test to the next.
        /// </summary>
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        readonly ReleaseReportingService business = new ReleaseReportingService();

        [Fact]
        public void SaveClientWithRealNameRegistersTheClientUnderItsStoreOnce()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Pc"), real = Database.Unique("Real");
            // SaveStore takes the computer name first and the store id second; the assertion below
            // requires the store row to carry this value as its StoreId and to be active for
            // download.
            service.SaveStore(client, store, "Anna", "070-1");
            // The store is looked up by Name even though only a store id was passed, so the stored
            // Name must equal that value too.
            int storeId = Seed.StoreId(store);
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Stores\" WHERE \"Id\" = @p0 AND \"StoreId\" = @p1 AND \"ContactPerson\" = 'Anna' AND \"ContactNumber\" = '070-1' AND \"ActiveForDownload\"", storeId, store));
            // an unknown computer reporting in lands among the temp machines, under its own and its real name
            service.UpdateComputerInstallationStatus(client, true, real);
            // One report under the client name and one under the real name leave two TempMachine
            // rows, and the client still does not exist, so temp machines are kept apart from
            // clients.
            service.UpdateComputerInstallationStatus(real, true, real);
            Assert.Equal(2L, Database.Scalar("SELECT count(*) FROM \"TempMachine\" WHERE \"Name\" IN (@p0, @p1)", client, real));
            Assert.False(service.IsClientExists(client));

            // The store id is passed in upper case, yet the client must end up under storeId, so
            // the store match ignores case.
            service.SaveClientWithRealName(client, "tv-1", store.ToUpper(), "3.0.1", real);

            // The existence check is asked in lower case and still finds the client.
            Assert.True(service.IsClientExists(client.ToLower()));
            // Registering through SaveClientWithRealName stores the real name and TeamViewer id
            // and marks the client as a server.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Clients\" WHERE \"Name\" = @p0 AND \"StoreId\" = @p1 AND \"RealName\" = @p2 AND \"TeamViewerId\" = 'tv-1' AND \"IsServer\"", client, storeId, real));
            Assert.Equal("3.0.1", Database.Scalar("SELECT v.\"Version\" FROM \"Versions\" v JOIN \"Clients\" c ON c.\"Id\" = v.\"ClientId\" WHERE c.\"Name\" = @p0", client));
            // Registration removes both temp machine rows, the one under the client name and the
            // one under the real name.
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"TempMachine\" WHERE \"Name\" IN (@p0, @p1)", client, real));
            // A single registration writes two log lines with the "is added" text. The expected
            // text holds the store in its stored case, not the upper case that was passed in, and
            // the trailing % allows more text after "tv-1.".
            Assert.Equal(2L, Database.Scalar("SELECT count(*) FROM \"Logg\" WHERE \"Client\" = @p0 AND \"Message\" LIKE @p1", client, "Client:" + client + " is added with Version:3.0.1,Store:" + store + " and TeamViewerId:tv-1.%"));

            // A second registration under the same name must update the client in place: there is
            // still one row, and the version changes from 3.0.1 to 3.0.2.
            service.SaveClientWithRealName(client, "tv-2", store, "3.0.2", real);
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Clients\" WHERE \"Name\" = @p0", client));
            Assert.Equal("3.0.2", Database.Scalar("SELECT v.\"Version\" FROM \"Versions\" v JOIN \"Clients\" c ON c.\"Id\" = v.\"ClientId\" WHERE c.\"Name\" = @p0", client));
        }

        [Fact]
        public void ClientAndStoreListsShowARegisteredClient()
        {
            string store = Database.Unique("Store"), server = Database.Unique("Srv"), client = Database.Unique("Kli");
            // The helper registers the server with SaveClientWithRealName and the plain client
            // with SaveClient followed by an installation status report.
            int storeId = Seed.StoreWithServerAndClient(service, store, server, "RealSrv", client, "2.0");
            int clientId = Seed.ClientId(client);

            var found = business.GetClient(client.ToUpper());
            // StoreName and StoreID both equal the store string because the helper uses one value
            // as both the store's name and its store id. The client looked up is the non-server
            // one, and its store is active for download.
            Assert.Equal(new object[] { clientId, storeId, store, store, false, true }, new object[] { found.Id, found.StoreId, found.StoreName, found.StoreID, found.IsServer, found.IsStoreActiveForDownload });
            Assert.Equal("RealSrv", business.GetClients().Single(c => c.Name == server).RealName);
            Assert.Equal(storeId, business.GetClientsNameOnly().Single(c => c.Name == client).StoreId);
            var web = business.GetWebClients().Where(c => c.StoreId == storeId).OrderBy(c => c.Name).ToList();
            // GetWebClients turns IsServer and StoreActive into display words. Ordering by name
            // puts the client, whose prefix is "Kli", before the server, whose prefix is "Srv".
            Assert.Equal(new[] { client + " Klient Ja", server + " Server Ja" }, web.Select(c => c.Name + " " + c.IsServer + " " + c.StoreActive));
            Assert.Equal(store, business.GetStore(storeId).Name);
            Assert.Contains(business.GetStores(), s => s.Id == storeId && s.StoreId == store);
        }

        [Fact]
        public void AnUnknownOrEmptyStoreRegistersNothing()
        {
            string client = Database.Unique("Pc"), store = Database.Unique("NoStore");
            // Registering against a store id that does not exist creates no client.
            service.SaveClient(client, "tv", store, "1.0");
            Assert.False(service.IsClientExists(client));
            // An empty store id must not create a store; the count looks for a row with an empty
            // Name and this contact person.
            service.SaveStore(client, "", "Anna", "070");
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"Stores\" WHERE \"ContactPerson\" = 'Anna' AND \"Name\" = ''"));
            // GetStore throws a plain Exception whose message ends with the requested id, here -1.
            Assert.Equal("Unable to find store with store Id:-1", Assert.Throws<Exception>(() => business.GetStore(-1)).Message);
        }

        [Fact]
        public void ANewStoreJoinsTheDemoGroupOrTheGroupOfItsDownloadCode()
        {
            // A new Demo vendor and profile are inserted on each run, and Insert returns the id of
            // each row.
            int demoProfile = Seed.Insert("Profiles", "Name,VendorId", "Demo", Seed.Insert("Vendors", "Name", "Demo"));
            // The Demo group is inserted only when no group named "demo" exists in any case, so
            // repeated runs keep using one demo group.
            Database.Scalar("INSERT INTO \"Groups\" (\"Name\", \"ProfileId\") SELECT 'Demo', @p0 WHERE NOT EXISTS (SELECT 1 FROM \"Groups\" WHERE lower(\"Name\") = 'demo')", demoProfile);
            string demoStore = Database.Unique("Demo");
            // A true demo flag joins the new store to the group whose lower-cased name is "demo".
            service.SaveStoreWithDemo("pc", demoStore, "Anna", "070", true);
            Assert.Equal("demo", Database.Scalar("SELECT lower(g.\"Name\") FROM \"StoresGroups\" sg JOIN \"Groups\" g ON g.\"Id\" = sg.\"GroupId\" WHERE sg.\"StoreId\" = @p0", Seed.StoreId(demoStore)));

            // a profile's code gives the profile's group; a vendor's code gives the group of the vendor's profile
            string profileCode = Database.Unique("P"), vendorCode = Database.Unique("V");
            // This builds the chain vendor, then profile, then group, with a download code on the
            // vendor and on the profile but none on the group.
            int vendorId = Seed.Insert("Vendors", "Name,DownloadCode", Database.Unique("Vendor"), vendorCode);
            int profileId = Seed.Insert("Profiles", "Name,DownloadCode,VendorId", Database.Unique("Profile"), profileCode, vendorId);
            string group = Database.Unique("Group");
            int groupId = Seed.Insert("Groups", "Name,ProfileId", group, profileId);
            // Both codes must put a new store into the same group. A vendor code therefore
            // resolves through the vendor's profile to that profile's group.
            foreach (string code in new[] { profileCode, vendorCode })
            {
                string store = Database.Unique("Store");
                service.SaveStoreWithDownloadCode("pc", store, "Anna", "070", code);
                Assert.Equal(groupId, Database.Id("SELECT \"GroupId\" FROM \"StoresGroups\" WHERE \"StoreId\" = @p0", Seed.StoreId(store)));
            }

            // a demo client is registered without the first "is added" log line
            string demoClient = Database.Unique("Pc");
            // A demo client with an empty real name is registered under the demo store.
            service.SaveClientWithRealNameAndDemo(demoClient, "tv", demoStore, "4.0", "", true);
            Assert.Equal(Seed.StoreId(demoStore), Database.Id("SELECT \"StoreId\" FROM \"Clients\" WHERE \"Name\" = @p0", demoClient));
            // Exactly one "is added" log line is expected here, while the non-demo registration in
            // the first test writes two.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Logg\" WHERE \"Client\" = @p0 AND \"Message\" LIKE 'Client:%is added%'", demoClient));

            // an existing store only gets its contact changed
            service.SaveStoreWithDemo("pc", demoStore, "Berit", "071", true);
            // Saving an existing store again changes its contact person but does not add a second
            // StoresGroups row; the count stays at 1.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"StoresGroups\" sg JOIN \"Stores\" s ON s.\"Id\" = sg.\"StoreId\" WHERE s.\"Name\" = @p0 AND s.\"ContactPerson\" = 'Berit'", demoStore));
        }

        [Fact]
        public void ADownloadCodeGivesTheClientItsGroupSettingsAndDownloads()
        {
            // The tuple holds the download group, the download, the zip id and the zip file name,
            // in that order.
            var template = Downloads();
            string code = Database.Unique("Code"), store = Database.Unique("Store"), client = Database.Unique("Pc");
            int profileId = Seed.Insert("Profiles", "Name,VendorId", Database.Unique("Profile"), Seed.Insert("Vendors", "Name", Database.Unique("Vendor")));
            // The group's download code ties it to the template's download group and to a profile.
            int groupId = Seed.Insert("Groups", "Name,DownloadCode,DownloadGroupId,ProfileId", Database.Unique("Group"), code, template.Item1, profileId);
            // The setting belongs only to the group: the client, vendor, profile and store columns
            // are 0, and its setting type is 1.
            int settingId = Seed.Insert("DownloadSetting", "Name,Value,GroupId,ClientId,VendorId,ProfileId,StoreId,SettingTypeId", "Port", "8080", groupId, 0, 0, 0, 0, 1);
            service.SaveStore(client, store, "Anna", "070");

            // Registering with the group's download code must copy the group's settings and
            // downloads onto the new client.
            service.SaveClientWithRealNameAndDownloadCode(client, "tv", store, "4.0", "", code);

            int clientId = Seed.ClientId(client);
            // The client gets a detail row for the group's setting with value 8080, and that row
            // is not yet marked as updated.
            Assert.Equal("8080", Database.Scalar("SELECT ds.\"Value\" FROM \"DownloadSettingDetails\" d JOIN \"DownloadSetting\" ds ON ds.\"Id\" = d.\"DownloadSettingId\" WHERE d.\"ClientId\" = @p0 AND ds.\"Id\" = @p1 AND NOT d.\"IsUpdated\"", clientId, settingId));
            // The new download release uses the template's download and zip with priority 3 and
            // the check flag set, the same values as the other client's release seeded in
            // Downloads, but it is not downloaded yet.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"DownloadRelease\" WHERE \"ClientId\" = @p0 AND \"DownloadId\" = @p1 AND \"ZipFileId\" = @p2 AND \"Priority\" = 3 AND \"IsCheck\" AND NOT \"IsDownloaded\"", clientId, template.Item2, template.Item3));
            // The log line lists the added settings and then the added downloads by zip file name.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Logg\" WHERE \"Client\" = @p0 AND \"Message\" LIKE @p1", client, "%Settings added are:Setting Name:Port is added with value:8080.Downloads added are: " + template.Item4 + "."));
        }

        [Fact]
        public void ADortelorClientGetsTheDefaultDownloadsOfItsVersion()
        {
            var template = Downloads();
            // A DownloadHelper row links the template group to non-server clients reporting
            // version 8.1.15.2.
            Seed.Insert("DownloadHelper", "DownloadGroupId,IsServer,Version", template.Item1, false, "8.1.15.2");
            // A second template supplies the download that the check/uncheck setting below names.
            var check = Downloads();
            Seed.Setting("DORTELORClientVersion", "7.7,8.1.");
            Seed.Setting("DORTELORCheckUnCheckDownloadId", check.Item2.ToString());
            // The client names below are the store id plus a suffix, so the store id must be
            // unused by any client name and by any store.
            string storeId = FreeDortelorStore();
            service.SaveStore("pc", storeId, "Anna", "070");
            string client = storeId + "C01", other = storeId + "C02";

            // No store is passed here, yet the assertions below place the client in this store, so
            // the only link between them is the name prefix.
            service.SaveVersionAndComputerInstallationStatus(client, "8.1.15.2", 2, false, "");
            service.SaveVersionAndComputerInstallationStatus(other, "8.1.16.0", 2, false, "");

            Assert.Equal(Seed.StoreId(storeId), Database.Id("SELECT \"StoreId\" FROM \"Clients\" WHERE \"Name\" = @p0 AND NOT \"IsServer\"", client));
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"DownloadRelease\" WHERE \"ClientId\" = @p0 AND \"DownloadId\" = @p1 AND \"ZipFileId\" = @p2 AND NOT \"IsDownloaded\"", Seed.ClientId(client), template.Item2, template.Item3));
            // The registration report goes to DORTELORReports and not to Logg.
            Assert.Contains("ClientName:" + client + " is added. Version:8.1.15.2. Downloads added are: ", (string)Database.Scalar("SELECT \"Message\" FROM \"DORTELORReports\" WHERE \"ClientName\" = @p0", client));
            // another version: registered, but no default downloads
            Assert.True(service.IsClientExists(other));
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"DownloadRelease\" WHERE \"ClientId\" = @p0", Seed.ClientId(other)));

            // the same version again gets the check/uncheck job only on a later day than the version was saved
            Func<object> checkJobs = () => Database.Scalar("SELECT count(*) FROM \"DownloadRelease\" WHERE \"ClientId\" = @p0 AND \"DownloadId\" = @p1", Seed.ClientId(client), check.Item2);
            // Repeating the same version on the day it was saved adds no check/uncheck job.
            service.SaveVersionAndComputerInstallationStatus(client, "8.1.15.2", 2, false, "");
            Assert.Equal(0L, checkJobs());
            // Moving LastModified back one day makes the next identical report count as coming on
            // a later day.
            Database.Scalar("UPDATE \"Versions\" SET \"LastModified\" = now() - interval '1 day' WHERE \"ClientId\" = @p0", Seed.ClientId(client));
            service.SaveVersionAndComputerInstallationStatus(client, "8.1.15.2", 2, false, "");
            Assert.Equal(1L, checkJobs());
            // a report without a version still saves the installation status
            service.SaveVersionAndComputerInstallationStatus(client, null, 2, false, "till-1");
            Assert.Equal("till-1", Database.Scalar("SELECT \"RealName\" FROM \"Clients\" WHERE \"Name\" = @p0", client));
        }

        [Fact]
        public void LanmetroAndWebShopStoreDataIsSavedAndFoundByStoreNumber()
        {
            string store = Database.Unique("Store");
            int number = Seed.Number();
            // SaveWebShopAutoLoginStore creates the store, and GetStores must show its auto-login
            // flag and customer number.
            business.SaveWebShopAutoLoginStore(new Store { Name = store, StoreId = store, ActivateWebShopAutoLogin = true, VismaCustomerNumber = "V-9", CreatedByUserId = 10 });
            int storeId = Seed.StoreId(store);
            Assert.Contains(business.GetStores(), s => s.Id == storeId && s.ActivateWebShopAutoLogin && s.VismaCustomerNumber == "V-9");

            // SaveLanmetroStore updates the store with the same Id, storing the 9-digit number as
            // text in StoreId together with the new and old SAP ids.
            business.SaveLanmetroStore(new Store { Id = storeId, Name = store, StoreId = number.ToString(), SapId = "SAP-2", OldSapId = "SAP-1" });
            // GetStoresLanmetro finds the store by that number.
            var found = business.GetStoresLanmetro(number);
            Assert.Equal(new object[] { storeId, "SAP-2", "SAP-1" }, new object[] { found.Id, found.SapId, found.OldSapId });
        }

        /// <summary>A download group with one download whose zip another client already has: (group, download, zip, zip name).</summary>
        internal static Tuple<int, int, int, string> Downloads()
        {
            string zip = Database.Unique("Zip") + ".zip";
            int downloadGroup = Seed.Insert("DownloadGroups", "Name,Description", Database.Unique("Dg"), "d");
            int download = Seed.Insert("Downloads", "Name,Prerequisite,Enabled,Priority,IsAdfileTool,OverrideActiveForDownload,IsAutoSync,CategoryId", Database.Unique("Dl"), false, true, 1, false, false, false, Seed.Category.Value);
            int zipId = Seed.Insert("ZipFile", "Zip,Path,IsCheck,ServerId,CategoryId", zip, "/zips", true, 1, Seed.Category.Value);
            // The other client is a server in a store that is active for download and not changing
            // profile.
            int other = Seed.Insert("Clients", "Name,IsServer,StoreId", Database.Unique("Other"), true, Seed.Insert("Stores", "Name,ActiveForDownload,IsProfileChange", Database.Unique("Other"), true, false));
            // This release is already downloaded by the other client, so the zip counts as one a
            // client already has.
            Seed.Insert("DownloadRelease", "ClientId,DownloadId,ZipFileId,Priority,IsCheck,IsDownloaded", other, download, zipId, 3, true, true);
            // Linking the download to the group makes it the group's only download.
            Seed.Insert("DownloadGroups_Download", "DownloadGroupId,DownloadId", downloadGroup, download);
            return Tuple.Create(downloadGroup, download, zipId, zip);
        }

        /// <summary>
        /// Loops until it finds a free store id; each try is "SE" followed by random.Next(100000,
        /// 999999), which is a value from 100000 to 999998, for example "SE123456".
        /// </summary>
        static string FreeDortelorStore()
        {
            var random = new Random();
            while (true)
            {
                string storeId = "SE" + random.Next(100000, 999999);
                // The LIKE pattern storeId + "%" also matches names such as storeId + "C01", so no
                // client of an earlier run can share the prefix.
                if ((long)Database.Scalar("SELECT count(*) FROM \"Clients\" WHERE \"Name\" LIKE @p0", storeId + "%") == 0
                    && (long)Database.Scalar("SELECT count(*) FROM \"Stores\" WHERE \"StoreId\" = @p0", storeId) == 0)
                {
                    return storeId;
                }
            }
        }
    }
}
