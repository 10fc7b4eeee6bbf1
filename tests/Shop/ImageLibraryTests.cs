/*
 * Exercises the image, font, template-script and Lanmetro upload operations of
 * MELRANIAManagerandED8 in-process, then checks the files they leave under the configured
 * LocalImagePath and SavePath folders. The first test seeds its own uniquely named store, client
 * and profile rows and reads the uploads back through the listing and web-path calls. It also ages
 * the files on disk so that the listing reaches its cached offers.xml path. The second test
 * depends on call order: a publication copy can be made only while the template script uploaded
 * before it still exists.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using Melrania.CaldeVan;
using Xunit;
using UploadInfo = Melrania.CaldeVan.FileInfo;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class ImageLibraryTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        /// <summary>
        /// Root folder for every image the service writes; expected paths are built from it so they
        /// follow the test configuration.
        /// </summary>
        static readonly string images = ConfigurationManager.AppSettings["LocalImagePath"];

        /// <summary>
        /// Builds an upload whose stream holds the UTF-8 bytes of content; a Guid.Empty id makes
        /// the service resolve the folder from the client's profile.
        /// </summary>
        static UploadInfo Upload(string client, Guid id, string directory, string file, string content)
        {
            return new UploadInfo { ClientName = client, id = id, DirectoryName = directory, FileName = file, fileStrem = new MemoryStream(Encoding.UTF8.GetBytes(content)) };
        }

        [Fact]
        public void AStoreSeesTheImagesAndFontsOfItsProfile()
        {
            string name = Database.Unique("img");
            int storeId = ShopData.Store(name);
            ShopData.Client(name, storeId);
            // The profile name, here name + "Profile", becomes the folder the store's uploads land
            // in.
            Clients.Seed.VendorProfileGroup(storeId, name + "Vendor", name + "Profile", name + "Group");

            service.UploadImage(Upload(name, Guid.Empty, "offers", "a+b.png", "png bytes"));
            // The text file is uploaded so that the extension filter in the listings below has
            // something to leave out.
            service.UploadImage(Upload(name, Guid.Empty, "offers", "notes.txt", "text"));
            service.UploadFont(Upload(name, Guid.Empty, null, "f#1.ttf", "font"));

            // The uploaded name "a+b.png" is stored on disk as "a{43}b.png", while the listings
            // still report "a+b.png".
            Assert.True(File.Exists(Path.Combine(images, name + "Profile", "offers", "a{43}b.png")));
            Assert.Equal(ConfigurationManager.AppSettings["ImageWebPath"] + "/" + name + "Profile", service.GetImageWebPath(name, Guid.Empty));
            Assert.Equal(new[] { "offers" }, service.GetImageSubDirectories(name, Guid.Empty));
            var fonts = service.GetTemplateFonts(name, Guid.Empty);
            Assert.Equal(new object[] { "_Fonts_", "f#1.ttf" }, new object[] { fonts.RelativeDirectory, fonts.FileNames.Single() });

            string hash;
            // Expected hash: SHA-1 of the uploaded bytes as uppercase hex with BitConverter's
            // dashes removed.
            using (var sha = SHA1.Create()) hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes("png bytes"))).Replace("-", "");
            string folder = Path.Combine(images, name + "Profile", "offers"), xml = Path.Combine(folder, "offers.xml");
            // A fresh listing on each call; the ".PNG" filter still matches "a+b.png", so the
            // extension check ignores case, and notes.txt is left out.
            Func<WebImage> list = () => Assert.Single(service.GetImageData(name, Guid.Empty, "offers", null, new[] { ".PNG" }));
            Assert.Equal(new[] { "offers", "a+b.png", hash }, new[] { list().Directory, list().FileName, list().HashCode });
            Assert.False(File.Exists(xml)); // a folder that changed seconds ago gets no offers.xml yet

            foreach (string file in Directory.GetFiles(folder))
            {
                // Backdating both times by a minute makes the folder count as unchanged, so the
                // next listing writes offers.xml.
                File.SetCreationTime(file, DateTime.Now.AddMinutes(-1));
                File.SetLastWriteTime(file, DateTime.Now.AddMinutes(-1));
            }
            Assert.Equal(hash, list().HashCode);
            // offers.xml now stands for the unchanged folder: the next listing reads the hashes from it
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(hash, "FROMXML"));
            Assert.Equal("FROMXML", list().HashCode);
            // Naming one file skips the cached offers.xml: the hash comes from the file itself,
            // not the edited "FROMXML" value.
            Assert.Equal(hash, Assert.Single(service.GetImageData(name, Guid.Empty, "offers", "a+b.png", new[] { ".png" })).HashCode);
            Assert.Empty(service.GetImageData(name, Guid.Empty, "offers", "none.png", new[] { ".png" }));
            // a file another reader holds open is still hashed
            using (new FileStream(Path.Combine(folder, "a{43}b.png"), FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal(hash, Assert.Single(service.GetImageData(name, Guid.Empty, "offers", "a+b.png", new[] { ".png" })).HashCode);

            // names that lead out of the profile's folder are refused
            Assert.Throws<FaultException>(() => service.UploadImage(Upload(name, Guid.Empty, "../" + name + "Other", "x.png", "x")));
            Assert.Throws<FaultException>(() => service.UploadImage(Upload(name, Guid.Empty, "offers", "../x.png", "x")));
            // Neither refused upload may leave a file or folder behind.
            Assert.False(File.Exists(Path.Combine(images, name + "Profile", "x.png")) || Directory.Exists(Path.Combine(images, name + "Other")));
            Assert.Throws<FaultException>(() => service.GetImageData(name, Guid.Empty, "..", null, new[] { ".png" }));
        }

        [Fact]
        public void ATemplateScriptKeepsACopyForItsPublicationsUntilDeleted()
        {
            var script = Guid.NewGuid();
            // The working copy of the script that print orders read, named after the script's
            // Guid.
            string saved = Path.Combine(ConfigurationManager.AppSettings["SavePath"], script + ".sql");
            Directory.CreateDirectory(ConfigurationManager.AppSettings["SavePath"]);

            // With no directory, the script is stored as <id>.sql in the id's own image folder,
            // whatever the client name.
            service.UploadTemplateScript(Upload("any", script, null, "t.sql", "select 1;"));
            service.UploadImage(Upload("any", script, "pics", "logo.png", "logo"));
            Assert.Equal("select 1;", File.ReadAllText(Path.Combine(images, script.ToString(), script + ".sql")));
            Assert.True(File.Exists(Path.Combine(images, script.ToString(), "pics", "logo.png")));
            Assert.Equal(ConfigurationManager.AppSettings["ImageWebPath"] + "/" + script, service.GetImageWebPath("any", script));

            // a publication upload takes the script from the template copy
            File.Delete(saved);
            // The "publication" directory makes the service copy the stored template into
            // SavePath; the uploaded content "ignored" is not used.
            service.UploadTemplateScript(Upload("any", script, "publication", "t.sql", "ignored"));
            Assert.Equal("select 1;", File.ReadAllText(saved));

            // Deleting removes the script's whole image folder, pictures included, so a later
            // publication upload has no template to copy.
            service.DeleteTemplateScript(script);
            Assert.False(Directory.Exists(Path.Combine(images, script.ToString())));
            var fault = Assert.Throws<FaultException>(() => service.UploadTemplateScript(Upload("any", script, "publication", "t.sql", "")));
            Assert.Contains("doesn´t exist on server", fault.Message);

            string folder = Database.Unique("lanmetro");
            // Lanmetro images go straight into a folder named by DirectoryName under the image
            // root, with no profile or id folder in between.
            service.UploadLanmetroImage(Upload("any", Guid.Empty, folder, "menu.png", "menu"));
            Assert.Equal("menu", File.ReadAllText(Path.Combine(images, folder, "menu.png")));
        }
    }
}
