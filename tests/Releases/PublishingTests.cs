/*
 * Integration tests for the editor side of MELRANIAManagerandED8 and for reading and deleting
 * downloads through ReleaseReportingService. They cover listing the downloads for a client and ad,
 * packing uploaded SQL scripts into zip files on disk, taking them out again, and auto-sync
 * lookups. Most tests start from EditorClient, which seeds a category tree, a client and a zip.
 * The file tests also depend on the SavePath and FtpRootPath app settings: uploads are kept under
 * SavePath, and zips are written to FtpRootPath/client/zipName.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;
using FileInfo = Melrania.CaldeVan.FileInfo;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Job 3: publishing downloads from the ED8 editor.</summary>
    public class PublishingTests
    {
        /// <summary>
        /// Both objects are recreated for every test, because xUnit makes a new class instance per
        /// fact.
        /// </summary>
        readonly MELRANIAManagerandED8 ed8 = new MELRANIAManagerandED8();
        readonly ReleaseReportingService service = new ReleaseReportingService();

        /// <summary>A client in a category under the editor's root "Annonsfabriken", one zip published to it.</summary>
        static (string client, int category, int zip, string zipName) EditorClient()
        {
            string client = Database.Unique("ed");
            // Each call inserts another root category under the same name, while the shop category
            // below it is unique.
            int root = Seed.Category("Annonsfabriken");
            int category = Seed.Category(Database.Unique("shop"), root);
            Seed.Client(client, category);
            string zipName = client + ".zip";
            // The zip path is the client name plus a slash, and the hash is "HASH" plus the client
            // name, so tests can predict both.
            return (client, category, Seed.Zip(zipName, client + "/", category, "HASH" + client), zipName);
        }

        [Fact]
        public void EditorSeesItsDownloadsWithZipsAndTheAdItHasPublished()
        {
            var (client, category, zip, zipName) = EditorClient();
            Guid ad = Guid.NewGuid();
            // Recording the ad as content of the zip lets GetDownload mark the download that
            // carries it as selected.
            Seed.Content(zip, "ad", ad);
            string tool = Database.Unique("tool"), published = Database.Unique("pub");
            // Two downloads sit in the client's category: an ad-file tool of type 3 and a plain
            // type-1 download. Each is released with the same zip to its own machine.
            int toolId = Seed.Download(tool, categoryId: category, adFileTool: true, downloadType: 3);
            int publishedId = Seed.Download(published, categoryId: category, downloadType: 1);
            Seed.Release(Seed.Client(Database.Unique("pc")), toolId, zip);
            Seed.Release(Seed.Client(Database.Unique("pc")), publishedId, zip);

            // GetDownload returns only the ad-file tool, not the type-1 download.
            var download = Assert.Single(ed8.GetDownload(client, ad, "ad.sql"));
            Assert.Equal(tool, download.Name);
            Assert.True(download.IsSelected);
            var listed = Assert.Single(download.DownloadRelease.ListZip);
            // the zip's category is named with its parent
            Assert.Equal(new object[] { zip, zipName, "Annonsfabriken\\" + Database.Scalar("SELECT \"Name\" FROM \"Category\" WHERE \"Id\" = @p0", category) },
                new object[] { listed.Id, listed.Name, listed.CategoryName });
            // Asked with an ad that is not in the zip, the same download comes back unselected.
            Assert.False(Assert.Single(ed8.GetDownload(client, Guid.NewGuid(), "other.sql")).IsSelected);

            // published downloads of a type; a download in two zips is listed once per zip
            int secondZip = Seed.Zip(client + "2.zip", client + "/", category);
            Seed.Release(Seed.Client(Database.Unique("pc")), publishedId, secondZip);
            // Each name is the download name followed by the zip name in " ( ... )", and the list
            // follows the order in which the zips were seeded.
            Assert.Equal(new[] { published + " ( " + zipName + " )", published + " ( " + client + "2.zip )" },
                ed8.GetPublishedDownloads(client, ad, "ad.sql", 1).Select(x => x.Name));

            // A client name with no rows yields an empty list.
            Assert.Empty(ed8.GetDownload(Database.Unique("nobody"), ad, "ad.sql"));
            Assert.Equal("HASH" + client, ed8.GetZipHashCode(client, zipName, client));
            // The stored hash is returned only when the third argument is the client name;
            // otherwise the result is an empty string.
            Assert.Equal("", ed8.GetZipHashCode(client, zipName, "other"));
        }

        [Fact]
        public void SavingADownloadPutsTheUploadedSqlIntoTheZipAndRecordsTheContent()
        {
            var (client, category, zip, zipName) = EditorClient();
            // Both directories must exist before the upload and the save, because the zip is
            // written under FtpRootPath/client.
            Directory.CreateDirectory(ConfigurationManager.AppSettings["SavePath"]);
            Directory.CreateDirectory(Path.Combine(ConfigurationManager.AppSettings["FtpRootPath"], client));
            Guid ad = Guid.NewGuid();
            // UploadFile stores the script first, and SaveDownload later packs it into the zip.
            ed8.UploadFile(new FileInfo { id = ad, ClientName = client, fileStrem = new MemoryStream(Encoding.UTF8.GetBytes("select 1;")) });

            // The content is released as SQL from today, ends in seven days, and is removed in
            // eight.
            var content = new ZipFileContent { AdFileId = ad, AdFileName = "ad", ZipId = zip, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7), RemovalDate = DateTime.Today.AddDays(8), ChangedStatus = ZipFileContentsStatus.SQLReleaseFile };
            var download = new Download { IsSelected = true, DownloadRelease = new DownloadRelease() };
            download.DownloadRelease.ListZip.Add(new ZipFile { Id = zip, Name = zipName, ZipFileContents = new List<ZipFileContent> { content } });
            // An insert writes the zip, records the content as not removed, and adds one
            // CleanUpData row keyed by zip and ad.
            ed8.SaveDownload(download, DownloadStatus.Insert, client);

            string zipPath = Path.Combine(ConfigurationManager.AppSettings["FtpRootPath"], client, zipName);
            using (var archive = Ionic.Zip.ZipFile.Read(zipPath))
                Assert.Equal(new[] { ad + ".sql" }, archive.EntryFileNames);
            Assert.Equal(false, Database.Scalar("SELECT \"IsRemoved\" FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0 AND \"AdFileId\" = @p1", zip, ad));
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"CleanUpData\" WHERE \"ZipId\" = @p0 AND \"CampaignId\" = @p1", zip, ad));

            // unpublishing replaces the script in the same zip by the uploaded one and marks the content removed
            ed8.UploadFile(new FileInfo { id = ad, ClientName = client, fileStrem = new MemoryStream(Encoding.UTF8.GetBytes("select 0;")) });
            content.ChangedStatus = ZipFileContentsStatus.TextReleaseFile;
            ed8.SaveDownload(download, DownloadStatus.DownloadDetailsExists, client);
            using (var archive = Ionic.Zip.ZipFile.Read(zipPath))
                Assert.Equal("select 0;", new StreamReader(Assert.Single(archive.Entries, x => x.FileName == ad + ".sql").OpenReader()).ReadToEnd());
            Assert.Equal(true, Database.Scalar("SELECT \"IsRemoved\" FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0 AND \"AdFileId\" = @p1", zip, ad));

            // removing the content takes its script out of the zip and its row
            ed8.DeleteZipContent((int)Database.Scalar("SELECT \"Id\" FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0 AND \"AdFileId\" = @p1", zip, ad));
            using (var archive = Ionic.Zip.ZipFile.Read(zipPath))
                Assert.Empty(archive.EntryFileNames);
            // The count is taken per zip, so no content row of any kind is left for it.
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0", zip));
        }

        [Fact]
        public void AutoSyncDownloadNeedsAnAutoSyncClientAndItsChosenDownload()
        {
            var (client, category, zip, zipName) = EditorClient();
            // A client seeded without autoSync gets only a message back.
            Assert.Equal("Client:" + client + " is not marked as Auto Sync. Contact MELRANIA Display AB for more information.",
                ed8.GetAutoSyncPublishedDownload(client, Guid.Empty, 1).MessageToClient);

            string syncing = Database.Unique("sync");
            int syncingId = Seed.Client(syncing, category, autoSync: true);
            // An auto-sync client with no ClientAutoSyncDownload row gets a different message.
            Assert.StartsWith("There is no Auto Sync download set for Client:" + syncing, ed8.GetAutoSyncPublishedDownload(syncing, Guid.Empty, 1).MessageToClient);

            string name = Database.Unique("auto");
            int download = Seed.Download(name, categoryId: category, autoSync: true);
            Seed.Release(syncingId, download, zip);
            // The row pairs download type 1 with the client and the chosen download, and the same
            // type is passed to GetAutoSyncPublishedDownload below.
            Database.Scalar("INSERT INTO \"ClientAutoSyncDownload\" (\"DownloadType\", \"ClientId\", \"DownloadId\") VALUES (1, @p0, @p1)", syncingId, download);
            Guid ad = Guid.NewGuid();
            Seed.Content(zip, "ad", ad);
            // With the ad in the zip, the download is selected and lists that zip.
            var result = ed8.GetAutoSyncPublishedDownload(syncing, ad, 1);
            Assert.Equal(name, result.Name);
            Assert.True(result.IsSelected);
            Assert.Equal(zipName, Assert.Single(result.DownloadRelease.ListZip).Name);
        }

        [Fact]
        public void DownloadsAreListedReadAndDeletedWithTheirReleases()
        {
            int category = Seed.Category(Database.Unique("cat"));
            string name = Database.Unique("dl");
            int download = Seed.Download(name, categoryId: category, adFileTool: true);
            int release = Seed.Release(Seed.Client(Database.Unique("pc")), download, Seed.Zip(Database.Unique("z") + ".zip", "d/", category));

            // The seeded download is enabled, so it is in the list for true and not in the list
            // for false.
            Assert.Contains(service.GetDownloads(true), x => x.Id == download);
            Assert.DoesNotContain(service.GetDownloads(false), x => x.Id == download);
            Assert.Equal(name, service.GetShortDownloads().Single(x => x.Id == download).Name);
            var read = service.GetDownload(download);
            // Seed.Download stores user 8 as creator, which reads back as "ED8", and type 1 by
            // default.
            Assert.Equal(new object[] { name, category, "ED8", 1, true }, new object[] { read.Name, read.CategoryId, read.CreatedByUserName, read.DownloadType, read.IsEnable });

            // Deleting the download also removes its release row, as the query below confirms.
            service.DeleteDownload(read);
            Assert.Null(service.GetDownload(download));
            Assert.Null(Database.Scalar("SELECT \"Id\" FROM \"DownloadRelease\" WHERE \"Id\" = @p0", release));
        }
    }
}
