/*
 * Drives the host-name lookups of the service client and the business object against a real
 * database. Each test seeds its own stores, servers and clients under names from Database.Unique,
 * then checks what each lookup returns or the fault it raises. The first test follows a client
 * host to its server name, store, profile and vendor; the second covers unknown hosts and missing
 * versions or groups; the third covers the test-server check.
 */
using System;
using System.ServiceModel;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 8: host-name lookups.</summary>
    public class HostNameTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test method, so these objects are
        /// never shared between tests.
        /// </summary>
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        readonly ReleaseReportingService business = new ReleaseReportingService();

        [Fact]
        public void AHostNameLeadsToItsServerStoreProfileAndVendor()
        {
            string store = Database.Unique("Store"), server = Database.Unique("Srv"), client = Database.Unique("Kli");
            string vendor = Database.Unique("Vendor"), profile = Database.Unique("Profile");
            // The server gets a real name distinct from its host name, so the asserts below can
            // show that the lookup returns the real name.
            int storeId = Seed.StoreWithServerAndClient(service, store, server, "RealServer", client, "5.1.0");
            Seed.VendorProfileGroup(storeId, vendor, profile, Database.Unique("Group"));

            // Passing the client name upper-cased still finds it, so the test expects host-name
            // matching to ignore case.
            Assert.Equal("RealServer", service.GetServerNameFromHostName("m", client.ToUpper()));
            Assert.Equal("RealServer", service.GetServerNameFromHostNameWithVersion("m", client, "5.1.0"));
            Assert.Equal(store, service.GetStoreIDFromHostName("m", client));
            Assert.Equal(profile, business.GetProfile(store));
            Assert.Equal(profile, business.GetProfileFromHostName(client));
            Assert.Equal(vendor, business.GetVendorFromHostName(client));
            Assert.Equal(vendor, business.GetVendorFromClientId(Seed.ClientId(client)));
        }

        [Fact]
        public void UnknownHostsAndStoresWithoutServerOrGroupAreReported()
        {
            string unknown = Database.Unique("Nobody");
            Assert.Contains("Unable to find client with Hostname:" + unknown,
                Assert.Throws<FaultException>(() => service.GetServerNameFromHostName("m", unknown)).Message);
            // Unlike the server lookup, an unknown host yields an empty store id here rather than
            // a fault.
            Assert.Equal("", service.GetStoreIDFromHostName("m", unknown));
            Assert.False(service.IsLanmetroTestServer("m", unknown));

            // a server of another version, and a store in no group
            string store = Database.Unique("Store"), server = Database.Unique("Srv"), client = Database.Unique("Kli");
            // An empty real name is given this time, so the expected server name below falls back
            // to the host name.
            Seed.StoreWithServerAndClient(service, store, server, "", client, "5.1.0");
            Assert.Contains("Unable to find server with Hostname:" + client,
                Assert.Throws<FaultException>(() => service.GetServerNameFromHostNameWithVersion("m", client, "9.9")).Message);
            Assert.Equal(server, service.GetServerNameFromHostName("m", client));
            // Assert.Throws needs the exact Exception type; no group was seeded for this store, so
            // no profile can be found.
            Assert.Equal("Unable to find store with store Id:" + store, Assert.Throws<Exception>(() => business.GetProfile(store)).Message);
            Assert.Equal("Unable to find store with store Id:" + client, Assert.Throws<Exception>(() => business.GetVendorFromHostName(client)).Message);
        }

        [Fact]
        public void ALanmetroTestServerHasTheNamePatternAndATestStore()
        {
            var random = new Random();
            string testStore = "Testmiljö " + Database.Unique("");
            // Four digits, the letters SRV and three digits form the expected name pattern, and
            // the store name starts with the fixed test prefix.
            string host = random.Next(1000, 9999) + "SRV" + random.Next(100, 999);
            string other = Database.Unique("Srv");
            Seed.StoreWithServerAndClient(service, testStore, host, "", other, "1");
            Assert.True(service.IsLanmetroTestServer("m", host));
            Assert.False(service.IsLanmetroTestServer("m", other));

            string plainHost = random.Next(1000, 9999) + "KLI" + random.Next(100, 999);
            // This host uses KLI and sits in an ordinary store, so it is expected to fail the
            // check.
            Seed.StoreWithServerAndClient(service, Database.Unique("Store"), plainHost, "", null, "1");
            Assert.False(service.IsLanmetroTestServer("m", plainHost));
        }
    }
}
