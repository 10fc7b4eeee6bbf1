/*
 * Checks how the service saves host, store and printer-tray information, reading the stored rows
 * back with SQL through Database.Scalar. Each test writes twice for the same key and expects one
 * row holding the second write's values, and unknown machines or clients are handled either by
 * saving with an empty store name or by a fault.
 */
using System;
using System.ServiceModel;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 11: store and printer information.</summary>
    public class InformationTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();

        [Fact]
        public void InformationIsKeptOncePerHostAndPath()
        {
            string host = Database.Unique("Host");
            // The second call differs only in the case of host and path, so both calls are
            // expected to target the same row.
            service.SaveInformation(host, "C:/Ads", true, new DateTime(2026, 3, 1, 8, 0, 0));
            service.SaveInformation(host.ToUpper(), "c:/ads", false, new DateTime(2026, 3, 2, 9, 0, 0));
            // Counting with lower() on the host catches a duplicate row whatever its case: the
            // expected count is 1.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Information\" WHERE lower(\"Hostname\") = lower(@p0)", host));
            // The single row carries the upper-cased host, the lower-case path, IsFolder false and
            // the later timestamp, so the second save overwrites the first.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Information\" WHERE \"Hostname\" = @p0 AND \"Path\" = 'c:/ads' AND NOT \"IsFolder\" AND \"LastModified\" = '2026-03-02 09:00'", host.ToUpper()));
        }

        [Fact]
        public void StoreInformationTakesTheStoreOfAKnownMachine()
        {
            string store = Database.Unique("Store"), machine = Database.Unique("Srv"), unknown = Database.Unique("Nobody");
            Seed.StoreWithServerAndClient(service, store, machine, "", null, "1");
            service.SaveStoreInformation(machine, "/import", new DateTime(2026, 3, 1), "ht1", "COM3", "A4", "ok");
            service.SaveStoreInformation(machine, "/import2", new DateTime(2026, 3, 2), "ht1", "COM4", "A4", "ok");
            // An unknown machine is still saved, not rejected.
            service.SaveStoreInformation(unknown, "/import", new DateTime(2026, 3, 1), "ht2", "COM1", "A5", "error");
            // string_agg joins every matching row, so getting exactly one pair shows the second
            // save replaced the first for that machine.
            Assert.Equal("/import2 COM4", Database.Scalar("SELECT string_agg(\"ImportFilePath\" || ' ' || \"Comport\", ',') FROM \"StoreInformation\" WHERE \"MachineId\" = @p0 AND \"Storename\" = @p1", machine, store));
            // The unknown machine's row keeps an empty store name rather than null.
            Assert.Equal("", Database.Scalar("SELECT \"Storename\" FROM \"StoreInformation\" WHERE \"MachineId\" = @p0 AND \"Status\" = 'error'", unknown));
        }

        [Fact]
        public void APrinterTrayIsSavedWithTheStoreAndServerOfItsClient()
        {
            string store = Database.Unique("Store"), server = Database.Unique("Srv"), client = Database.Unique("Kli");
            Seed.StoreWithServerAndClient(service, store, server, "RealSrv", client, "1");
            var tray = new EasyDisplayPrinterAndTray { Name = "HP", TrayName = "Tray 1", HostName = client, Driver = "pcl", IsDefault = true, LastUpdated = new DateTime(2026, 3, 1) };
            // The same tray is saved twice with a changed driver, so one row with the newer driver
            // is expected.
            service.SavePrinterTrayInformation(tray, client);
            tray.Driver = "ps";
            service.SavePrinterTrayInformation(tray, client);
            // The row must also carry the client's store name and its server's real name.
            Assert.Equal("ps", Database.Scalar("SELECT string_agg(\"Driver\", ',') FROM \"EasyDisplayPrinterAndTray\" WHERE \"HostName\" = @p0 AND \"StoreName\" = @p1 AND \"StoreServerName\" = 'RealSrv' AND \"IsDefault\"", client, store));

            string unknown = Database.Unique("Nobody");
            // A tray whose client is unknown raises a fault instead of being saved.
            Assert.Contains("Unable to find client with Hostname:" + unknown,
                Assert.Throws<FaultException>(() => service.SavePrinterTrayInformation(new EasyDisplayPrinterAndTray { Name = "HP", TrayName = "1", HostName = unknown }, unknown)).Message);
        }
    }
}
