/*
 * Exercises removing zip contents, each content being one ad's SQL script inside a zip archive.
 * Each test seeds zip and content rows, writes a real archive under the FtpRootPath setting and a
 * per-ad image folder under ImageRootPath, then calls the delete methods on the manager host and
 * the reporting service. The assertions check the three places a content lives: its archive entry,
 * its image folder and its ZipFileContents row. They also check that removal leaves the other ads
 * alone.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Job 5: the contents (ad scripts) of a zip.</summary>
    public class ZipContentTests
    {
        /// <summary>
        /// The manager host whose delete methods are under test; the reporting service is used for
        /// the listings and for the image-only delete.
        /// </summary>
        readonly MELRANIAManagerandED8 ed8 = new MELRANIAManagerandED8();
        readonly ReleaseReportingService service = new ReleaseReportingService();

        /// <summary>
        /// Writes a zip at FtpRootPath/folder/zipName with one "{guid}.sql" entry per ad and
        /// creates the folder first. It returns the full path so the test can reopen the archive
        /// after a delete; with two ads the archive holds exactly two entries.
        /// </summary>
        static string Archive(string folder, string zipName, params Guid[] ads)
        {
            string path = Path.Combine(ConfigurationManager.AppSettings["FtpRootPath"], folder, zipName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var archive = new Ionic.Zip.ZipFile())
            {
                foreach (Guid ad in ads)
                    archive.AddEntry(ad + ".sql", "select 1;");
                archive.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Creates ImageRootPath/{ad} holding one file so a delete can be checked by whether the
        /// folder still exists; only the file's presence matters, not its content.
        /// </summary>
        static string Images(Guid ad)
        {
            string folder = Path.Combine(ConfigurationManager.AppSettings["ImageRootPath"], ad.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.png"), "png");
            return folder;
        }

        [Fact]
        public void RemovingAContentTakesItsScriptOutOfTheZipItsImagesAndItsRow()
        {
            string name = Database.Unique("zc");
            Guid ad = Guid.NewGuid(), kept = Guid.NewGuid();
            // The zip row's path argument is the same folder Archive writes into, so the delete
            // can find the archive on disk.
            int zip = Seed.Zip(name + ".zip", name);
            string path = Archive(name, name + ".zip", ad, kept);
            int content = Seed.Content(zip, "Spring ad", ad);
            Seed.Content(zip, "Kept ad", kept);
            string images = Images(ad);

            // The full listing, the short listing and the short listing with zip info must all
            // return the new content, and it must not yet be marked removed.
            var listed = service.GetZipFileContents().Single(x => x.Id == content);
            Assert.Equal(new object[] { "Spring ad", ad, zip, false }, new object[] { listed.AdFileName, listed.AdFileId, listed.ZipId, listed.IsRemoved });
            Assert.Equal("Spring ad", service.GetZipFileContentsShort().Single(x => x.Id == content).AdFileName);
            Assert.Equal(zip, service.GetZipFileContentsShortWithZipInfo().Single(x => x.Id == content).ZipId);

            // One call is expected to remove the script entry, the ad's image folder and the
            // content row.
            ed8.DeleteZipSQLFileAndWebImages(content);
            Assert.False(Directory.Exists(images));
            using (var archive = Ionic.Zip.ZipFile.Read(path))
                Assert.Equal(new[] { kept + ".sql" }, archive.EntryFileNames);
            Assert.Null(Database.Scalar("SELECT \"Id\" FROM \"ZipFileContents\" WHERE \"Id\" = @p0", content));
            // The sibling content of the same zip must survive, leaving exactly one row for the
            // zip.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0", zip));
        }

        [Fact]
        public void ImagesStayWhileAnotherZipUsesTheAdAndAMissingZipKeepsTheRow()
        {
            string name = Database.Unique("zc");
            Guid ad = Guid.NewGuid();
            // Both zips sit in one folder, but only the first gets an archive on disk.
            int first = Seed.Zip(name + "1.zip", name), second = Seed.Zip(name + "2.zip", name);
            Archive(name, name + "1.zip", ad);
            int content = Seed.Content(first, "ad", ad);
            // The same ad GUID is attached to the second zip, so the ad's images are still in use
            // after the first content goes.
            int other = Seed.Content(second, "ad", ad);
            string images = Images(ad);

            // The image folder must survive because the second zip's content still refers to the
            // same ad.
            service.DeleteSQLFileImages(content);
            Assert.True(Directory.Exists(images));
            ed8.DeleteZipContent(content);
            Assert.Null(Database.Scalar("SELECT \"Id\" FROM \"ZipFileContents\" WHERE \"Id\" = @p0", content));

            // the second zip has no archive on disk: the service says nothing and the row stays
            ed8.DeleteZipContent(other);
            Assert.NotNull(Database.Scalar("SELECT \"Id\" FROM \"ZipFileContents\" WHERE \"Id\" = @p0", other));
            // Called with id 0, the test passes only if the call does not throw, since there is no
            // assert.
            ed8.DeleteZipContent(0);
        }
    }
}
