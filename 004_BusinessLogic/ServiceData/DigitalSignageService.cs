/*
 * Stores and updates digital signage publications in the database and keeps their image files in a
 * per-screen folder tree under a configured root path. Every database method opens its own
 * ReleaseReportingEntities context, hands it to the shared repository with SetEntityContext, and
 * materialises results before the context is disposed. Publishing takes an image staged in the
 * root folder, records the publication and one link row per screen, copies the image into each
 * screen's current folder and then deletes the staged file. Updating walks the submitted screen
 * list, restoring or copying the image for selected screens and moving it into the removed folder
 * for removed ones, then saves the edited schedule. Folder names and the root path come from
 * settings read through ReleaseReportingService on every call.
 */
using Melrania.ReleaseReporting.ReportingData;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using Melrania.ReleaseReporting.Core.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ionic.Zip;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public class DigitalSignageService : IDigitalSignageService
    {
        #region Instantiation
        /// <summary>
        /// Created anew by GetScreens(string) and by each settings getter right before use; the
        /// constructor leaves it null, so no method may rely on an earlier call having set it.
        /// </summary>
        IReleaseReportingService _iReleaseReportingService;
        /// <summary>
        /// One repository instance serves every method and works against whichever context was last
        /// passed to SetEntityContext, so each method sets its own context first.
        /// </summary>
        ISqlDigitalSignageRepository _iSqlDigitalSignageRepository;
        /// <summary>
        /// Read once at construction; each using block builds a fresh context from it.
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// The connection string is captured here, so a changed application setting takes effect
        /// only for instances created afterwards.
        /// </summary>
        public DigitalSignageService()
        {
            _connectionString = ApplicationSettings.ConnectionString;
            _iSqlDigitalSignageRepository = new SqlDigitalSignageRepository();
        }
        #endregion

        #region Screen
        /// <summary>
        /// Returns every screen; ToList runs the query while the context is still open, since the
        /// context is disposed when the using block ends.
        /// </summary>
        public IList<Screen> GetScreens()
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                return _iSqlDigitalSignageRepository.GetScreens().ToList();
            }
        }

        /// <summary>
        /// Returns the screens of the named client's store as ScreenOut objects, or an empty list
        /// when GetClient returns null; Selected is left at its default.
        /// </summary>
        public IList<ScreenOut> GetScreens(string clientName)
        {
            IList<ScreenOut> listScreenOut = new List<ScreenOut>();
            _iReleaseReportingService = new ReleaseReportingService();
            Client client = _iReleaseReportingService.GetClient(clientName);
            if (client != null)
            {
                using (var dataContext = new ReleaseReportingEntities(_connectionString))
                {
                    _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                    // Only screens whose StoreId equals the client's StoreId are mapped, and both
                    // StoreId and StoreID are copied as they are.
                    foreach (var screen in _iSqlDigitalSignageRepository.GetScreens().Where(x => x.StoreId == client.StoreId).ToList())
                    {
                        ScreenOut screenOut = new ScreenOut();
                        screenOut.Id = screen.Id;
                        screenOut.Name = screen.Name;
                        screenOut.StoreId = screen.StoreId;
                        screenOut.StoreID = screen.StoreID;
                        listScreenOut.Add(screenOut);
                    }
                }
            }
            return listScreenOut;
        }

        /// <summary>
        /// Returns the screens currently linked to the publication with this
        /// SignDigitalPublicationId, each marked Selected; an unknown id yields an empty list.
        /// </summary>
        public IList<ScreenOut> GetScreens(Guid publicationId)
        {
            List<ScreenOut> listScreenOut = new List<ScreenOut>();
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                // All publications and all links not flagged Removed are loaded, and the lookup by
                // publication id then runs on these in-memory lists.
                List<DigitalSignagePublication> listDigitalSignagePublication = _iSqlDigitalSignageRepository.GetDigitalSignagePublication().ToList();
                List<ScreenDigitalSignagePublication> listScreenDigitalSignagePublication = _iSqlDigitalSignageRepository.GetScreenDigitalSignagePublication().Where(x => x.Removed == false).ToList<ScreenDigitalSignagePublication>();
                DigitalSignagePublication digitalSignagePublication = listDigitalSignagePublication.Where(x => x.SignDigitalPublicationId == publicationId).FirstOrDefault();
                if (digitalSignagePublication != null)
                {
                    // Links point at the publication's database Id, not its
                    // SignDigitalPublicationId, so the match found above supplies the key.
                    // Example: id G belongs to row Id 7, so links with
                    // DigitalSignagePublicationsId 7 become ScreenOut items.
                    foreach (var item in listScreenDigitalSignagePublication.Where(x => x.DigitalSignagePublicationsId == digitalSignagePublication.Id).ToList())
                    {
                        ScreenOut screenOut = new ScreenOut();
                        screenOut.Id = item.ScreenId;
                        screenOut.Name = item.ScreenName;
                        screenOut.StoreId = item.StoreId;
                        screenOut.StoreID = item.StoreID;
                        screenOut.Selected = true;
                        listScreenOut.Add(screenOut);
                    }
                }
            }
            return listScreenOut;
        }

        /// <summary>
        /// Each write runs in its own short-lived context, so nothing is shared with other calls.
        /// </summary>
        public void SaveScreen(Screen screen)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.SaveScreen(screen);
            }
        }
        public void DeleteScreen(Screen screen)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.DeleteScreen(screen);
            }
        }
        #endregion

        #region Publication
        /// <summary>
        /// Returns all publications, materialised before the context is disposed.
        /// </summary>
        public IList<DigitalSignagePublication> GetDigitalSignagePublication()
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                return _iSqlDigitalSignageRepository.GetDigitalSignagePublication().ToList();
            }
        }
        public void SaveDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.SaveDigitalSignagePublication(digitalSignagePublication);
            }
        }
        public void DeleteDigitalSignagePublication(DigitalSignagePublication digitalSignagePublication)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.DeleteDigitalSignagePublication(digitalSignagePublication);
            }
        }
        /// <summary>
        /// Returns every link row, including those flagged Removed; callers filter on Removed
        /// themselves.
        /// </summary>
        public IList<ScreenDigitalSignagePublication> GetScreenDigitalSignagePublication()
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                return _iSqlDigitalSignageRepository.GetScreenDigitalSignagePublication().ToList();
            }
        }
        /// <summary>
        /// Builds one DigitalSignagePublicationOut per requested id that matches a stored
        /// publication, carrying its name, schedule settings and active screens. Ids with no match
        /// are skipped silently, an empty list gives an empty container, and a repeated id gives a
        /// repeated entry. Items are added straight to ListDigitalSignagePublicationOut, so the
        /// container is relied on to create that list.
        /// </summary>
        public DigitalSignagePublicationOutContainer GetDigitalSignagePublicationContainer(List<Guid> publicationId)
        {
            DigitalSignagePublicationOutContainer digitalSignagePublicationOutContainer = new DigitalSignagePublicationOutContainer();
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                // Publications, links and screens are loaded once before the loop, so each
                // requested id is resolved in memory instead of with a query per id.
                List<DigitalSignagePublication> listDigitalSignagePublication = _iSqlDigitalSignageRepository.GetDigitalSignagePublication().ToList();
                List<ScreenDigitalSignagePublication> listScreenDigitalSignagePublication = _iSqlDigitalSignageRepository.GetScreenDigitalSignagePublication().ToList();
                List<Screen> listScreen = _iSqlDigitalSignageRepository.GetScreens().ToList<Screen>();
                foreach (var item in publicationId)
                {
                    DigitalSignagePublication digitalSignagePublication = listDigitalSignagePublication.Where(x => x.SignDigitalPublicationId == item).FirstOrDefault();
                    var listScreenOut = new List<ScreenOut>();
                    var digitalSignagePublicationSettingsOut = new DigitalSignagePublicationSettingsOut();
                    var digitalSignagePublicationOut = new DigitalSignagePublicationOut();
                    // Only matched publications reach the container; the empty objects created
                    // above are discarded for unmatched ids.
                    if (digitalSignagePublication != null)
                    {
                        digitalSignagePublicationSettingsOut = new DigitalSignagePublicationSettingsOut();
                        digitalSignagePublicationSettingsOut.EndDate = digitalSignagePublication.EndDate;
                        digitalSignagePublicationSettingsOut.StartDate = digitalSignagePublication.StartDate;
                        digitalSignagePublicationSettingsOut.StartTime = digitalSignagePublication.StartTime;
                        digitalSignagePublicationSettingsOut.EndTime = digitalSignagePublication.EndTime;
                        digitalSignagePublicationSettingsOut.WeekDays = digitalSignagePublication.WeekDays;
                        // Unlike the list loaded above, this filter drops links flagged Removed,
                        // so only active screens appear, each marked Selected.
                        foreach (var screen in listScreenDigitalSignagePublication.Where(x => x.DigitalSignagePublicationsId == digitalSignagePublication.Id && x.Removed == false).ToList())
                        {
                            ScreenOut listScreenOutItem = new ScreenOut();
                            listScreenOutItem.Id = screen.ScreenId;
                            listScreenOutItem.Name = screen.ScreenName;
                            listScreenOutItem.StoreId = screen.StoreId;
                            listScreenOutItem.StoreID = screen.StoreID;
                            listScreenOutItem.Selected = true;
                            listScreenOut.Add(listScreenOutItem);
                        }
                        digitalSignagePublicationOut.ListScreenOut = listScreenOut;
                        digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut = digitalSignagePublicationSettingsOut;
                        digitalSignagePublicationOut.Name = digitalSignagePublication.Name;
                        // The requested id is stored back so callers can match each entry to their
                        // input.
                        digitalSignagePublicationOut.SignDigitalPublicationId = item;
                        digitalSignagePublicationOutContainer.ListDigitalSignagePublicationOut.Add(digitalSignagePublicationOut);
                    }
                }               
            }
            return digitalSignagePublicationOutContainer;
        }
        #endregion

        #region ScreenDigitalSignagePublication
        /// <summary>
        /// Writes one screen-to-publication link row in its own context.
        /// </summary>
        public void SaveScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.SaveScreenDigitalSignagePublication(screenDigitalSignagePublication);
            }
        }
        public void DeleteScreenDigitalSignagePublication(ScreenDigitalSignagePublication screenDigitalSignagePublication)
        {
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                _iSqlDigitalSignageRepository.DeleteScreenDigitalSignagePublication(screenDigitalSignagePublication);
            }
        }
        #endregion

        #region StoreDigitalSign
        /// <summary>
        /// Creates a publication from an image already placed in the signage root folder and
        /// publishes it to the given screens. The publication row is saved first, then for each
        /// screen a link row is saved and the image is copied into that screen's current folder,
        /// and finally the staged root copy is deleted.
        /// </summary>
        public void StoreDigitalSign(string clientName, Guid publicationId, List<ScreenOut> listScreens, string name, string imageName, DateTime dateFrom, DateTime dateTo, TimeSpan timeFrom, TimeSpan timeTo, string weekdays)
        {
            DigitalSignagePublication digitalSignagePublication = new DigitalSignagePublication();
            digitalSignagePublication.SignDigitalPublicationId = publicationId;
            digitalSignagePublication.Name = name;
            digitalSignagePublication.ImageName = imageName;
            digitalSignagePublication.StartDate = dateFrom;
            digitalSignagePublication.EndDate = dateTo;
            digitalSignagePublication.StartTime = timeFrom;
            digitalSignagePublication.EndTime = timeTo;
            digitalSignagePublication.WeekDays = weekdays;
            // New publications start hidden and are stamped with local time as Updated.
            digitalSignagePublication.Visible = false;
            digitalSignagePublication.Updated = DateTime.Now;
            string rootPath = GetDigitalSignageRootPath();
            string currentDirectoryName = GetDigitalSignageCurrentDirectoryName();
            // The image name must resolve inside the root folder before anything is written.
            // Example: with root R, "a.png" passes, while "..\x.png" resolves outside R and raises
            // ArgumentException. A null name skips this check.
            if (imageName != null && !IsUnderDirectory(rootPath, imageName))
            {
                throw new ArgumentException("The image name must refer to a file inside the digital signage root path.", "imageName");
            }
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                // Saved before the loop because each link row takes digitalSignagePublication.Id
                // from this entity.
                _iSqlDigitalSignageRepository.SaveDigitalSignagePublication(digitalSignagePublication);
                foreach (ScreenOut screenOut in listScreens)
                {
                    ScreenDigitalSignagePublication screenDigitalSignagePublication = new ScreenDigitalSignagePublication();
                    screenDigitalSignagePublication.DigitalSignagePublicationsId = digitalSignagePublication.Id;
                    screenDigitalSignagePublication.ScreenId = screenOut.Id;
                    screenDigitalSignagePublication.Removed = false;
                    _iSqlDigitalSignageRepository.SaveScreenDigitalSignagePublication(screenDigitalSignagePublication);
                    // Destination is root, StoreID, screen Id, current folder. Example: root R,
                    // StoreID 5, screen Id 12 and current folder "cur" give R\5\12\cur, and the
                    // image lands at R\5\12\cur\a.png.
                    string destinationPath = Path.Combine(rootPath, screenOut.StoreID.ToString(), screenOut.Id.ToString(), currentDirectoryName);
                    string sourcePath = Path.Combine(rootPath, imageName);
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }
                    // An existing file of the same name is kept, since File.Copy without the
                    // overwrite flag would throw on it.
                    if (!File.Exists(Path.Combine(destinationPath, imageName)))
                    {
                        File.Copy(sourcePath, Path.Combine(destinationPath, imageName));
                    }
                }
                // The staged file is removed only after every screen has its copy; any failure
                // here is ignored, so the saved publication stands even if the staged file
                // remains.
                try
                {
                    File.Delete(Path.Combine(rootPath, imageName));
                }
                catch(Exception)
                {
                    //Do nothing
                }
            }
        }

        /// <summary>
        /// Reports whether relativePath, combined with basePath and fully resolved, stays inside
        /// basePath, comparing ordinally and ignoring case.
        /// </summary>
        public static bool IsUnderDirectory(string basePath, string relativePath)
        {
            // A null or empty base means the current working directory. Trailing separators are
            // trimmed and exactly one is added back, so "C:\sig" and "C:\sig\" both become
            // "C:\sig\", and a sibling such as "C:\signs\a.png" fails the prefix test.
            string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "..\x.png" under "C:\sig\" becomes
            // "C:\x.png". If relativePath is rooted, Path.Combine returns it unchanged and the
            // prefix test decides on it alone.
            string fullPath = Path.GetFullPath(Path.Combine(baseFullPath, relativePath));
            return fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the value of the first setting with SettingType 3 named DigitalSignageRootPath,
        /// compared case-insensitively through ToLower, or an empty string when none exists;
        /// settings are fetched anew on every call.
        /// </summary>
        public string GetDigitalSignageRootPath()
        {
            string rootPath = "";
            _iReleaseReportingService = new ReleaseReportingService();
            var setting = _iReleaseReportingService.GetSettings().Where(x => (x.SettingType == 3) && x.Name.ToLower().Equals("DigitalSignageRootPath".ToLower())).FirstOrDefault();
            if (setting != null)
            {
                rootPath = setting.Value;
            }
            return rootPath;
        }

        /// <summary>
        /// Same lookup for CurrentDirectoryName, the per-screen subfolder that holds active images;
        /// when it is empty, Path.Combine skips the segment and the image sits directly in the
        /// screen folder.
        /// </summary>
        public string GetDigitalSignageCurrentDirectoryName()
        {
            string currentDirectoryName = "";
            _iReleaseReportingService = new ReleaseReportingService();
            var setting = _iReleaseReportingService.GetSettings().Where(x => (x.SettingType == 3) && x.Name.ToLower().Equals("CurrentDirectoryName".ToLower())).FirstOrDefault();
            if (setting != null)
            {
                currentDirectoryName = setting.Value;
            }
            return currentDirectoryName;
        }

        /// <summary>
        /// Same lookup for RemovedDirectoryName, the per-screen subfolder that receives images of
        /// screens taken off a publication; empty when unset.
        /// </summary>
        public string GetDigitalSignageRemovedDirectoryName()
        {
            string removedDirectoryName = "";
            _iReleaseReportingService = new ReleaseReportingService();
            var setting = _iReleaseReportingService.GetSettings().Where(x => (x.SettingType == 3) && x.Name.ToLower().Equals("RemovedDirectoryName".ToLower())).FirstOrDefault();
            if (setting != null)
            {
                removedDirectoryName = setting.Value;
            }
            return removedDirectoryName;
        }
        #endregion

        #region PublicationUpdate
        /// <summary>
        /// Applies an edited publication. For each submitted screen marked Selected it makes sure
        /// the image is in that screen's current folder and saves a link, and for each marked
        /// Removed it moves the image into the removed folder and flags the link; screens with
        /// neither flag are left alone. Afterwards the name and schedule are copied from the
        /// submitted settings, Updated is stamped and any staged root copy of the image is deleted.
        /// Nothing happens when no stored publication has the submitted SignDigitalPublicationId.
        /// </summary>
        public void UpdateDigitalSginagePublication(DigitalSignagePublicationOut digitalSignagePublicationOut)
        {
            string rootPath = GetDigitalSignageRootPath();
            string removedDirectoryName = GetDigitalSignageRemovedDirectoryName();
            string currentDirectoryName = GetDigitalSignageCurrentDirectoryName();
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                var digitalSignagePublication = _iSqlDigitalSignageRepository.GetDigitalSignagePublication().Where(x => x.SignDigitalPublicationId == digitalSignagePublicationOut.SignDigitalPublicationId).FirstOrDefault();
                if (digitalSignagePublication != null)
                {
                    // As in StoreDigitalSign, the stored image name must resolve inside the root
                    // folder, or ArgumentException is raised before any file work.
                    if (digitalSignagePublication.ImageName != null && !IsUnderDirectory(rootPath, digitalSignagePublication.ImageName))
                    {
                        throw new ArgumentException("The image name must refer to a file inside the digital signage root path.", "digitalSignagePublicationOut");
                    }
                    // All link rows of this publication, including removed ones, are loaded once;
                    // they serve as copy sources for newly selected screens and as the rows to
                    // flag on removal.
                    var listScreenDigitalSignagePublication = _iSqlDigitalSignageRepository.GetScreenDigitalSignagePublication().Where(x => x.DigitalSignagePublicationsId == digitalSignagePublication.Id).ToList();
                    foreach (ScreenOut screenOutItem in digitalSignagePublicationOut.ListScreenOut)
                    {
                        if (screenOutItem.Selected)
                        {
                            //Verify if the image is in currentPath
                            //If it is not, verify if the image is in rootpath
                            //If it is not, verify if the image is in removedPath
                            //If it is not, get the image from another screen that posses it, this means the image is in removedDirectory or in rootPath

                            string currentFilePath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), currentDirectoryName, digitalSignagePublication.ImageName);
                            // Three candidate locations for this screen's image: its current
                            // subfolder, the screen folder itself and its removed subfolder.
                            // Example: root R, StoreID 5, screen 12 and folders "cur" and "old"
                            // give R\5\12\cur\a.png, R\5\12\a.png and R\5\12\old\a.png.
                            string currentPath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), digitalSignagePublication.ImageName);
                            string removedFilePath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), removedDirectoryName, digitalSignagePublication.ImageName);
                            // The current subfolder is created up front so a move or copy into it
                            // below has a target directory.
                            if (!Directory.Exists(Path.GetDirectoryName(currentFilePath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(currentFilePath));
                            }
                            // No file work is done when the image already sits in either active
                            // location.
                            if (!File.Exists(currentFilePath) && !File.Exists(currentPath))
                            {
                                // A screen taken off earlier gets its own removed copy back by
                                // moving it, so the removed folder no longer holds it.
                                if (File.Exists(removedFilePath))
                                {
                                    File.Move(removedFilePath, currentFilePath);
                                }
                                else
                                {
                                    // Otherwise the image is copied from the first link row
                                    // belonging to a different screen; only that one row is tried,
                                    // and if it has no file this screen gets no image.
                                    var anotherScreenDigitalSignagePublication = listScreenDigitalSignagePublication.Where(x => x.ScreenId != screenOutItem.Id).FirstOrDefault();
                                    bool hasCopy = false;
                                    if (anotherScreenDigitalSignagePublication != null)
                                    {
                                        // The other screen's folders are tried in the order
                                        // current subfolder, screen folder, removed subfolder, and
                                        // hasCopy stops later tries once one copy succeeds.
                                        string copyfilePath = Path.Combine(rootPath, anotherScreenDigitalSignagePublication.StoreID.ToString(), anotherScreenDigitalSignagePublication.ScreenId.ToString(), currentDirectoryName, digitalSignagePublication.ImageName);
                                        if (File.Exists(copyfilePath))
                                        {
                                            File.Copy(copyfilePath, currentFilePath);
                                            hasCopy = true;
                                        }
                                        copyfilePath = Path.Combine(rootPath, anotherScreenDigitalSignagePublication.StoreID.ToString(), anotherScreenDigitalSignagePublication.ScreenId.ToString(), digitalSignagePublication.ImageName);
                                        if (File.Exists(copyfilePath) && !hasCopy)
                                        {
                                            File.Copy(copyfilePath, currentFilePath);
                                            hasCopy = true;
                                        }
                                        copyfilePath = Path.Combine(rootPath, anotherScreenDigitalSignagePublication.StoreID.ToString(), anotherScreenDigitalSignagePublication.ScreenId.ToString(), removedDirectoryName, digitalSignagePublication.ImageName);
                                        if (File.Exists(copyfilePath) && !hasCopy)
                                        {
                                            File.Copy(copyfilePath, currentFilePath);
                                            hasCopy = true;
                                        }
                                    }
                                }
                            }
                            // A new link object with Removed false is built for every selected
                            // screen, including screens already linked, and passed to
                            // SaveScreenDigitalSignagePublication as it is.
                            var screenDigitalSignagePublication = new ScreenDigitalSignagePublication();
                            screenDigitalSignagePublication.DigitalSignagePublicationsId = digitalSignagePublication.Id;
                            screenDigitalSignagePublication.ScreenId = screenOutItem.Id;
                            screenDigitalSignagePublication.Removed = false;
                            _iSqlDigitalSignageRepository.SaveScreenDigitalSignagePublication(screenDigitalSignagePublication);
                        }
                        else if (screenOutItem.Removed)
                        {
                            // Same three locations as for a selected screen.
                            string currentFilePath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), currentDirectoryName, digitalSignagePublication.ImageName);
                            string currentPath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), digitalSignagePublication.ImageName);
                            string removedFilePath = Path.Combine(rootPath, screenOutItem.StoreID.ToString(), screenOutItem.Id.ToString(), removedDirectoryName, digitalSignagePublication.ImageName);
                            // The active file is the one in the current subfolder if present,
                            // otherwise the one directly in the screen folder.
                            string activePath = File.Exists(currentFilePath) ? currentFilePath : currentPath;
                            // The move happens only when an active file exists and no copy already
                            // sits in the removed folder, so File.Move never meets an existing
                            // target; otherwise the active file stays where it is.
                            if (File.Exists(activePath) && (!File.Exists(removedFilePath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(removedFilePath));
                                File.Move(activePath, removedFilePath);
                            }
                            // The existing link row for this screen is flagged Removed and saved,
                            // so the row is kept rather than deleted.
                            var screenDigitalSignagePublication = listScreenDigitalSignagePublication.Where(x => x.ScreenId == screenOutItem.Id).FirstOrDefault();
                            screenDigitalSignagePublication.Removed = true;
                            _iSqlDigitalSignageRepository.SaveScreenDigitalSignagePublication(screenDigitalSignagePublication);
                            // The publication is hidden once no submitted screen is Selected.
                            // Example: A Removed and B with neither flag gives Visible false; A
                            // Removed and B Selected leaves Visible unchanged.
                            if (!digitalSignagePublicationOut.ListScreenOut.Exists(x => x.Selected == true))
                            {
                                digitalSignagePublication.Visible = false;
                            }
                        }
                    }
                    // Schedule fields come from DigitalSignagePublicationSettingsOut, which must
                    // be set on the submitted object.
                    digitalSignagePublication.Name = digitalSignagePublicationOut.Name;
                    digitalSignagePublication.StartDate = digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut.StartDate;
                    digitalSignagePublication.EndDate = digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut.EndDate;
                    digitalSignagePublication.StartTime = digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut.StartTime;
                    digitalSignagePublication.EndTime = digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut.EndTime;
                    digitalSignagePublication.WeekDays = digitalSignagePublicationOut.DigitalSignagePublicationSettingsOut.WeekDays;
                    digitalSignagePublication.Updated = DateTime.Now;
                    _iSqlDigitalSignageRepository.SaveDigitalSignagePublication(digitalSignagePublication);
                    // The staged root copy is deleted only if it exists; any error is swallowed so
                    // the saved changes stand.
                    try
                    {
                        if (File.Exists(Path.Combine(rootPath, digitalSignagePublication.ImageName)))
                        {
                            File.Delete(Path.Combine(rootPath, digitalSignagePublication.ImageName));
                        }
                    }
                    catch (Exception)
                    {
                        //Do nothing
                    }
                }
            }
        }
        #endregion

        #region Verifications
        /// <summary>
        /// True when some stored publication has the given SignDigitalPublicationId; the lookup
        /// runs in a fresh context.
        /// </summary>
        public bool PublicationExists(Guid publicationId)
        {
            bool retVal = false;
            using (var dataContext = new ReleaseReportingEntities(_connectionString))
            {
                _iSqlDigitalSignageRepository.SetEntityContext(dataContext);
                if (_iSqlDigitalSignageRepository.GetDigitalSignagePublication().Where(x => (x.SignDigitalPublicationId == publicationId)).FirstOrDefault() != null)
                {
                    retVal = true;
                }
            }
            return retVal;
        }
        #endregion
    }
}
