/*
 * Tests digital signage publishing through the manager host and the data-level CRUD of screens,
 * publications and their links through DigitalSignageService. Screen status is also tested,
 * through ReleaseReportingService. An image is uploaded to the signage root; StoreDigitalSign
 * copies it into root/client/screenId/current for each chosen screen and removes the uploaded
 * copy. An update moves a dropped screen's file into a "removed" folder and copies the file for an
 * added screen under that screen's own client folder. Stores and clients come from ShopData, and
 * screens are saved through the local Screen helper so they get ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class DigitalSignageTests
    {
        /// <summary>
        /// Despite its name this field is the manager host; signage is the data-level service.
        /// </summary>
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        readonly DigitalSignageService signage = new DigitalSignageService();

        /// <summary>
        /// Saves the screen so its Id is set before tests use it.
        /// </summary>
        Screen Screen(string name, int storeId)
        {
            var screen = new Screen { Name = name, StoreId = storeId };
            signage.SaveScreen(screen);
            return screen;
        }

        [Fact]
        public void APublicationIsShownOnTheChosenScreensOfTheStoreUntilDeleted()
        {
            string name = Database.Unique("sign");
            int storeId = ShopData.Store(name);
            ShopData.Client(name, storeId);
            Screen door = Screen("door", storeId), till = Screen("till", storeId);
            string root = signage.GetDigitalSignageRootPath(), current = signage.GetDigitalSignageCurrentDirectoryName();
            // The test expects these exact configured values, so it fails under a different
            // signage configuration.
            Assert.Equal(new[] { "/var/tmp/melrania/signage", "current" }, new[] { root, current });
            // The upload lands directly in the signage root under its file name, not under a
            // client folder.
            service.UploadDigitalSignageImage(new CaldeVan.FileInfo { FileName = name + ".png", ClientName = name, fileStrem = new MemoryStream(new byte[] { 1, 2, 3 }) });
            Assert.True(File.Exists(Path.Combine(root, name + ".png")));

            var screens = service.GetStoreScreens(name);
            // Each screen is listed with StoreID equal to the name string used for both store and
            // client.
            Assert.Equal(new[] { door.Id + ":door:" + name, till.Id + ":till:" + name }, screens.OrderBy(s => s.Id).Select(s => s.Id + ":" + s.Name + ":" + s.StoreID));
            var id = Guid.NewGuid();
            // Arguments after the screens are the publication name, the image file, the date
            // range, the daily time window and the weekdays as a comma list.
            service.StoreDigitalSign(name, id, screens, "Spring", name + ".png", new DateTime(2024, 4, 1), new DateTime(2024, 4, 30), TimeSpan.FromHours(8), TimeSpan.FromHours(20), "1,2,3,4,5");

            Assert.True(service.PublicationExists(name, id));
            foreach (var screen in new[] { door, till })
            {
                Assert.True(File.Exists(Path.Combine(root, name, screen.Id.ToString(), current, name + ".png")));
            }
            // Storing the publication removes the uploaded copy from the root.
            Assert.False(File.Exists(Path.Combine(root, name + ".png")));
            Assert.Equal(new[] { door.Id, till.Id }, service.GetPublicationScreens(name, id).Select(s => s.Id).OrderBy(s => s));
            // Asking for an unknown GUID alongside the real one yields only the existing
            // publication.
            var publication = Assert.Single(service.GetDigitalSignagePublications(name, new List<Guid> { id, Guid.NewGuid() }).ListDigitalSignagePublicationOut);
            Assert.Equal(new object[] { "Spring", new DateTime(2024, 4, 30), TimeSpan.FromHours(8), "1,2,3,4,5" },
                new object[] { publication.Name, publication.DigitalSignagePublicationSettingsOut.EndDate, publication.DigitalSignagePublicationSettingsOut.StartTime, publication.DigitalSignagePublicationSettingsOut.WeekDays });
            Assert.Equal(new[] { door.Id + ":" + name, till.Id + ":" + name }, publication.ListScreenOut.Select(s => s.Id + ":" + s.StoreID).OrderBy(s => s));

            // the editor sends the screens back: the till taken off, a window screen of another store added, the publication renamed
            string other = name + "b";
            int otherStore = ShopData.Store(other);
            ShopData.Client(other, otherStore);
            Screen window = Screen("window", otherStore);
            publication.Name = "Spring sale";
            // The till is marked removed and not selected, which is how the update learns to drop
            // it.
            var taken = publication.ListScreenOut.Single(s => s.Id == till.Id);
            taken.Selected = false;
            taken.Removed = true;
            // A screen from another store is added with Selected true, so the update links it and
            // copies the image for it.
            publication.ListScreenOut.Add(service.GetStoreScreens(other).Single(s => s.Id == window.Id));
            publication.ListScreenOut.Last().Selected = true;
            service.UpdateDigitalSginagePublication(name, publication);
            Assert.Equal(new[] { door.Id, window.Id }, service.GetPublicationScreens(name, id).Select(s => s.Id).OrderBy(s => s));
            // The added screen's copy goes under the other client's folder, not the publishing
            // client's.
            Assert.True(File.Exists(Path.Combine(root, other, window.Id.ToString(), current, name + ".png")));
            // The till's image is moved from "current" into "removed" rather than deleted.
            Assert.Equal(new[] { false, true }, new[] { File.Exists(Path.Combine(root, name, till.Id.ToString(), current, name + ".png")), File.Exists(Path.Combine(root, name, till.Id.ToString(), "removed", name + ".png")) });
            Assert.Equal(new[] { door.Id, window.Id }, service.GetDigitalSignagePublications(name, new List<Guid> { id }).ListDigitalSignagePublicationOut.Single().ListScreenOut.Select(s => s.Id).OrderBy(s => s));
            Assert.Equal("Spring sale", Database.Scalar("SELECT \"Name\" FROM \"DigitalSignagePublications\" WHERE \"SignDigitalPublicationId\" = @p0", id));

            service.DeleteDigitalSign(name, id);
            Assert.False(service.PublicationExists(name, id));
            // Deleting the publication must remove every link row for all three screens.
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"ScreensDigitalSignagePublications\" WHERE \"ScreenId\" IN (@p0, @p1, @p2)", door.Id, till.Id, window.Id));
        }

        [Fact]
        public void ScreensPublicationsAndTheirLinksAreSavedReadAndDeleted()
        {
            string name = Database.Unique("sign");
            int storeId = ShopData.Store(name);
            Screen screen = Screen("hall", storeId);
            screen.Name = "hall 2";
            // Saving a screen that already has an Id updates it, as the renamed screen read back
            // shows.
            signage.SaveScreen(screen);
            Assert.Equal(name, signage.GetScreens().Single(s => s.Id == screen.Id && s.Name == "hall 2").StoreID);

            var publication = new DigitalSignagePublication { SignDigitalPublicationId = Guid.NewGuid(), Name = "Autumn", StartDate = new DateTime(2024, 9, 1), EndDate = new DateTime(2024, 9, 2), StartTime = new TimeSpan(7, 30, 0), EndTime = new TimeSpan(21, 0, 0), Updated = DateTime.Now };
            signage.SaveDigitalSignagePublication(publication);
            var link = new ScreenDigitalSignagePublication { ScreenId = screen.Id, DigitalSignagePublicationsId = publication.Id };
            // Saved after the publication so DigitalSignagePublicationsId holds its assigned Id.
            signage.SaveScreenDigitalSignagePublication(link);

            Assert.Equal(new TimeSpan(7, 30, 0), signage.GetDigitalSignagePublication().Single(p => p.Id == publication.Id).StartTime);
            var read = signage.GetScreenDigitalSignagePublication().Single(l => l.Id == link.Id);
            // The read link carries the screen's name and its numeric store id, and Removed is
            // false by default.
            Assert.Equal(new object[] { screen.Id, "hall 2", storeId, false }, new object[] { read.ScreenId, read.ScreenName, read.StoreId, read.Removed });

            signage.DeleteScreenDigitalSignagePublication(link);
            Assert.DoesNotContain(signage.GetScreenDigitalSignagePublication(), l => l.Id == link.Id);

            // a screen and a publication that are still linked can be deleted too
            signage.SaveScreenDigitalSignagePublication(new ScreenDigitalSignagePublication { ScreenId = screen.Id, DigitalSignagePublicationsId = publication.Id });
            // Both deletes must succeed while a link row still refers to the screen and the
            // publication.
            signage.DeleteScreen(screen);
            signage.DeleteDigitalSignagePublication(publication);
            Assert.DoesNotContain(signage.GetScreens(), s => s.Id == screen.Id);
            Assert.DoesNotContain(signage.GetDigitalSignagePublication(), p => p.Id == publication.Id);
        }

        [Fact]
        public void AnImageOutsideTheSignageFolderOrAnUnknownClientGetsNothing()
        {
            string name = Database.Unique("sign");
            var id = Guid.NewGuid();
            Assert.Empty(service.GetStoreScreens(name));
            // A file name containing "../" must raise a FaultException, and the next two checks
            // confirm nothing was saved.
            Assert.Throws<System.ServiceModel.FaultException>(() => service.StoreDigitalSign(name, id, new List<ScreenOut>(), "x", "../" + name + ".png", DateTime.Today, DateTime.Today, TimeSpan.Zero, TimeSpan.Zero, ""));
            Assert.False(service.PublicationExists(name, id));
            Assert.Empty(service.GetPublicationScreens(name, id));
        }

        [Fact]
        public void ScreenStatusIsKeptPerScreenNameAndCanBeHidden()
        {
            string name = Database.Unique("scr");
            int storeId = ShopData.Store(name);
            var status = new ReleaseReportingService();
            status.SaveScreenStatus(new DigitalScreenStatus { ScreenName = name, StoreId = storeId, StoreName = "Lund", Token = "T1", OnlineAt = "08:00" });
            // Same screen name in different case plus an OfflineAt: one row must result, so the
            // match ignores case and the save updates it.
            status.SaveScreenStatus(new DigitalScreenStatus { ScreenName = name.ToUpper(), StoreId = storeId, StoreName = "Lund", Token = "T1", OnlineAt = "08:00", OfflineAt = "09:15" });
            var saved = Assert.Single(status.GetDigitalScreenStatus(), s => s.StoreId == storeId);
            Assert.Equal(new object[] { "09:15", false, "T1" }, new object[] { saved.OfflineAt, saved.Hidden, saved.Token });

            // Matches by screen name and token ignoring case ("t1" against "T1") and changes only
            // Hidden and Comments; OnlineAt stays as saved.
            status.SaveScreenHiddenStatusOnly(new DigitalScreenStatus { ScreenName = name, Token = "t1", Hidden = true, Comments = "broken" });
            saved = status.GetDigitalScreenStatus().Single(s => s.Id == saved.Id);
            Assert.Equal(new object[] { true, "broken", "08:00" }, new object[] { saved.Hidden, saved.Comments, saved.OnlineAt });

            status.DeleteDigitalScreen(saved.Id);
            Assert.DoesNotContain(status.GetDigitalScreenStatus(), s => s.Id == saved.Id);
        }
    }
}
