/*
 * Service operations for client version records, zip archive contents, download job flags and
 * lookups that resolve a host name to a profile, vendor or server. Each method opens its own
 * ReleaseReportingEntities context from _connectionString and points the shared _sqlDataAccess at
 * it before querying. Any list is built with ToList while that context is still open. Name and
 * store lookups lowercase both sides so matching ignores case, and most lookup chains throw an
 * Exception naming the first missing link rather than returning an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using System.Data;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.Core;
using System.Text;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using Ionic.Zip;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Finds the version row whose ClientName matches clientName, ignoring case, and returns
        /// null when there is none; a null clientName throws from ToLower.
        /// </summary>
        private Melrania.ReleaseReporting.ReportingData.Data.Version GetVersionObject(string clientName)
        {
            Melrania.ReleaseReporting.ReportingData.Data.Version version = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                version = _sqlDataAccess.GetVersions().Where(x => x.ClientName.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
            }

            return version;
        }

        /// <summary>
        /// Creates or updates the version row for a client, and does nothing when either argument
        /// is null or empty. An existing row is rewritten only when its VersionNumber differs,
        /// compared with case: with "1.2.0" stored, "1.2.0" writes nothing, while "1.2.1" or "1.2.0
        /// " updates number, timestamp and type.
        /// </summary>
        public void SaveVersion(string clientName, string clientVersion, int versionType)
        {
            if (!string.IsNullOrEmpty(clientVersion) && !string.IsNullOrEmpty(clientName))
            {
                using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(entity);
                    var version = _sqlDataAccess.GetVersions().Where(x => x.ClientName.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

                    if (version != null)
                    {
                        if (!version.VersionNumber.Equals(clientVersion))
                        {
                            version.VersionNumber = clientVersion;
                            version.LastModified = DateTime.Now;
                            version.VersionTypeId = versionType;
                            // The client found by name, which may be null, is handed to
                            // SaveLorleVexComputersToStore, and whatever client it returns decides
                            // between saving the version and the temp-machine fallback.
                            var cObj = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                            ReportingServiceSecondary rss = new ReportingServiceSecondary();
                            cObj = rss.SaveLorleVexComputersToStore(_sqlDataAccess,cObj,clientName, clientVersion);
                            // The version is saved only once it can be tied to a client Id;
                            // otherwise the reading goes through SaveTempMachine with an empty
                            // last argument and no version row is written.
                            if (cObj != null)
                            {
                                version.ClientId = cObj.Id;
                                _sqlDataAccess.SaveVersion(version);
                            }
                            else
                            {
                                SaveTempMachine(clientName, DateTime.Now, clientVersion, versionType, "");
                            }
                        }
                    }
                    else
                    {
                        // No version row exists for this client yet, so a new one is built with
                        // the same fields and goes through the same client resolution as the
                        // update branch.
                        version = new Melrania.ReleaseReporting.ReportingData.Data.Version();
                        version.VersionNumber = clientVersion;
                        version.LastModified = DateTime.Now;
                        version.VersionTypeId = versionType;
                        var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                        ReportingServiceSecondary rss = new ReportingServiceSecondary();
                        client = rss.SaveLorleVexComputersToStore(_sqlDataAccess,client,clientName, clientVersion);
                        if (client != null)
                        {
                            version.ClientId = client.Id;
                            _sqlDataAccess.SaveVersion(version);
                        }
                        else
                        {
                            SaveTempMachine(clientName, DateTime.Now, clientVersion, versionType, "");
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Removes one SQL entry from its zip archive on disk, then deletes the matching content
        /// row. An Id of 0 and a missing content or zip row each end the method without doing
        /// anything.
        /// </summary>
        public void DeleteZipContent(int zipContentId)
        {
            string path = ConfigurationManager.AppSettings.Get("FtpRootPath");

            if (zipContentId != 0)
            {
                using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(entity);

                    var zipFileContent = _sqlDataAccess.GetZipFileContents().Where(x => x.Id == zipContentId).FirstOrDefault();

                    if (zipFileContent != null)
                    {
                        var zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Id == zipFileContent.ZipId).FirstOrDefault();

                        if (zipFile != null)
                        {
                            // The archive path joins the FtpRootPath setting, the zip's Path and
                            // its Name, e.g. "D:\ftp", "rel" and "a.zip" give "D:\ftp\rel\a.zip".
                            string completeZipPath = Path.Combine(path, zipFile.Path, zipFile.Name);

                            try
                            {
                                using (Ionic.Zip.ZipFile z = new Ionic.Zip.ZipFile(completeZipPath))
                                {
                                    // Entries are named after the content's AdFileId, so AdFileId
                                    // 42 removes "42.sql" from the archive.
                                    string sqlFileToDelete = zipFileContent.AdFileId.ToString() + ".sql";
                                    z.RemoveEntry(sqlFileToDelete);
                                    // The archive is saved back over the same file before the row
                                    // is deleted, so a failed save leaves the database row in
                                    // place.
                                    z.Save(completeZipPath);
                                    _sqlDataAccess.DeleteZipFileContents(zipFileContent);
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Deletes the image folder for a content row's AdFileId, but only when no other content
        /// row shares that AdFileId. The row must still exist for the lookup to succeed, so this
        /// has to run before the row is deleted; otherwise nothing is removed.
        /// </summary>
        public void DeleteSQLFileImages(int zipContentId)
        {
            string path = ConfigurationManager.AppSettings.Get("ImageRootPath");

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                // All content rows are loaded into memory once so the same list serves both the Id
                // lookup and the AdFileId count.
                var zipFileContents = _sqlDataAccess.GetZipFileContents().ToList<ZipFileContent>();

                var zipFileContent = zipFileContents.Where(x => x.Id == zipContentId).FirstOrDefault();

                if (zipFileContent != null)
                {
                    // A count of exactly 1 means this row is the last user of the AdFileId: if
                    // AdFileId 42 appears in two zips the count is 2 and the folder is kept. An
                    // empty or missing ImageRootPath also skips deletion.
                    if (zipFileContents.Where(x => x.AdFileId == zipFileContent.AdFileId).ToList().Count == 1 && !string.IsNullOrEmpty(path))
                    {
                        

                        // The folder is ImageRootPath joined with the AdFileId, e.g. root "D:\img"
                        // and 42 give "D:\img\42", and it is deleted with everything inside it.
                        string directoryToDel = Path.Combine(path,zipFileContent.AdFileId.ToString());
                            try
                            {
                                if (System.IO.Directory.Exists(directoryToDel))
                                {
                                    System.IO.Directory.Delete(directoryToDel, true);
                                }
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        
                    }
                }

            }
        }

        /// <summary>
        /// Returns every zip content row, built into a list before the context is disposed.
        /// </summary>
        public IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> GetZipFileContents()
        {
            IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> list = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                list = _sqlDataAccess.GetZipFileContents().ToList<ZipFileContent>();
            }

            return list;
        }

        /// <summary>
        /// Same pattern as GetZipFileContents, but the rows come from the repository's
        /// GetZipFileContentsShort query.
        /// </summary>
        public IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> GetZipFileContentsShort()
        {
            IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> list = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                list = _sqlDataAccess.GetZipFileContentsShort().ToList<ZipFileContent>();
            }

            return list;
        }

        /// <summary>
        /// Same pattern again, using the repository's GetZipFileContentsShortWithZipInfo query.
        /// </summary>
        public IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> GetZipFileContentsShortWithZipInfo()
        {
            IList<Melrania.ReleaseReporting.ReportingData.Data.ZipFileContent> list = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                list = _sqlDataAccess.GetZipFileContentsShortWithZipInfo().ToList<ZipFileContent>();
            }

            return list;
        }

        /// <summary>
        /// Returns the SHA-1 of the whole file as a 40-character uppercase hex string; the file is
        /// read fully into memory first.
        /// </summary>
        private string CalculateZipHashCode(string zipPath)
        {
            string strHashData = string.Empty;

            // Read in the File.
            byte[] arrbytHashValue = File.ReadAllBytes(zipPath);

            UnicodeEncoding objUnicodeEncoding = new UnicodeEncoding();

            // Compute the Hash.
            SHA1CryptoServiceProvider oSHA1Hasher = new SHA1CryptoServiceProvider();

            byte[] arrbytHashResult = oSHA1Hasher.ComputeHash(arrbytHashValue);

            // Each of the 20 hash bytes becomes two uppercase hex digits, e.g. byte 10 becomes
            // "0A", and X2 always yields two characters.
            foreach (byte b in arrbytHashResult)
            {
                strHashData += string.Format("{0,2:X2}", b);
            }

            return strHashData;
        }

        /// <summary>
        /// Sets IsDownloaded on every download release of the configured job for one store. If no
        /// download has the job name from the DORTELORDownloadJob setting, the method returns
        /// without changes.
        /// </summary>
        public void SaveDownloadJobStatus(string storeId, bool status)
        {
            string downloadJobName = ConfigurationManager.AppSettings.Get("DORTELORDownloadJob");

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                var download = _sqlDataAccess.GetDownloads().Where(x => x.Name.ToLower().Equals(downloadJobName.ToLower())).FirstOrDefault();

                if (download != null)
                {
                    // Rows are matched on store Id, ignoring case, and on the job's download Id,
                    // so releases of other jobs for the same store are left alone.
                    var downloadRelease = _sqlDataAccess.GetDownloadReleaseDetailsForICAXML().Where(x => x.StoreID.ToLower().Equals(storeId.ToLower()) && x.DownloadId == download.Id).ToList<DownloadReleaseDetails>();

                    // A store with no release rows for this job is reported as an error instead of
                    // being skipped.
                    if (downloadRelease != null && downloadRelease.Count == 0)
                    {
                        throw new Exception("Unable to find download with store Id:" + storeId);
                    }
                    else
                    {

                        foreach (DownloadReleaseDetails dDetail in downloadRelease)
                        {
                            // Each update is a new DownloadRelease carrying only Id, IsDownloaded
                            // and ChangedByUserId, and it is written through the repository's
                            // job-specific save method.
                            Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease dRelease = new Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease();
                            dRelease.Id = dDetail.Id;
                            dRelease.IsDownloaded = status;
                            dRelease.ChangedByUserId = 10;
                            _sqlDataAccess.SaveDownloadReleaseForICAXMLJobOnly(dRelease);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a store Id to its group's profile name through StoreGroup and then Group,
        /// matching the store Id without case; a missing store group or group throws, so the method
        /// never returns after a failed lookup.
        /// </summary>
        public string GetProfile(string storeId)
        {
            string profile = string.Empty;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);
                StoreGroup sGroup = _sqlDataAccess.GetStoreGroups().Where(x => x.StoreID.ToLower().Equals(storeId.ToLower())).FirstOrDefault();

                if (sGroup != null)
                {
                    Group group = _sqlDataAccess.GetGroups().Where(x => x.Id == sGroup.GroupId).FirstOrDefault();

                    if (group != null)
                    {
                        profile = group.ProfileName;
                    }
                    else
                    {
                        throw new Exception("Unable to find group with group Id:" + sGroup.GroupId.ToString());
                    }
                }
                else
                {
                    throw new Exception("Unable to find store with store Id:" + storeId);
                }
            }

            return profile;
        }

        /// <summary>
        /// Returns the store with the given numeric Id and throws when there is none, so callers
        /// never receive null.
        /// </summary>
        public Melrania.ReleaseReporting.ReportingData.Data.Store GetStore(int storeId)
        {
            Melrania.ReleaseReporting.ReportingData.Data.Store store = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                store = _sqlDataAccess.GetStores().Where(x => x.Id == storeId).FirstOrDefault();

                if (store == null)
                {
                    throw new Exception("Unable to find store with store Id:" + storeId.ToString());
                }

            }

            return store;
        }

        /// <summary>
        /// Returns all stores as a list built before the context closes.
        /// </summary>
        public IList<Store> GetStores()
        {
            IList<Melrania.ReleaseReporting.ReportingData.Data.Store> list = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                list = _sqlDataAccess.GetStores().ToList<Melrania.ReleaseReporting.ReportingData.Data.Store>();
            }

            return list;
        }
        
        /// <summary>
        /// Resolves a host name to its client, the client's store group by StoreId, then the
        /// group's profile name. Each missing link throws; the store-group message carries the host
        /// name, since no store Id string is at hand.
        /// </summary>
        public string GetProfileFromHostName(string hostName)
        {
            string profile = string.Empty;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);


                var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(hostName.ToLower())).FirstOrDefault();

                if (client != null)
                {
                    StoreGroup sGroup = _sqlDataAccess.GetStoreGroups().Where(x => x.StoreId == client.StoreId).FirstOrDefault();

                    if (sGroup != null)
                    {
                        Group group = _sqlDataAccess.GetGroups().Where(x => x.Id == sGroup.GroupId).FirstOrDefault();

                        if (group != null)
                        {
                            profile = group.ProfileName;
                        }
                        else
                        {
                            throw new Exception("Unable to find group with group Id:" + sGroup.GroupId.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("Unable to find store with store Id:" + hostName);
                    }
                }
                else
                {
                    throw new Exception("Unable to find client with Hostname:" + hostName);
                }
            }

            return profile;
        }

        /// <summary>
        /// Follows the same client, store group and group chain as GetProfileFromHostName, then the
        /// group's ProfileId to a Profile and that profile's VendorId to a vendor, returning the
        /// vendor name. Each missing step throws with a message naming the link just before it.
        /// </summary>
        public string GetVendorFromHostName(string hostName)
        {
            string vendor = string.Empty;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);


                var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(hostName.ToLower())).FirstOrDefault();

                if (client != null)
                {
                    StoreGroup sGroup = _sqlDataAccess.GetStoreGroups().Where(x => x.StoreId == client.StoreId).FirstOrDefault();

                    if (sGroup != null)
                    {
                        Group group = _sqlDataAccess.GetGroups().Where(x => x.Id == sGroup.GroupId).FirstOrDefault();

                        if (group != null)
                        {
                            Profile profile = _sqlDataAccess.GetProfiles().Where(x => x.Id == group.ProfileId).FirstOrDefault();

                            if (profile != null)
                            {
                                Melrania.ReleaseReporting.ReportingData.Data.Vendor vObject = _sqlDataAccess.GetVendors().Where(x => x.Id == profile.VendorId).FirstOrDefault();

                                if (vObject != null)
                                {
                                    vendor = vObject.Name;
                                }
                                else
                                {
                                    throw new Exception("Unable to find vendor with profile:" + profile.Name + ".");
                                }
                            }
                            else
                            {
                                throw new Exception("Unable to find profile with group Name:" + group.Name + ".");
                            }
                        }
                        else
                        {
                            throw new Exception("Unable to find group with group Id:" + sGroup.GroupId.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("Unable to find store with store Id:" + hostName);
                    }
                }
                else
                {
                    throw new Exception("Unable to find client with Hostname:" + hostName);
                }
            }

            return vendor;
        }

        /// <summary>
        /// Finds the first client flagged IsServer in the same store as the host, which may be the
        /// host itself. Its RealName is returned when not empty, else its Name: with host "till3"
        /// in store 7 and a server whose RealName is empty and Name is "srv7", the result is
        /// "srv7".
        /// </summary>
        public string GetServerNameFromHostName(string hostName)
        {
            string server = string.Empty;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);
                // Both lookups below reuse this one clients source from the current context.
                var clients = _sqlDataAccess.GetClients();

                var client = clients.Where(x => x.Name.ToLower().Equals(hostName.ToLower())).FirstOrDefault();
                if (client != null)
                {

                    client = clients.Where(x => x.StoreId == client.StoreId && x.IsServer == true).FirstOrDefault();

                    if (client != null)
                    {
                        if (!string.IsNullOrEmpty(client.RealName))
                        {
                            server = client.RealName;
                        }
                        else
                        {
                            server = client.Name;
                        }
                    }

                    else
                    {
                        throw new Exception("Unable to find server with Hostname:" + hostName);
                    }
                }
                else
                {
                    throw new Exception("Unable to find client with Hostname:" + hostName);
                }
            }

            return server;
        }

        /// <summary>
        /// Like GetServerNameFromHostName, but it picks the first server in the host's store whose
        /// version row matches the given version, ignoring case. Servers without a version row are
        /// skipped.
        /// </summary>
        public string GetServerNameFromHostNameWithVersion(string hostName, string version)
        {
            string server = string.Empty;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(hostName.ToLower())).FirstOrDefault();

                if (client != null)
                {
                    List<Melrania.ReleaseReporting.ReportingData.Data.Client> serverClients = _sqlDataAccess.GetClients().Where(x => x.StoreId == client.StoreId && x.IsServer == true).ToList<Melrania.ReleaseReporting.ReportingData.Data.Client>();

                    // All version rows are loaded once so each server is checked against the
                    // in-memory list instead of a new query per server.
                    IList<Melrania.ReleaseReporting.ReportingData.Data.Version> versions = _sqlDataAccess.GetVersions().ToList<Melrania.ReleaseReporting.ReportingData.Data.Version>();

                    foreach (Melrania.ReleaseReporting.ReportingData.Data.Client clientItem in serverClients)
                    {
                        // Only the first version row for a server is compared, so a server with
                        // several rows matches only through its first.
                        Melrania.ReleaseReporting.ReportingData.Data.Version vItem = versions.Where(x => x.ClientId == clientItem.Id).FirstOrDefault();

                        if (vItem != null && vItem.VersionNumber.ToLower().Equals(version.ToLower()))
                        {
                            if (!string.IsNullOrEmpty(clientItem.RealName))
                            {
                                server = clientItem.RealName;
                            }
                            else
                            {
                                server = clientItem.Name;
                            }
                            // The first matching server wins and later servers are not examined.
                            break;
                        }
                    }

                    // An empty result stands for no match, so this also throws if the matched
                    // server has both RealName and Name empty.
                    if (string.IsNullOrEmpty(server))
                    {
                        throw new Exception("Unable to find server with Hostname:" + hostName);
                    }
                }
                else
                {
                    throw new Exception("Unable to find client with Hostname:" + hostName);
                }
            }

            return server;
        }

        /// <summary>
        /// Returns the client whose Name matches, ignoring case, or null when none does; unlike the
        /// host-name lookups it does not throw for a missing client.
        /// </summary>
        public Melrania.ReleaseReporting.ReportingData.Data.Client GetClient(string name)
        {
            Melrania.ReleaseReporting.ReportingData.Data.Client client = null;

            using (ReleaseReportingEntities entity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entity);

                client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();
            }

            return client;
        }
    }
}
