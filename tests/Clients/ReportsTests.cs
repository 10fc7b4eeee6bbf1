/*
 * Checks how the business service stores and lists installation reports, live download errors and
 * log rows. Each test sets up its own server through Seed.StoreWithServerAndClient or uses a name
 * unknown to the database, then compares what the service returns with the rows read directly by
 * SQL. The unknown-machine test deletes its rows in a finally block so that later client listings
 * still work.
 */
using System;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 14: reports and logs.</summary>
    public class ReportsTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        readonly ReleaseReportingService business = new ReleaseReportingService();

        [Fact]
        public void ASentReportIsListedWithItsClientAndStatus()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Srv");
            // Passing null as the client registers only the server, with an empty real name.
            Seed.StoreWithServerAndClient(service, store, client, "", null, "1");
            var identifier = Guid.NewGuid();
            business.SendReport(new Report
            {
                MachineName = client, Status = new InstallationStatus { Id = 3, Code = 3 }, Version = "2.1", DateStamp = new DateTime(2026, 3, 1),
                ReportIdentifier = identifier, IPAddress = "10.0.0.1", Message = "Installed från 10.0.0.1"
            });

            // The report row is stored under the server's client id with status 3, the IP address
            // and the report identifier used in the lookup.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Reports\" WHERE \"ReportIdentifier\" = @p0 AND \"ClientId\" = @p1 AND \"StatusId\" = 3 AND \"IPAddress\" = '10.0.0.1'", identifier, Seed.ClientId(client)));
            var report = business.GetReports().Single(r => r.MachineName == client);
            // The listing cuts the message down to "Installed", and status 3 is shown with the
            // name "Finished".
            Assert.Equal(new object[] { "Installed", "2.1", 3, "Finished" }, new object[] { report.Message, report.Version, report.StatusId, report.StatusName });
        }

        [Fact]
        public void AReportFromAnUnknownMachineAddsTheMachineWithoutAStore()
        {
            string machine = Database.Unique("Nobody");
            var identifier = Guid.NewGuid();
            try
            {
                // A report from a machine with no client row creates a non-server client with no
                // store, and stores the report with an empty message.
                business.SendReport(new Report { MachineName = machine, Status = new InstallationStatus { Id = 4, Code = 4 }, ReportIdentifier = identifier });
                Assert.Equal(machine, Database.Scalar("SELECT c.\"Name\" FROM \"Reports\" r JOIN \"Clients\" c ON c.\"Id\" = r.\"ClientId\" WHERE r.\"ReportIdentifier\" = @p0 AND r.\"Message\" = '' AND c.\"StoreId\" IS NULL AND NOT c.\"IsServer\"", identifier));
            }
            finally
            {
                // a client without a store cannot be listed (GetClients reads its store id as int): take it out again
                Database.Scalar("DELETE FROM \"Reports\" WHERE \"ReportIdentifier\" = @p0", identifier);
                // Only a client that is still without a store is deleted, so a row that has gained
                // a store in the meantime is left in place.
                Database.Scalar("DELETE FROM \"Clients\" WHERE \"Name\" = @p0 AND \"StoreId\" IS NULL", machine);
            }
        }

        [Fact]
        public void LiveReportsAreKeptPerClientAndMessageAndShownWithoutDownloadUrls()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Srv");
            Seed.StoreWithServerAndClient(service, store, client, "", null, "1");
            int clientId = Seed.ClientId(client);
            int zipId = Seed.Insert("ZipFile", "Zip,Path,IsCheck,ServerId,CategoryId", Database.Unique("Zip"), "/zips", true, 1, Seed.Category.Value);
            // The error text contains a full download URL ending with the zip id, so the stripping
            // of URLs below can be checked.
            string error = "Download failed: ftp://ftp2.files.example/zips/" + zipId + ".zip";
            var live = new ReportsLive { ClientID = clientId, ZipId = zipId, ErrorMSG = error, FirstError = new DateTime(2026, 3, 1), DateStamp = new DateTime(2026, 3, 1) };
            business.SaveReportsLive(live);
            live.DateStamp = new DateTime(2026, 3, 2);
            // Saving the same client, zip and message again with a later DateStamp must update the
            // row; Single below fails if a second row was added.
            business.SaveReportsLive(live);

            var saved = business.GetReportsLive().Single(r => r.ClientID == clientId);
            Assert.Equal(new object[] { zipId, error, new DateTime(2026, 3, 2) }, new object[] { saved.ZipId, saved.ErrorMSG, saved.DateStamp });
            var shown = business.GetReportsLiveWithOutDownloadURLS().Single(r => r.ClientID == clientId);
            // The shown message keeps only the path part of the URL, while OriginalErrorMSG keeps
            // the full text.
            Assert.Equal(new[] { "Download failed: /zips/" + zipId + ".zip", error }, new[] { shown.ErrorMSG, shown.OriginalErrorMSG });

            // Deleting takes the row that was read back, and the client then has no live report
            // left.
            business.DeleteReportsLive(saved);
            Assert.DoesNotContain(business.GetReportsLive(), r => r.ClientID == clientId);
        }

        [Fact]
        public void LogsAndZipLogsAreWritten()
        {
            string computer = Database.Unique("Pc");
            // The arguments are message, method, date, level and computer name, and each lands in
            // its own Logg column.
            business.SaveLogg("went wrong", "Install", new DateTime(2026, 3, 1, 12, 0, 0), 2, computer);
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Logg\" WHERE \"Client\" = @p0 AND \"Message\" = 'went wrong' AND \"Method\" = 'Install' AND \"Level\" = 2 AND \"Date\" = '2026-03-01 12:00'", computer));

            int zipId = Seed.Insert("ZipFile", "Zip,Path,IsCheck,ServerId,CategoryId", Database.Unique("Zip"), "/zips", true, 1, Seed.Category.Value);
            // A ZipLog row is stored with its zip id and its last-changed time.
            business.SaveZipLogg(new ZipLog { ZipId = zipId, LastChanged = new DateTime(2026, 3, 1, 13, 0, 0) });
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"ZipLogg\" WHERE \"ZipId\" = @p0 AND \"LastChanged\" = '2026-03-01 13:00'", zipId));
        }
    }
}
