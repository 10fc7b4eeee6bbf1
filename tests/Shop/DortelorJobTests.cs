/*
 * Tests the DORTELOR download-reset jobs and the store download job status. When a server or
 * client is reinstalled, the manager host clears IsDownloaded on chosen DownloadRelease rows and
 * writes a DORTELORReports row naming the affected zips. SaveDownloadJobStatus marks a store's
 * release of the download job named in configuration. Helpers insert zips, downloads and releases
 * with raw SQL under a shared category from Clients.Seed, and read IsDownloaded back directly.
 */
using System;
using System.Configuration;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class DortelorJobTests
    {
        /// <summary>
        /// Random is not thread-safe, so each use is taken under a lock on this shared instance.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// Builds "SE", six random digits, the kind character and two random digits; tests pass 'S'
        /// for the server case and 'C' for the client case.
        /// </summary>
        static string DortelorName(char kind)
        {
            lock (random) return "SE" + random.Next(100000, 999999) + kind + random.Next(10, 99);
        }

        /// <summary>A download release of a new zip in the given download; returns the release id.</summary>
        internal static int Release(int clientId, int downloadId, bool isDownloaded, DateTime? lastDownloaded, string zip)
        {
            // Each release gets its own new zip row, so a report can be checked for that zip's
            // name.
            int zipId = Database.Id("INSERT INTO \"ZipFile\" (\"Zip\", \"Path\", \"IsCheck\", \"ServerId\", \"CategoryId\") VALUES (@p0, 'p', false, 0, @p1) RETURNING \"Id\"", zip, Clients.Seed.Category.Value);
            return Database.Id("INSERT INTO \"DownloadRelease\" (\"IsDownloaded\", \"LastDownloaded\", \"IsCheck\", \"Priority\", \"ClientId\", \"DownloadId\", \"ZipFileId\", \"ChangedByUserId\") VALUES (@p0, @p1, false, 1, @p2, @p3, @p4, 10) RETURNING \"Id\"",
                isDownloaded, lastDownloaded, clientId, downloadId, zipId);
        }

        internal static int Download(string name)
        {
            return Database.Id("INSERT INTO \"Downloads\" (\"Name\", \"Prerequisite\", \"Enabled\", \"Priority\", \"IsAdfileTool\", \"OverrideActiveForDownload\", \"IsAutoSync\", \"DownloadTypeId\", \"CategoryId\") VALUES (@p0, false, true, 1, false, false, false, 1, @p1) RETURNING \"Id\"", name, Clients.Seed.Category.Value);
        }

        static object IsDownloaded(int releaseId)
        {
            return Database.Scalar("SELECT \"IsDownloaded\" FROM \"DownloadRelease\" WHERE \"Id\" = @p0", releaseId);
        }

        [Fact]
        public void AReinstalledDortelorServerGetsTodaysDownloadsAgainAndAReport()
        {
            string name = DortelorName('S');
            int client = ShopData.Client(name, ShopData.Store(Database.Unique("dor")));
            int download = Download(Database.Unique("dl"));
            // One release was downloaded today and one yesterday; only today's is expected to be
            // reset for a reinstalled server.
            int today = Release(client, download, true, DateTime.Now, name + "today.zip");
            int before = Release(client, download, true, DateTime.Today.AddDays(-1), name + "before.zip");

            new MELRANIAManagerandED8().UpdateDORTELORServerDownloadsJobsStatusUncheck(name);

            Assert.Equal(false, IsDownloaded(today));
            Assert.Equal(true, IsDownloaded(before));
            // The report for the client must name the reset zip.
            Assert.Contains(name + "today.zip", (string)Database.Scalar("SELECT \"Message\" FROM \"DORTELORReports\" WHERE \"ClientName\" = @p0", name));
        }

        [Fact]
        public void AReinstalledDortelorClientOfAKnownVersionGetsAllItsDownloadsAgain()
        {
            // Reads the configured client version and seeds "7.7" if none exists.
            string version = (string)Database.Scalar("SELECT \"Value\" FROM \"Setting\" WHERE lower(\"Name\") = 'dortelorclientversion' ORDER BY \"Id\" LIMIT 1");
            if (version == null)
            {
                version = "7.7";
                Database.Scalar("INSERT INTO \"Setting\" (\"Name\", \"Value\", \"SettingTypeId\") VALUES ('DORTELORClientVersion', @p0, 3)", version);
            }
            int store = ShopData.Store(Database.Unique("dor"));
            int download = Download(Database.Unique("dl"));
            var releases = new int[2];
            // The two clients differ only in name pattern, so the asserts below show that the name
            // decides whether a client is reset.
            var names = new[] { DortelorName('C'), Database.Unique("KLI") };
            for (int i = 0; i < 2; i++)
            {
                int client = ShopData.Client(names[i], store, false);
                // Takes the first comma-separated entry of the setting and appends ".1", so "7.7"
                // gives "7.7.1" and the client's version starts with the configured one.
                Database.Scalar("INSERT INTO \"Versions\" (\"Version\", \"LastModified\", \"ClientId\", \"VersionTypeId\") VALUES (@p0, now(), @p1, 2)", version.Split(',')[0] + ".1", client);
                // Downloaded three days ago, so a reset of this release covers more than today's
                // downloads.
                releases[i] = Release(client, download, true, DateTime.Today.AddDays(-3), names[i] + ".zip");
            }

            var host = new MELRANIAManagerandED8();
            host.UpdateDORTELORClientsDownloadsJobsStatusUncheck(names[0]);
            host.UpdateDORTELORClientsDownloadsJobsStatusUncheck(names[1]);

            Assert.Equal(false, IsDownloaded(releases[0]));
            Assert.Equal(true, IsDownloaded(releases[1]));
            Assert.Contains(names[0] + ".zip", (string)Database.Scalar("SELECT \"Message\" FROM \"DORTELORReports\" WHERE \"ClientName\" = @p0", names[0]));
            // The client whose name does not follow the DORTELOR pattern gets no report and keeps
            // its release downloaded.
            Assert.Null(Database.Scalar("SELECT \"Id\" FROM \"DORTELORReports\" WHERE \"ClientName\" = @p0", names[1]));
        }

        [Fact]
        public void TheDownloadJobStatusIsSetForTheStoresReleasesOfTheConfiguredJob()
        {
            string jobName = ConfigurationManager.AppSettings["DORTELORDownloadJob"];
            object job = Database.Scalar("SELECT min(\"Id\") FROM \"Downloads\" WHERE lower(\"Name\") = lower(@p0)", jobName);
            // Reuses a download whose name matches the configured job ignoring case, or creates
            // one.
            int jobId = job == null ? Download(jobName) : Convert.ToInt32(job);
            // The unique value serves both as the store number and as part of the zip name.
            string storeNumber = Database.Unique("S");
            int client = ShopData.Client(Database.Unique("dor"), ShopData.Store(Database.Unique("dor"), storeNumber));
            int release = Release(client, jobId, false, null, storeNumber + ".zip");
            var service = new ReleaseReportingService();

            // The store number is passed upper-cased and must still match.
            service.SaveDownloadJobStatus(storeNumber.ToUpper(), true);
            Assert.Equal(true, IsDownloaded(release));

            // An unknown store number throws a plain Exception whose message starts with this
            // text.
            var error = Assert.Throws<Exception>(() => service.SaveDownloadJobStatus(Database.Unique("S"), true));
            Assert.StartsWith("Unable to find download with store Id:", error.Message);
        }
    }
}
