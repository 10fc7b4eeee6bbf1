/*
 * Serves the reporting service's lookups and updates for categories, zip files, downloads,
 * temporary machines, disabled zip records, vendors and client installation status. Each public
 * method opens its own ReleaseReportingEntities on _connectionString and binds it to the shared
 * _sqlDataAccess with SetEntityContext. It then gathers results with ToList or FirstOrDefault
 * before the context is disposed, so callers receive materialized objects. Because _sqlDataAccess
 * is one field whose context is swapped per call, a method that calls another method here must
 * rebind its own context afterwards. SaveVersionAndComputerInstallationStatus is the main path:
 * from a setting-driven version list and the computer name, it decides whether to create a client,
 * queue download jobs and record installation status.
 */
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Data;
using System.IO;   
using System.Data.SqlClient;
using Melrania.ReleaseReporting.ReportingData;
using Category = Melrania.ReleaseReporting.ReportingData.Data.Category;
using DownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using TempMachine = Melrania.ReleaseReporting.ReportingData.Data.TempMachine;
using Setting = Melrania.ReleaseReporting.ReportingData.Data.Setting;


namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        public IList<ServerAddressCategory> GetServerAddressCategory(string category)
        {
            IList<ServerAddressCategory> serverAddressCategories;

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Matches CategoryName case-insensitively by lowering both sides. It returns an
                // empty list, not null, when nothing matches.
                serverAddressCategories = _sqlDataAccess.GetServerAddressCategory().Where(x => x.CategoryName.ToLower().Equals(category.ToLower())).ToList();
            }

            return serverAddressCategories;
        }

        public IList<ServerAddressCategory> GetServerAddressCategory(int id)
        {
            IList<ServerAddressCategory> serverAddressCategories;

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Same source as the name overload but filtered on CategoryId. The result is a
                // list, so several rows can share one id.
                serverAddressCategories = _sqlDataAccess.GetServerAddressCategory().Where(x => x.CategoryId == id).ToList();
            }

            return serverAddressCategories;
        }

        public IList<DownloadReleaseDetails> GetDownloadReleaseDetails(int zipId)
        {
            IList<DownloadReleaseDetails> downloadReleaseDetailsList = new List<DownloadReleaseDetails>();

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                downloadReleaseDetailsList = _sqlDataAccess.GetDownloadReleaseDetails().Where(x=>x.ZipFileId==zipId).ToList();
                // The zip filter runs first, then rows sharing a DownloadId are collapsed. A zip
                // linked to one download through several detail rows therefore yields that
                // download once.
                downloadReleaseDetailsList = downloadReleaseDetailsList.Distinct(d => d.DownloadId).ToList();
                
            }

            return downloadReleaseDetailsList;
        }

        public ZipFile GetZipFile(int categoryId, string name)
        {
            ZipFile zipFile = new ZipFile();

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Returns the first zip in the category whose name matches ignoring case, or null
                // when none does. The ZipFile created above is always replaced by this result.
                zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.CategoryId == categoryId && x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();
            }

            return zipFile;
        }

        public ZipFile GetZipFile(string name, string searchPath, int categoryId)
        {
            ZipFile zipFile = new ZipFile();

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Narrows the name lookup further by path, also compared ignoring case. The whole
                // path must be equal, so a parent folder of the stored path does not match.
                zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.CategoryId == categoryId && x.Name.ToLower().Equals(name.ToLower()) && x.Path.ToLower().Equals(searchPath.ToLower())).FirstOrDefault();
            }

            return zipFile;
        }

        public void SaveCategory(Category category)
        {
            // Each save uses its own context, so separate save calls here share no transaction.
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                _sqlDataAccess.SaveCategory(category);
            }
        }

        public void SaveServerAddressCategory(ServerAddressCategory serverAddressCategory)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                _sqlDataAccess.SaveServerAddressCategory(serverAddressCategory);
            }
        }

        public IList<DownloadRelease> GetDownloadReleaseOnDownloadIdWithZipId(int zipId)
        {
           IList<DownloadRelease> downloadReleaseDownloadId = new List<DownloadRelease>();

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Like GetDownloadReleaseDetails, but reads from GetDownloadReleaseDownloadMonitor
                // and returns DownloadRelease rows, again one per DownloadId for the given zip.
                downloadReleaseDownloadId = _sqlDataAccess.GetDownloadReleaseDownloadMonitor().Where(x => x.ZipFileId == zipId).ToList();
                downloadReleaseDownloadId = downloadReleaseDownloadId.Distinct(d => d.DownloadId).ToList();                
            }

            return downloadReleaseDownloadId;
        }

        public bool IsZipBelongsToADownload(int zipId)
        {
            bool isExists = false;
            IList<DownloadReleaseDetails> downloadReleaseDetails = new List<DownloadReleaseDetails>();

            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);                
                downloadReleaseDetails = _sqlDataAccess.GetDownloadReleaseDetailsOnlyDownloadAndZipId().Where(x => x.ZipFileId == zipId).ToList();
                downloadReleaseDetails = downloadReleaseDetails.Distinct(d => d.DownloadId).ToList();
                
                // Deduplication never changes whether the list is empty, so the result is true
                // exactly when at least one detail row references zipId.
                if (downloadReleaseDetails.Count != 0)
                {
                    isExists = true;
                }
                            
            }

            return isExists;
        }

        public Download GetDownload(int downloadId)
        {
            Download download;
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Null when no download has this id.
                download = _sqlDataAccess.GetDownloads().Where(x => x.Id == downloadId).FirstOrDefault();
            }
            return download;
        }

        public IList<TempMachine> GetTempMachines()
        {
            IList<TempMachine> tempMachines;
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);              
                tempMachines = _sqlDataAccess.GetTempMachines().ToList();
            }
            return tempMachines;
        }

        public IList<TempMachine> GetTempMachinesShort()
        {
            IList<TempMachine> tempMachines;
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                tempMachines = _sqlDataAccess.GetTempMachinesShort().ToList();
            }
            return tempMachines;
        }

        public void DeleteTempMachine(TempMachine tempMachine)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                _sqlDataAccess.DeleteTempMachine(tempMachine);
            }
        }

        public void UpdateComputerInstallationStatus(string clientName, bool isServer, string realComputerName)
        {
            // A null or empty name does nothing.
            if (!string.IsNullOrEmpty(clientName))
            {
                using (ReleaseReportingEntities releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                    Client client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                    // A known client, found by case-insensitive name, gets IsServer and RealName
                    // overwritten. An unknown name is recorded as a TempMachine stamped with local
                    // time instead, and the Client table is left untouched.
                    if (client != null)
                    {
                        client.IsServer = isServer;
                        client.RealName = realComputerName;
                        _sqlDataAccess.SaveClient(client);
                    }
                    else
                    {
                        TempMachine tempMachine = new TempMachine();
                        tempMachine.Name = clientName;
                        tempMachine.DateTime = DateTime.Now;
                        tempMachine.IsServer = isServer;
                        tempMachine.RealName = realComputerName;
                        _sqlDataAccess.SaveTempMachine(tempMachine);

                    }
                }
            }
        }

        public void SaveVersionAndComputerInstallationStatus(string clientName, string clientVersion, int versionType, bool isServer, string realClientName)
        {
            Utilities utilities = new Utilities();
            // Fallback list used when no DORTELORClientVersion setting exists. A stored setting
            // may hold several comma-separated entries.
            string dortelorClientVersion = "8.1.";
            Setting settingClientVersion = GetSettings().Where(x => x.Name.ToLower().Equals("DORTELORClientVersion".ToLower())).FirstOrDefault();
            if (settingClientVersion != null)
            {
                dortelorClientVersion = settingClientVersion.Value;
            }

            if (utilities.MatchDORTELORComputers(clientName) && !isServer && CheckVersionContains(dortelorClientVersion.Split(','), clientVersion))
            {
                // The lock makes the existing-client check and the creation one step across
                // threads. Two simultaneous reports for a new name therefore cannot both see no
                // client and both run SaveDORTELORClients.
                lock (sync)
                {
                    using (var releaseReportingEnity = new ReleaseReportingEntities(_connectionString))
                    {
                        _sqlDataAccess.SetEntityContext(releaseReportingEnity);
                        ReportingServiceSecondary reportingServiceSecondary = new ReportingServiceSecondary();
                        // A name not yet in Client is treated as a new computer. It is created,
                        // its version and status are stored, and download jobs are added with the
                        // value 0.
                        if (_sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault() == null)
                        {
                            SaveDORTELORClients(clientName);
                            SaveVersion(clientName, clientVersion, versionType);
                            // UpdateComputerInstallationStatus binds _sqlDataAccess to its own
                            // context and disposes it. That is why the job call below binds
                            // releaseReportingEnity again first.
                            UpdateComputerInstallationStatus(clientName, isServer, realClientName);
                            if (!string.IsNullOrEmpty(clientVersion))
                            {
                                // Only these two exact version strings trigger the download job
                                // call. Other versions that passed the substring check only get
                                // their version and status saved.
                                if (clientVersion.Equals("8.1.15.2") || clientVersion.Equals("8.1.17.1"))
                                {
                                    using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
                                    {
                                        _sqlDataAccess.SetEntityContext(releaseReportingEnity);
                                        reportingServiceSecondary.AddDownloadsToDORTELORClientComputers(_sqlDataAccess, clientName, 0, clientVersion);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(clientVersion))
                            {
                                if (clientVersion.Equals("8.1.15.2") || clientVersion.Equals("8.1.17.1"))
                                {
                                    using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
                                    {
                                        _sqlDataAccess.SetEntityContext(releaseReportingEnity);
                                        // Existing clients pass 1 where new clients pass 0 to the
                                        // same call.
                                        reportingServiceSecondary.AddDownloadsToDORTELORClientComputers(_sqlDataAccess, clientName, 1, clientVersion);
                                    }
                                }
                            }

                            // The stored version is read before SaveVersion below writes the new
                            // report, so the comparison is against the previous record.
                            Melrania.ReleaseReporting.ReportingData.Data.Version versionObject = GetVersionObject(clientName);
                            if (versionObject != null)
                            {
                                if (!string.IsNullOrEmpty(versionObject.VersionNumber))
                                {
                                    if (clientVersion.Equals(versionObject.VersionNumber))
                                    {
                                        // Dates are compared as yyyy-MM-dd text, so only the
                                        // calendar day counts. A record last modified on an
                                        // earlier day triggers AddCheckUnCheckJob at any hour; one
                                        // modified earlier today does not.
                                        string todayDate = DateTime.Now.ToString("yyyy-MM-dd");

                                        string lastModifiedDate = versionObject.LastModified.ToString("yyyy-MM-dd");
                                        if (!todayDate.Equals(lastModifiedDate))
                                        {
                                            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
                                            {
                                                _sqlDataAccess.SetEntityContext(releaseReportingEnity);
                                                reportingServiceSecondary.AddCheckUnCheckJob(_sqlDataAccess, clientName);
                                            }
                                        }
                                    }
                                }
                            }
                            // Version and status are saved on every report from an existing
                            // matching client, after any job was queued.
                            SaveVersion(clientName, clientVersion, versionType);
                            UpdateComputerInstallationStatus(clientName, isServer, realClientName);
                        }
                    }
                }
            }
            else
            {
                // Servers and non-matching names or versions only store version and status,
                // without the lock.
                SaveVersion(clientName, clientVersion, versionType);
                UpdateComputerInstallationStatus(clientName, isServer, realClientName);
            }
        }

        public void UpdateDORTELORClientsDownloadsJobsStatusUncheck(string clientName)
        {
            Utilities utilities = new Utilities();
            string[] dortelorClientVersions = null;
            // Unlike SaveVersionAndComputerInstallationStatus, there is no fallback list here.
            // Without the setting, dortelorClientVersions stays null and CheckVersionContains
            // returns false, so nothing is updated.
            Setting settingClientVersion = GetSettings().Where(x => x.Name.ToLower().Equals("DORTELORClientVersion".ToLower())).FirstOrDefault();
            if (settingClientVersion != null)
            {
                dortelorClientVersions = settingClientVersion.Value.Split(',');
            }

            if (utilities.MatchDORTELORComputers(clientName))
            {
                using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                    var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                    // Only an existing, non-server client proceeds. Its version is read back
                    // through GetVersion rather than passed in.
                    if (client != null && !client.IsServer)
                    {
                        string clientVersion = GetVersion(clientName);
                        bool versionContains = CheckVersionContains(dortelorClientVersions, clientVersion);
                        
                        // Both operands are plain bools, so the non-short-circuit & gives the same
                        // result as &&.
                        if (!string.IsNullOrEmpty(clientVersion) & versionContains)
                        {
                            using (var relRepEntity = new ReleaseReportingEntities(_connectionString))
                            {
                                // A fresh context is bound right before _sqlDataAccess is handed
                                // to ReportingServiceSecondary, which performs the status update
                                // through it.
                                _sqlDataAccess.SetEntityContext(relRepEntity);
                                ReportingServiceSecondary reportingServiceSecondary = new ReportingServiceSecondary();
                                reportingServiceSecondary.UpdateDORTELORClientsDownloadsJobsStatusUncheck(_sqlDataAccess, clientName, clientVersion);
                            }
                        }
                    }
                }
            }
        }

        public void UpdateDORTELORServerDownloadsJobsStatusUncheck(string clientName)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                // Server counterpart: it needs only an existing client flagged IsServer, with no
                // name-pattern or version check.
                if (client != null && client.IsServer)
                {
                    ReportingServiceSecondary reportingServiceSecondary = new ReportingServiceSecondary();
                    reportingServiceSecondary.UpdateDORTELORServerDownloadsJobsStatusUncheck(_sqlDataAccess, clientName);
                }
            }
        }

        /// <summary>
        /// Returns true when any entry is a substring of versionCheck. Entries are checked in array
        /// order, stopping at the first hit. A null array or empty versionCheck gives false. An
        /// empty entry, such as one left by a trailing comma in the setting, matches every
        /// non-empty version.
        /// </summary>
        private bool CheckVersionContains(string[] versions, string versionCheck)
        {
            bool versionContainsBit = false;

            if (versions == null || string.IsNullOrEmpty(versionCheck))
            {
                return versionContainsBit;
            }

            foreach (var version in versions)
            {
                if(versionCheck.Contains(version))
                {
                    versionContainsBit = true;
                    break;
                }
            }
            return versionContainsBit;
        }

        public IList<DisabledZipInfo> GetDisabledZipInfo()
        {
            IList<DisabledZipInfo> disabledZipInfo;
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Returns every disabled zip record, with no filtering applied here.
                disabledZipInfo = _sqlDataAccess.GetDisabledZipInfo().ToList();
            }
            return disabledZipInfo;
        }

        public void SaveDisabledZipInfo(DisabledZipInfo disabledZipInfo)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Persistence is done by SaveDisabledZipInfo on the data access. This method only
                // supplies a fresh context.
                _sqlDataAccess.SaveDisabledZipInfo(disabledZipInfo);
            }
        }

        public void DeleteDisabledZipInfo(DisabledZipInfo disabledZipInfo)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                _sqlDataAccess.DeleteDisabledZipInfo(disabledZipInfo);
            }
        }

        public IList<string> GetVendors(string machineName)
        {
            IList<string> list = new List<string>();
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // Collects the name of every vendor in the order GetVendors yields them. The list
                // is empty when there are none.
                foreach (var vendor in _sqlDataAccess.GetVendors().ToList())
                {
                    list.Add(vendor.Name);
                }
            }
            return list;
        }

        public void SetVendor(string machineName, string vendorName)
        {
            using (var releaseReportingEntity = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(releaseReportingEntity);
                // The vendor and client are both looked up by case-insensitive name. If either is
                // unknown, nothing is saved and no error is raised.
                Vendor vendorObject = _sqlDataAccess.GetVendors().Where(x => x.Name.ToLower().Equals(vendorName.ToLower())).FirstOrDefault();

                if (vendorObject != null)
                {
                    Client client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(machineName.ToLower())).FirstOrDefault();
                    if (client != null)
                    {
                        // Only VendorId changes on the client; SaveClient then writes it back.
                        client.VendorId = vendorObject.Id;
                        _sqlDataAccess.SaveClient(client);
                    }
                }
            }
        }

    }
}
