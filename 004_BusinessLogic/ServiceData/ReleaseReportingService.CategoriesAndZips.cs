/*
 * Service methods for download releases, servers, categories, zip files and clients, each opening
 * its own ReleaseReportingEntities context on _connectionString. Every method first hands that
 * context to the shared _sqlDataAccess through SetEntityContext and only then queries or saves, so
 * the context must be set before any data call. Results are materialised with ToList or
 * FirstOrDefault inside the using block, before the context is disposed. The download helpers at
 * the end turn release rows and link addresses into DownloadWCF objects whose zips carry ordered
 * download links.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Principal;
using Melrania.ReleaseReporting.ReportingData;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using System.Linq;
using Category = Melrania.ReleaseReporting.ReportingData.Data.Category;
using DownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using QueuedDownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.QueuedDownloadRelease;
using ServerCategory = Melrania.ReleaseReporting.ReportingData.Data.ServerCategory;
using Server = Melrania.ReleaseReporting.ReportingData.Data.Server;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        public IList<DownloadRelease> GetDownloadRelease(bool isDownloaded, int downloadId)
        {
            // The empty list is a placeholder that the query result always replaces.
            IList<DownloadRelease> lstTmp = new List<DownloadRelease>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Matches on both the downloaded flag and the download id, so a download's pending
                // and finished releases can be fetched separately.
                lstTmp = _sqlDataAccess
                        .GetDownloadRelease()
                        .Where(x => x.IsDownloaded == isDownloaded && x.DownloadId == downloadId)
                        .ToList();
            }

            return lstTmp;
        }

        public IList<DownloadRelease> GetDownloadReleaseWithDownloadAndZipId(bool isDownloaded, int downloadId, int zipId)
        {
            IList<DownloadRelease> lstTmp = new List<DownloadRelease>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Reads from GetDownloadReleaseDownloadMonitor rather than GetDownloadRelease, and
                // also narrows the rows to a single zip file of the download.
                lstTmp = _sqlDataAccess
                        .GetDownloadReleaseDownloadMonitor()
                        .Where(x => x.IsDownloaded == isDownloaded && x.DownloadId == downloadId && x.ZipFileId == zipId)
                        .ToList();
            }

            return lstTmp;
        }

        public IList<ServerCategory> GetServerCategory()
        {
            IList<ServerCategory> lstTmp = new List<ServerCategory>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Returns every server category with no filter.
                lstTmp = _sqlDataAccess
                        .GetServerCategory()
                        .ToList();
            }

            return lstTmp;
        }

        public Server GetFTPServer(int code)
        {
            Server lstTmp = new Server();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Only FTP-enabled servers in the given category qualify, and the first match is
                // taken. The placeholder instance is replaced by the FirstOrDefault result, so the
                // caller gets the default value when nothing matches.
                lstTmp = _sqlDataAccess
                        .GetServers()
                        .Where(x => x.IsEnableFTP == true && x.ServerCategoryCode == code)
                        .FirstOrDefault();
            }

            return lstTmp;
        }


        public Server GetFTPServerWithId(int id)
        {
            Server lstTmp = new Server();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Same lookup as GetFTPServer but by server id. A server whose FTP is disabled is
                // not returned even when the id exists.
                lstTmp = _sqlDataAccess
                        .GetServers()
                        .Where(x => x.IsEnableFTP == true && x.Id == id)
                        .FirstOrDefault();
            }

            return lstTmp;
        }

        public Category GetCategory(string name)
        {
            Category categoryOut;
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Loads every category so that the composed display name can be matched in memory.
                var categoryIn = _sqlDataAccess.GetCategories().ToList();

                foreach (var item in categoryIn)
                {
                    // Child categories are renamed to "Parent / Child". For example, parent
                    // "Tools" and name "Drivers" become "Tools / Drivers", so the caller must pass
                    // the composed form to find a child category.
                    if (!string.IsNullOrEmpty(item.ParentName))
                    {
                        item.Name = item.ParentName + " / " + item.Name;
                    }
                }

                // The comparison ignores case through ToLower on both sides. The first category
                // whose composed name matches is returned, or null when none does.
                categoryOut = categoryIn.Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();
            }

            return categoryOut;
        }

        private IList<Category> GetCategories()
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Builds the same composed "Parent / Child" names as GetCategory(string), but
                // returns the whole list.
                var category = _sqlDataAccess.GetCategories().ToList();

                foreach (var item in category)
                {
                    if (!string.IsNullOrEmpty(item.ParentName))
                    {
                        item.Name = item.ParentName + " / " + item.Name;
                    }
                }

                return category;
            }
        }

        /// <summary>
        /// For a category with a parent this returns the parent's name, not its own. Otherwise it
        /// returns its own name, and null when the id is unknown.
        /// </summary>
        public string GetCategory(int Id)
        {
            Category item;
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                item = _sqlDataAccess.GetCategories().Where(x => x.Id == Id).FirstOrDefault();

                if (item != null && !string.IsNullOrEmpty(item.ParentName))
                {
                    return item.ParentName;
                }
            }

            return item != null ? item.Name : null;
        }

        public void RenameZipFile(string oldDescription, string newDescription, string hashCode, string searchPath, int categoryId)
        {
            // Only the last backslash-separated segment is used as the file name. For example,
            // "dir\\sub\\Setup.zip" gives "Setup.zip".
            string[] OldNamePath = oldDescription.Split('\\');
            string oldName = OldNamePath[OldNamePath.Length - 1];

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Looks up the zip by old file name and path, both ignoring case, within the given
                // category.
                var zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Name.ToLower().Equals(oldName.ToLower()) && x.Path.ToLower().Equals(searchPath.ToLower()) && x.CategoryId == categoryId).FirstOrDefault();

                if (zipFile != null)
                {
                    string[] NewNamePath = newDescription.Split('\\');
                    string NewName = NewNamePath[NewNamePath.Length - 1];

                    zipFile.ChangedOn = DateTime.Now;
                    // Every change made here stamps this fixed user id together with the current
                    // local time.
                    zipFile.ChangedByUserId = 8;

                    // The description is updated only when it equals the old file name minus its
                    // last four characters. For example, with name "Setup.zip" and description
                    // "setup", a rename to "Setup2.zip" makes the description "Setup2". A
                    // description that differs from the file name is kept.
                    if (zipFile.Name.Substring(0,zipFile.Name.Length - 4).ToLower().Equals(zipFile.Description.ToLower()))
                    {
                        zipFile.Description = NewName.Substring(0, NewName.Length - 4);
                    }
                    
                    zipFile.Name = NewName;
                    _sqlDataAccess.SaveZipFile(zipFile);
                }
                else
                {
                    // When no row has the old name, the record may already carry the new name. The
                    // lookup is repeated with the new file name in the same path and category.
                    string[] NewNamePath = newDescription.Split('\\');
                    oldName = NewNamePath[NewNamePath.Length - 1];

                    zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Name.ToLower().Equals(oldName.ToLower()) && x.Path.ToLower().Equals(searchPath.ToLower()) && x.CategoryId == categoryId).FirstOrDefault();

                    // The record is found under its new name, so only the change stamp is updated
                    // and saved. The name and description stay as they are.
                    if (zipFile != null)
                    {
                        zipFile.ChangedOn = DateTime.Now;
                        zipFile.ChangedByUserId = 8;

                        _sqlDataAccess.SaveZipFile(zipFile);
                    }
                }
            }
        }

        public void DeleteZipFile(string description)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                string[] OldNamePath = description.Split('\\');
                // The name comes from the last backslash segment, as in RenameZipFile.
                string name = OldNamePath[OldNamePath.Length - 1];

                // The match uses the file name alone, ignoring case, with no path or category
                // filter. The first zip with that name is the one affected.
                ZipFile zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();

                if (zipFile != null)
                {
                    // The row is marked as deleted and saved rather than removed.
                    zipFile.IsDeleted = true;
                    _sqlDataAccess.SaveZipFile(zipFile);
                }
            }
        }

        public void DeleteZipFile(ZipFile zipFile)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                // The actual removal is left to _sqlDataAccess.DeleteZipFile, using the freshly
                // set context.
                _sqlDataAccess.DeleteZipFile(zipFile);
            }
        }

        public void DeleteDownload(Download download)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                // Removal of the download is delegated to _sqlDataAccess after the context is set.
                _sqlDataAccess.DeleteDownload(download);
            }
        }

        public void SaveQueuedDownloadRelease(QueuedDownloadRelease queuedDownloadRelease)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                // The queued release is passed to _sqlDataAccess after the context is set. Whether
                // it is inserted or updated is decided there.
                _sqlDataAccess.SaveQueuedDownloadRelease(queuedDownloadRelease);
            }
        }

        public IList<ZipFile> GetZipFiles()
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                // ToList runs the query before the using block disposes the context.
                return _sqlDataAccess.GetZipFiles().ToList();
            }
        }

        public IList<Client> GetClients()
        {
            IList<Client> lstTmp = new List<Client>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                lstTmp = _sqlDataAccess
                        .GetClients()
                        .ToList();
            }

            return lstTmp;
        }

        public IList<Client> GetClientsNameOnly()
        {
            IList<Client> lstTmp = new List<Client>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Uses its own data access query, kept separate from GetClients.
                lstTmp = _sqlDataAccess
                        .GetClientsNameOnly()
                        .ToList();
            }

            return lstTmp;
        }

        public IList<ClientWeb> GetWebClients()
        {
            IList<ClientWeb> lstTmp = new List<ClientWeb>();

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                lstTmp = _sqlDataAccess
                        .GetWebClients()
                        .ToList();

                // The three lookup tables and the versions are each loaded once. Every client is
                // then resolved against these in-memory lists instead of querying per client.
                IList<StoreGroup> storeGroups = _sqlDataAccess.GetStoreGroups().ToList();
                IList<Group> groups = _sqlDataAccess.GetGroups().ToList();
                IList<Profile> profiles = _sqlDataAccess.GetProfiles().ToList();
                IList<ReportingData.Data.Version> versions = _sqlDataAccess
                    .GetVersions()
                    .ToList();

                foreach (var clientItem in lstTmp)
                {
                    // Vendor starts empty and stays empty unless the full store, group and profile
                    // chain resolves.
                    clientItem.Vendor = string.Empty;

                    if (clientItem != null)
                    {
                        // Takes the first version row for the client. "N/A" is stored when the
                        // client has no version row.
                        var version = versions.Where(x => x.ClientId == clientItem.Id).FirstOrDefault();

                        if (version != null)
                        {
                            clientItem.Version = version.VersionNumber;
                        }
                        else
                        {
                            clientItem.Version = "N/A";
                        }


                        // The chain runs from the client's StoreId to its StoreGroup, then its
                        // Group, then its Profile. Each step is taken only when the previous one
                        // found a row.
                        StoreGroup storeGroup = storeGroups.Where(x => x.StoreId == clientItem.StoreId).FirstOrDefault();

                        if (storeGroup != null)
                        {
                            Group group = groups.Where(x => x.Id == storeGroup.GroupId).FirstOrDefault();

                            if (group != null)
                            {
                                // Profile is set from the group's ProfileName even when the
                                // Profile row itself is missing, in which case Vendor stays empty.
                                clientItem.Profile = group.ProfileName;

                                Profile profile = profiles
                                                        .Where(x => x.Id == group.ProfileId)
                                                        .FirstOrDefault();

                                if (profile != null)
                                {
                                    clientItem.Vendor = profile.VendorName;
                                }
                            }
                        }
                    }
                }
            }

            return lstTmp;
        }

        /// <summary>
        /// Builds one DownloadWCF holding a single zip. The zip's id, name and hash come from
        /// listZips, matched on the release row's ZipFileId.
        /// </summary>
        private DownloadWCF GetDownloadsInternal(Download download, DownloadRelease downloadReleaseitem, IList<ZipFile> listZips, IList<LinkAddress> linkAddressIn)
        {
            DownloadWCF item = new DownloadWCF();
            item.Id = download.Id;
            item.Name = download.Name;

            ZipFile zipFile = listZips.Where(x => x.Id == downloadReleaseitem.ZipFileId).FirstOrDefault();

            ZipWCF zip = new ZipWCF();
            zip.Id = zipFile.Id;
            zip.Name = zipFile.Name;
            zip.HashCode = zipFile.HashCode;

            // Only enabled links for this zip are used, sorted by ascending Priority. Links with
            // equal priority are shuffled with a new Guid on each call. For example, priorities 2,
            // 1, 1 yield the two priority-1 links first, in random order, then the priority-2
            // link.
            IList<LinkAddress> lstLinks = linkAddressIn
                .Where(x => x.ZipFileId == zipFile.Id && x.IsEnable)
                .OrderBy(x => x.Priority)
                .ThenBy(x => Guid.NewGuid())
                .ToList();

            for (int i = 0; i < lstLinks.Count; i++)
            {
                LinkWCF linkTmp = new LinkWCF();
                LinkAddress linkAddressTmp = lstLinks[i];

                // A link's own Path wins. When it is empty, the zip file's path is appended to the
                // FTP address instead.
                if (!string.IsNullOrEmpty(linkAddressTmp.Path))
                {
                    linkTmp.Link = linkAddressTmp.FtpAddress + linkAddressTmp.Path;
                }
                else
                {
                    linkTmp.Link = linkAddressTmp.FtpAddress + zipFile.Path;
                }

                zip.Urls.Add(linkTmp);
            }

            // ListZip gets exactly one zip per call, holding all of its ordered links.
            item.ListZip.Add(zip);

            return item;
        }

        /// <summary>
        /// Does the same as GetDownloadsInternal, but the download and zip fields come straight
        /// from the DownloadRelease row, so no Download object or zip list is needed.
        /// </summary>
        private DownloadWCF GetDownloadsInternalNew(DownloadRelease downloadReleaseitem, IList<LinkAddress> linkAddressIn)
        {
            DownloadWCF item = new DownloadWCF();
            item.Id = downloadReleaseitem.DownloadId;
            item.Name = downloadReleaseitem.DownloadName;
            
            ZipWCF zip = new ZipWCF();
            zip.Id = downloadReleaseitem.ZipFileId;
            zip.Name = downloadReleaseitem.ZipFileName;
            zip.HashCode = downloadReleaseitem.ZipHashCode;

            // Links are filtered by the release row's ZipFileId and use the same priority order
            // and random tie-break.
            IList<LinkAddress> lstLinks = linkAddressIn
                .Where(x => x.ZipFileId == downloadReleaseitem.ZipFileId && x.IsEnable)
                .OrderBy(x => x.Priority)
                .ThenBy(x => Guid.NewGuid())
                .ToList();

            for (int i = 0; i < lstLinks.Count; i++)
            {
                LinkWCF linkTmp = new LinkWCF();
                LinkAddress linkAddressTmp = lstLinks[i];

                if (!string.IsNullOrEmpty(linkAddressTmp.Path))
                {
                    linkTmp.Link = linkAddressTmp.FtpAddress + linkAddressTmp.Path;
                }
                else
                {
                    // When a link has no path of its own, the fallback path is the release row's
                    // ZipPath.
                    linkTmp.Link = linkAddressTmp.FtpAddress + downloadReleaseitem.ZipPath;
                }

                zip.Urls.Add(linkTmp);
            }

            item.ListZip.Add(zip);

            return item;
        }
    }
}
