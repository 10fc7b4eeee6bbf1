/*
 * Tests the zip catalogue kept by the reporting service. It covers saving a ZipFile with its link
 * addresses and updating it in place, the lookup methods, renaming, soft and hard deletion, and
 * the reference data for FTP servers, categories, server-category priorities and disabled zips.
 * Each test creates its own categories, servers and zips with unique names through Seed and
 * Database. Results are read back either through the service or with direct SQL on ZipFile,
 * LinkAddresses and ZipFileContents. SaveZipFile assigns zip.Id, which every later call in the
 * first test depends on.
 */
using System;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Releases
{
    /// <summary>Job 4: zip files, their links, FTP servers and categories.</summary>
    public class ZipTests
    {
        readonly ReleaseReportingService service = new ReleaseReportingService();

        [Fact]
        public void ZipIsSavedWithItsLinkThenUpdatedInPlaceAndFound()
        {
            int category = Seed.Category(Database.Unique("cat"));
            string address = "ftp://" + Database.Unique("srv") + "/";
            int server = Seed.Server(address);
            string name = Database.Unique("z");
            // The save splits PathWithName into Zip, Description and Path: "camp/abc.zip" is
            // expected to become Zip "abc.zip", Description "abc" and Path "camp/".
            var zip = new ZipFile { PathWithName = "camp/" + name + ".zip", CategoryId = category, HashCode = "H1", CreatedByUserId = 8, ChangedByUserId = 8 };
            zip.LinkAddresses.Add(new LinkAddress { ServerId = server, Priority = 2, IsEnable = true, Path = "mirror/" });
            // Sets zip.Id, which all the later queries and lookups use.
            service.SaveZipFile(zip);

            Assert.Equal(new object[] { name + ".zip", name, "camp/", "H1", category },
                new object[] { Database.Scalar("SELECT \"Zip\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip.Id), Database.Scalar("SELECT \"Description\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip.Id),
                    Database.Scalar("SELECT \"Path\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip.Id), Database.Scalar("SELECT \"HashCode\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip.Id),
                    Database.Scalar("SELECT \"CategoryId\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip.Id) });
            // FtpAddress is not set on the link; it must come from the server row selected by
            // ServerId.
            var link = Assert.Single(service.GetLinkAddress(zip.Id));
            Assert.Equal(new object[] { address, "mirror/", 2, server, true }, new object[] { link.FtpAddress, link.Path, link.Priority, link.ServerId, link.IsEnable });

            // saving the same zip again updates the row and its link
            zip.HashCode = "H2";
            zip.LinkAddresses[0].Priority = 5;
            service.SaveZipFile(zip);
            // Exactly one row with this name shows that the second save updated the row instead of
            // inserting a copy.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"ZipFile\" WHERE \"Zip\" = @p0", name + ".zip"));
            Assert.Equal(5, Assert.Single(service.GetLinkAddress(zip.Id)).Priority);

            // Name and path matching ignore case, since ".ZIP" and "CAMP/" still find the zip.
            // User 8 is expected to resolve to the name ED8 in the test database.
            var found = service.GetZipFile(name + ".ZIP", "CAMP/", category);
            Assert.Equal(new object[] { zip.Id, "H2", "camp/" + name + ".zip", "ED8" }, new object[] { found.Id, found.HashCode, found.PathWithName, found.CreatedByUserName });
            Assert.Equal(zip.Id, service.GetZipFile(category, name + ".zip").Id);
            Assert.Equal(category, service.GetZipFiles().Single(x => x.Id == zip.Id).CategoryId);
            Assert.Equal(name + ".zip", service.GetShortZips().Single(x => x.Id == zip.Id).Name);
            // A matching name under a different path returns null rather than throwing.
            Assert.Null(service.GetZipFile(name + ".zip", "other/", category));
            Assert.Equal(new[] { name + ".zip", "camp/" }, new[] { service.GetShortZip(zip.Id).Name, service.GetShortZip(zip.Id).Path });

            // Only Id, HashCode and ChangedOn are filled in; the hash-only save must change the
            // hash without needing the name or path.
            service.SaveZipHashCodeOnly(new ZipFile { Id = zip.Id, HashCode = "H3", ChangedOn = DateTime.Now });
            Assert.Equal("H3", service.GetZipHashCodeOnly(zip.Id).HashCode);
        }

        [Fact]
        public void ZipIsRenamedMarkedDeletedAndRemovedWithItsLinksAndContents()
        {
            int category = Seed.Category(Database.Unique("cat"));
            string name = Database.Unique("z");
            int zip = Seed.Zip(name + ".zip", "r/", category);
            Seed.Link(zip, Seed.Server("ftp://" + name + "/"));
            Seed.Content(zip, "ad", Guid.NewGuid());

            // Old and new names are given as full Windows paths; the zip is found by file name,
            // path and category, and its Description follows the new file name without extension.
            service.RenameZipFile("C:\\zips\\" + name + ".zip", "C:\\zips\\" + name + "new.zip", "", "r/", category);
            Assert.Equal(name + "new", service.GetZipFile(category, name + "new.zip").Description);
            // an unknown old name touches the zip that already carries the new name
            service.RenameZipFile("C:\\zips\\missing.zip", "C:\\zips\\" + name + "new.zip", "", "r/", category);
            // The zip still has the new name and no other row was changed or created.
            Assert.Equal(name + "new.zip", Database.Scalar("SELECT \"Zip\" FROM \"ZipFile\" WHERE \"Id\" = @p0", zip));

            // Becomes true only once a DownloadRelease row references the zip, which the next line
            // creates.
            Assert.False(service.IsZipBelongsToADownload(zip));
            Seed.Release(Seed.Client(Database.Unique("pc")), Seed.Download(Database.Unique("dl"), categoryId: category), zip);
            Assert.True(service.IsZipBelongsToADownload(zip));

            // Deleting by path is a soft delete: the row stays and IsDeleted becomes true.
            service.DeleteZipFile("C:\\zips\\" + name + "new.zip");
            Assert.Equal(true, service.GetZipFile(category, name + "new.zip").IsDeleted);

            // Removes the release created above before the hard delete, so only links and contents
            // remain attached to the zip.
            Database.Scalar("DELETE FROM \"DownloadRelease\" WHERE \"ZipFileId\" = @p0", zip);
            service.DeleteZipFile(new ZipFile { Id = zip });
            // One query adds the three counts, so 0 means the zip row, its links and its contents
            // were all removed by the delete by Id.
            Assert.Equal(0L, Database.Scalar("SELECT (SELECT count(*) FROM \"ZipFile\" WHERE \"Id\" = @p0) + (SELECT count(*) FROM \"LinkAddresses\" WHERE \"ZipFileId\" = @p0) + (SELECT count(*) FROM \"ZipFileContents\" WHERE \"ZipId\" = @p0)", zip));
        }

        [Fact]
        public void FtpServersCategoriesAndDisabledZipsAreKept()
        {
            string address = "ftp://" + Database.Unique("srv") + "/";
            int server = Seed.Server(address);
            // A server saved with ftp false must be left out of GetFTPServers, and
            // GetFTPServerWithId must return null for it.
            int off = Seed.Server("ftp://" + Database.Unique("off") + "/", ftp: false);
            Assert.Contains(service.GetFTPServers(), x => x.Id == server && x.ServerCategoryValue == "Primary");
            Assert.DoesNotContain(service.GetFTPServers(), x => x.Id == off);
            Assert.Equal(address, service.GetFTPServerWithId(server).Address);
            Assert.Null(service.GetFTPServerWithId(off));
            // Expects the test database to hold server 1 in category code 1.
            Assert.Equal(1, service.GetFTPServer(1).ServerCategoryCode);
            Assert.Equal(new[] { "Primary", "Secondary", "Other" }, service.GetServerCategory().OrderBy(x => x.Code).Select(x => x.Value));

            string parentName = Database.Unique("parent"), childName = Database.Unique("child");
            var parent = new Category { Name = parentName };
            service.SaveCategory(parent);
            var child = new Category { Name = childName, ParentId = parent.Id };
            service.SaveCategory(child);
            // A child category is found only by "parent / child"; its bare name returns null.
            Assert.Equal(child.Id, service.GetCategory(parentName + " / " + childName).Id);
            Assert.Null(service.GetCategory(childName));
            // Looked up by id, a child category and its parent both return the parent's name; an
            // unknown id gives null.
            Assert.Equal(parentName, service.GetCategory(child.Id));
            Assert.Equal(parentName, service.GetCategory(parent.Id));
            Assert.Null(service.GetCategory(-1));

            service.SaveServerAddressCategory(new ServerAddressCategory { ServerId = server, CategoryId = child.Id, Priority = 3, Enable = true });
            // Unlike GetCategory(string), this lookup matches the category's bare name.
            var byName = Assert.Single(service.GetServerAddressCategory(childName));
            Assert.Equal(new object[] { address, server, 3, true }, new object[] { byName.ServerAddress, byName.ServerId, byName.Priority, byName.Enable });
            Assert.Equal(byName.Id, Assert.Single(service.GetServerAddressCategory(child.Id)).Id);

            int zip = Seed.Zip(Database.Unique("z") + ".zip", "x/");
            service.SaveDisabledZipInfo(new DisabledZipInfo { ZipId = zip, ServerCategoryCode = 2 });
            var disabled = Assert.Single(service.GetDisabledZipInfo(), x => x.ZipId == zip);
            Assert.Equal(2, disabled.ServerCategoryCode);
            service.DeleteDisabledZipInfo(disabled);
            Assert.DoesNotContain(service.GetDisabledZipInfo(), x => x.ZipId == zip);
        }
    }
}
