/*
 * Integration tests that drive ReleaseReportingService and MELRANIAManagerandED8 against the
 * database that Database starts. Rows are seeded through Seed and results are checked with raw
 * SQL. Each test builds its own machine under a unique name, so rows seeded by other tests stay
 * out of its results. The cases cover the service check, which releases a machine is offered
 * (pending, enabled, prerequisites first, scheduled, activation), download status reports, and
 * saving and reading release and queued rows.
 */
using System;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Jobs 1 and 2: the service check, and the downloads a store computer must fetch.</summary>
    public class DownloadTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each fact, so every test gets its own service.
        /// </summary>
        readonly ReleaseReportingService service = new ReleaseReportingService();

        [Fact]
        public void ServiceCheckAnswersAndIsUp()
        {
            // GetData echoes its argument in a fixed sentence.
            Assert.Equal("You entered: 7", new MELRANIAManagerandED8().GetData(7));
            Assert.True(service.IsServiceIsUp());
        }

        [Fact]
        public void StoreComputerFetchesItsPendingZipWithLinksThenReportsItDownloaded()
        {
            // This builds the full chain for one pending zip: a store client, an FTP server, a zip
            // with a hash, a link from the zip to the server, and two releases of that zip, one
            // for an enabled download and one for a disabled download.
            string machine = Database.Unique("pc");
            int client = Seed.Client(machine);
            int server = Seed.Server("ftp://" + machine + "/");
            int zip = Seed.Zip(machine + ".zip", "campaign/", hash: "ABC123");
            Seed.Link(zip, server);
            int download = Seed.Download(Database.Unique("dl"));
            Seed.Release(client, download, zip);
            Seed.Release(client, Seed.Download(Database.Unique("off"), enabled: false), zip);

            // the database function counts the machine's pending releases of enabled (or, asked so, disabled) downloads
            Assert.Equal(1, service.IsDownloadExists(machine.ToUpper(), true));
            // Asked about disabled downloads, the count is again 1, this time from the "off"
            // release. The upper-cased name in the first call shows that the machine name matches
            // regardless of case.
            Assert.Equal(1, service.IsDownloadExists(machine, false));
            // Only the enabled download is returned, with its single zip and one link.
            var result = service.GetDownloads(machine.ToUpper(), true, true);
            var item = Assert.Single(result.ListDownloadWCF);
            Assert.Equal(download, item.Id);
            var zipWcf = Assert.Single(item.ListZip);
            Assert.Equal(new object[] { zip, machine + ".zip", "ABC123" }, new object[] { zipWcf.Id, zipWcf.Name, zipWcf.HashCode });
            Assert.Equal("ftp://" + machine + "/campaign/", Assert.Single(zipWcf.Urls).Link);

            // a failed download stays pending
            service.UpdateDownloadStatus(machine, machine + ".zip", zip, download, false);
            Assert.Equal(1, service.IsDownloadExists(machine, true));
            // A successful report sets IsDownloaded on the client's release row. After that the
            // pending count falls to 0 and nothing is offered.
            service.UpdateDownloadStatus(machine, machine + ".zip", zip, download, true);
            Assert.Equal(true, Database.Scalar("SELECT \"IsDownloaded\" FROM \"DownloadRelease\" WHERE \"ClientId\" = @p0 AND \"DownloadId\" = @p1", client, download));
            Assert.Equal(0, service.IsDownloadExists(machine, true));
            Assert.Empty(service.GetDownloads(machine, true, true).ListDownloadWCF);
        }

        [Fact]
        public void PrerequisitesComeBeforeTheRest()
        {
            string machine = Database.Unique("pc");
            int client = Seed.Client(machine);
            int zipA = Seed.Zip(machine + "a.zip", "p/");
            int zipB = Seed.Zip(machine + "b.zip", "p/");
            int plain = Seed.Download(Database.Unique("plain"), priority: 1);
            int prerequisite = Seed.Download(Database.Unique("pre"), prerequisite: true, priority: 2);
            Seed.Release(client, plain, zipA);
            int preRelease = Seed.Release(client, prerequisite, zipB);

            // The plain download has the lower priority value, yet only the pending prerequisite
            // is offered.
            Assert.Equal(prerequisite, Assert.Single(service.GetDownloads(machine, true, true).ListDownloadWCF).Id);
            // Marking the prerequisite's release as downloaded directly in SQL lets the plain
            // download through on the next call.
            Database.Scalar("UPDATE \"DownloadRelease\" SET \"IsDownloaded\" = true WHERE \"Id\" = @p0", preRelease);
            Assert.Equal(plain, Assert.Single(service.GetDownloads(machine, true, true).ListDownloadWCF).Id);
        }

        [Fact]
        public void ScheduleDatesAndHoursDecideWhatIsOffered()
        {
            int hour = DateTime.Now.Hour;
            // The hours wrap with % 24, so at hour 23 the windows become "0:00" and "1:00".
            string now = hour + ":00", inAnHour = (hour + 1) % 24 + ":00", inTwoHours = (hour + 2) % 24 + ":00";
            string machine = Database.Unique("pc");
            int client = Seed.Client(machine);
            int zip = Seed.Zip(machine + ".zip", "s/");
            // These are offered: a date range around today, an hour window that starts now, and a
            // past start date combined with a start time of now.
            var offered = new[]
            {
                Seed.Download(Database.Unique("open"), dateFrom: DateTime.Now.AddDays(-1), dateTo: DateTime.Now.AddDays(1)),
                Seed.Download(Database.Unique("hours"), timeFrom: now, timeTo: inAnHour),
                Seed.Download(Database.Unique("since"), dateFrom: DateTime.Now.AddDays(-1), timeFrom: now),
            };
            // These are withheld: a start date tomorrow, an end date yesterday, a window that
            // opens in an hour, and a window that ends at the current hour.
            var withheld = new[]
            {
                Seed.Download(Database.Unique("future"), dateFrom: DateTime.Now.AddDays(1)),
                Seed.Download(Database.Unique("past"), dateTo: DateTime.Now.AddDays(-1)),
                Seed.Download(Database.Unique("later"), timeFrom: inAnHour, timeTo: inTwoHours),
                Seed.Download(Database.Unique("until"), timeTo: now),
            };
            foreach (int download in offered.Concat(withheld))
                Seed.Release(client, download, zip);

            // Both sides are sorted, so the comparison ignores the order the service returns.
            var ids = service.GetDownloads(machine, true, true).ListDownloadWCF.Select(x => x.Id).OrderBy(x => x);
            Assert.Equal(offered.OrderBy(x => x), ids);
        }

        [Fact]
        public void MachineNotActiveForDownloadGetsOnlyOverridesElseIsBlocked()
        {
            string machine = Database.Unique("pc");
            int client = Seed.Client(machine);
            int zip = Seed.Zip(machine + ".zip", "b/");
            Seed.Release(client, Seed.Download(Database.Unique("normal")), zip);

            // With the last argument false, this machine with only a normal download and an
            // unknown name both raise BlockException.
            var blocked = Assert.Throws<BlockException>(() => service.GetDownloads(machine, true, false));
            Assert.Equal("Computer name:" + machine + " is not activated for Download.", blocked.Message);
            Assert.Throws<BlockException>(() => service.GetDownloads(Database.Unique("unknown"), true, false));

            // A download with OverrideActiveForDownload set is then offered to the same machine,
            // and it is the only one returned.
            int forced = Seed.Download(Database.Unique("forced"), overrideActive: true);
            Seed.Release(client, forced, zip);
            Assert.Equal(forced, Assert.Single(service.GetDownloads(machine, true, false).ListDownloadWCF).Id);
        }

        [Fact]
        public void DownloadReleasesAreSavedQueuedAndReadWithTheirNames()
        {
            string machine = Database.Unique("pc");
            int category = Seed.Category(Database.Unique("cat"));
            int client = Seed.Client(machine);
            // The zip gets its own category, so that the category id and the category name can be
            // checked on read.
            int zip = Seed.Zip(machine + ".zip", "r/", category);
            string name = Database.Unique("dl");
            int download = Seed.Download(name);
            int release = Seed.Release(client, download, zip);

            // Saving with the same download, client and zip updates the seeded release instead of
            // adding a row, so ChangedByUserId goes from Seed's 10 to 8.
            service.SaveDownloadRelease(new DownloadRelease { DownloadId = download, ClientId = client, ZipFileId = zip, IsDownloaded = true, ChangedByUserId = 8 });
            Assert.Equal(8, Database.Scalar("SELECT \"ChangedByUserId\" FROM \"DownloadRelease\" WHERE \"Id\" = @p0", release));

            var read = Assert.Single(service.GetDownloadRelease(true, download));
            // ChangedByUserName resolves user 8 to "ED8". The first argument selects enabled
            // downloads, so asking with false returns nothing.
            Assert.Equal(new object[] { release, machine, name, machine + ".zip", "r/", category, "ED8", true },
                new object[] { read.Id, read.ClientName, read.DownloadName, read.ZipFileName, read.ZipPath, read.CategoryId, read.ChangedByUserName, read.DownloadIsEnabled });
            Assert.Empty(service.GetDownloadRelease(false, download));
            Assert.Equal(release, Assert.Single(service.GetDownloadReleaseWithDownloadAndZipId(true, download, zip)).Id);
            Assert.Equal(download, Assert.Single(service.GetDownloadReleaseOnDownloadIdWithZipId(zip)).DownloadId);
            // The store name equals the client name because Seed.Client names both the same.
            var details = Assert.Single(service.GetDownloadReleaseDetails(zip));
            Assert.Equal(new object[] { machine, name, (string)Database.Scalar("SELECT \"Name\" FROM \"Category\" WHERE \"Id\" = @p0", category), machine },
                new object[] { details.ClientName, details.DownloadName, details.ZipCategoryName, details.StoreName });

            // Two saves for the same client, download and zip leave one queued row, which holds
            // the second IsCheck value.
            service.SaveQueuedDownloadRelease(new QueuedDownloadRelease { DownloadId = download, ClientId = client, ZipFileId = zip, IsCheck = true });
            service.SaveQueuedDownloadRelease(new QueuedDownloadRelease { DownloadId = download, ClientId = client, ZipFileId = zip, IsCheck = false });
            Assert.Equal(false, Database.Scalar("SELECT \"IsCheck\" FROM \"QueuedDownloadRelease\" WHERE \"ClientId\" = @p0 AND \"DownloadId\" = @p1 AND \"ZipFileId\" = @p2", client, download, zip));
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"QueuedDownloadRelease\" WHERE \"ClientId\" = @p0", client));
        }
    }
}
