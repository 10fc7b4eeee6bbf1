/*
 * Registers client machines, stores and their reporting records in the release-reporting database,
 * and builds the vendor and profile category list used to file clients. Each public method opens
 * its own ReleaseReportingEntities context from _connectionString and binds it into the shared
 * _sqlDataAccess field with SetEntityContext. That call comes before any query, so every lookup
 * and save inside the using block runs against that one context. Names of clients, stores and temp
 * machines are matched ignoring case, and the first match wins. Client registration goes from
 * SaveClient or an overload into SaveClientInternal, which writes the client, a version row and
 * log entries, then hands the client to AddSettingAndDownloadsToComputers to copy download
 * settings chosen by a download code.
 */
using System;
using System.Linq;
using System.Configuration;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using System.Text;
using System.Collections.Generic;
using System.Data;
using DownloadSettingDetails = Melrania.ReleaseReporting.ReportingData.Model.DownloadSettingDetails;
using DownloadSetting = Melrania.ReleaseReporting.ReportingData.Model.DownloadSetting;
using StoreInformation = Melrania.ReleaseReporting.ReportingData.Model.StoreInformation;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Returns one entry per vendor category and one per profile category found under a parent
        /// named annonsfabriken. Entries follow vendor order, and each vendor's own categories come
        /// before its profiles' categories. The category list comes from GetCategories before the
        /// context is opened, while vendors and profiles are read through _sqlDataAccess inside it.
        /// </summary>
        public IList<VendorProfileCategory> GetVendorProfileCategories()
        {
            IList<VendorProfileCategory> vendorProfileCategories = new List<VendorProfileCategory>();
            VendorProfileCategory vendorProfileCategory = null;
            var dbCategories = GetCategories();

            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                // Profiles are read into memory once and filtered per vendor below, rather than
                // queried again for each vendor.
                var dbProfiles = _sqlDataAccess.GetProfiles().ToList();
                foreach (var vendorItem in _sqlDataAccess.GetVendors().ToList())
                {
                    // A vendor category must be named "Annonsfabriken / " plus the vendor name.
                    // Both sides are lowercased, and only this composed name is trimmed. Vendor
                    // "Acme" matches a category named "annonsfabriken / acme", but not one whose
                    // stored name has a trailing space.
                    var tempName = "Annonsfabriken / " + vendorItem.Name;
                    foreach (var categoryItem in dbCategories.Where(c => c.Name.ToLower().Equals(tempName.ToLower().Trim())).ToList())
                    {
                        // Only categories whose ParentName is annonsfabriken in any case count,
                        // and a null or empty ParentName is skipped before ToLower runs. Every
                        // matching category adds its own entry, so two categories with the same
                        // name give two entries with different CategoryIds.
                        if (!string.IsNullOrEmpty(categoryItem.ParentName) && categoryItem.ParentName.ToLower().Equals("annonsfabriken"))
                        {
                            vendorProfileCategory = new VendorProfileCategory();
                            vendorProfileCategory.CategoryId = categoryItem.Id;
                            vendorProfileCategory.Name = vendorItem.Name;
                            vendorProfileCategory.VendorId = vendorItem.Id;
                            // Vendor entries carry the plain vendor name, not the category name,
                            // and are flagged as vendor categories.
                            vendorProfileCategory.IsVendorCategory = true;
                            vendorProfileCategories.Add(vendorProfileCategory);
                        }
                    }

                    var profiles = dbProfiles.Where(p => p.VendorId == vendorItem.Id).ToList();
                    if (profiles.Count > 0)
                    {
                        foreach (var profileItem in profiles)
                        {
                            // Profile categories are named vendor, " / ", profile, for example
                            // "Acme / Spring". Unlike the vendor name above, this name is not
                            // trimmed.
                            tempName = vendorItem.Name + " / " + profileItem.Name;
                            foreach (var categoryItem in dbCategories.Where(c => c.Name.ToLower().Equals(tempName.ToLower())).ToList())
                            {
                                if (categoryItem.Name.ToLower().Equals(tempName.ToLower()))
                                {
                                    // The profile category's parent is found by ParentId and must
                                    // itself have ParentName annonsfabriken, which places a
                                    // profile category two levels below annonsfabriken. The
                                    // parent's own name is not checked, and a category whose
                                    // parent is missing is skipped.
                                    var matchedCategory = dbCategories.Where(c => c.Id == categoryItem.ParentId).FirstOrDefault();
                                    if (matchedCategory != null && !string.IsNullOrEmpty(matchedCategory.ParentName) && matchedCategory.ParentName.ToLower().Equals("annonsfabriken"))
                                    {
                                        vendorProfileCategory = new VendorProfileCategory();
                                        vendorProfileCategory.CategoryId = categoryItem.Id;
                                        // Profile entries keep the full category name, for example
                                        // "Acme / Spring", and IsVendorCategory false.
                                        vendorProfileCategory.Name = categoryItem.Name;
                                        vendorProfileCategory.VendorId = vendorItem.Id;
                                        vendorProfileCategory.IsVendorCategory = false;
                                        vendorProfileCategories.Add(vendorProfileCategory);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return vendorProfileCategories;
        }

        /// <summary>
        /// Stores the chosen category and its vendor flag on the client whose Name equals
        /// machineName ignoring case. If no client matches, nothing is written and no error is
        /// raised.
        /// </summary>
        public void SetVendorCategory(string machineName, int categoryId, bool isVendorCategory)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                var dbClient = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(machineName.ToLower())).FirstOrDefault();
                if (dbClient != null)
                {
                    dbClient.CategoryId = categoryId;
                    dbClient.IsVendorCategory = isVendorCategory;
                    _sqlDataAccess.SaveClient(dbClient);
                }
            }
        }

        /// <summary>
        /// Builds one InformationTable record from the given host, path, folder flag and timestamp
        /// and passes it to the data layer; no existing record is looked up first.
        /// </summary>
        public void SaveInformation(string hostName, string path, bool isFolder, DateTime modifiedDateTime)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                var information = new InformationTable();
                information.HostName = hostName;
                information.IsFolder = isFolder;
                information.Path = path;
                information.ModifiedDateTime = modifiedDateTime;

                _sqlDataAccess.SaveInformation(information);
            }
        }

        /// <summary>
        /// Records a StoreInformation entry with the given fields copied as they are, and fills
        /// StoreName from the client whose Name matches machineId ignoring case.
        /// </summary>
        public void SaveStoreInformation(string machineId, string importFilePath, DateTime dateTime,
         string htId, string comPort, string papers, string status)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(machineId.ToLower())).FirstOrDefault();

                var information = new StoreInformation();
                information.MachineId = machineId;
                information.ImportFilePath = importFilePath;
                information.DateStamp = dateTime;
                information.HtId = htId;
                information.Comport = comPort;
                information.Papers = papers;
                information.Status = status;

                // An unknown machine is still recorded, with StoreName set to an empty string
                // rather than left null.
                if (client != null)
                {
                    information.StoreName = client.StoreName;
                }
                else
                {
                    information.StoreName = "";
                }
                _sqlDataAccess.SaveStoreInformation(information);
            }
        }

        /// <summary>
        /// Returns false only when the machine-level environment variable SERVICEMODE equals
        /// maintenance in any case. A missing, empty or other value reports the service as up. The
        /// variable is read on each call rather than cached here.
        /// </summary>
        public bool IsServiceIsUp()
        {
            bool servicemode = true;
            var serviceStatus = System.Environment.GetEnvironmentVariable("SERVICEMODE", EnvironmentVariableTarget.Machine);
            if (!string.IsNullOrEmpty(serviceStatus) && serviceStatus.ToLower().Equals("maintenance"))
            {
                servicemode = false;
            }
            return servicemode;
        }

        /// <summary>
        /// Links a client to a store whose id comes from Utilities.GetDORTELORComputersStoreId, and
        /// a null or empty id ends the method before a context is opened. Unlike
        /// SaveClientInternal, the store is matched on its StoreId column rather than Name. A new
        /// client gets IsServer false and no TeamViewer id, version row or log entry.
        /// </summary>
        private void SaveDORTELORClients(string clientName)
        {
            Utilities utilities = new Utilities();
            string storeId = utilities.GetDORTELORComputersStoreId(clientName);
            if (!string.IsNullOrEmpty(storeId))
            {
                using (var entities = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(entities);

                    var dbStore = this._sqlDataAccess.GetStores().Where(x => x.StoreId.ToLower().Equals(storeId.ToLower())).FirstOrDefault();
                    if (dbStore != null)
                    {
                        var client = this._sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                        // An existing client is left as it is, so a repeat call for the same name
                        // changes nothing.
                        if (client == null)
                        {
                            client = new Client();
                            client.IsServer = false;
                            client.Name = clientName;
                            client.StoreId = dbStore.Id;
                            client.CreatedByUserId = 10;
                            client.CreatedOn = System.DateTime.Now;
                            this._sqlDataAccess.SaveClient(client);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a client with no demo flag or download code. It passes an empty real name, so
        /// RealName stays unset on a newly created client.
        /// </summary>
        public void SaveClient(string clientName, string teamViewerID, string storeName, string version)
        {
            SaveClientInternal(clientName, teamViewerID, storeName, version, "");
        }

        public void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName)
        {
            // Same as SaveClient, but records realClientName and treats the client as not a demo.
            SaveClientInternal(clientName, teamViewerID, storeName, version, realClientName, false);
        }

        public void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName, bool isDemo)
        {
            SaveClientInternal(clientName, teamViewerID, storeName, version, realClientName, isDemo);
        }

        /// <summary>
        /// Passes an explicit download code and sets isDemo to false, so the demo-code fallback in
        /// SaveClientInternal never applies through this overload.
        /// </summary>
        public void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName, string downloadCode)
        {
            SaveClientInternal(clientName, teamViewerID, storeName, version, realClientName, false, downloadCode);
        }

        /// <summary>
        /// Registers a client under the store whose Name matches storeName ignoring case; with no
        /// such store, nothing is written. A client that already exists keeps its stored fields.
        /// The version row, log entries, temp-machine cleanup and settings copy still run on every
        /// call for it.
        /// </summary>
        public void SaveClientInternal(string clientName, string teamViewerID, string storeName, string version, string realClientName, bool isDemo = false, string downloadCode = "")
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                var dbStore = _sqlDataAccess.GetStores()
                      .Where(x => x.Name.ToLower().Equals(storeName.ToLower())).FirstOrDefault();
                if (dbStore != null)
                {
                    var dbClient = _sqlDataAccess.GetClients()
                        .Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                    if (dbClient == null)
                    {
                        dbClient = new Client();
                        // Clients created here are marked as servers, while SaveDORTELORClients
                        // creates them with IsServer false.
                        dbClient.IsServer = true;
                        dbClient.Name = clientName;
                        dbClient.StoreId = dbStore.Id;
                        dbClient.TeamViewerID = teamViewerID;
                        dbClient.CreatedByUserId = 10;
                        dbClient.CreatedOn = System.DateTime.Now;

                        if (!string.IsNullOrEmpty(realClientName))
                        {
                            dbClient.RealName = realClientName;
                        }
                        // The version row and the settings copy below both use dbClient.Id, so the
                        // client is saved before either of them.
                        _sqlDataAccess.SaveClient(dbClient);
                    }

                    // A new version row is added on each call with the reported version string and
                    // the current local time, linked to the client.
                    var dbVersion = new ReportingData.Data.Version();
                    dbVersion.VersionNumber = version;
                    dbVersion.LastModified = System.DateTime.Now;
                    dbVersion.VersionTypeId = 2;
                    dbVersion.ClientId = dbClient.Id;
                    _sqlDataAccess.SaveVersion(dbVersion);

                    // Demo registrations skip this first log entry, for example "Client:PC1 is
                    // added with Version:2.1,Store:North and TeamViewerId:123.". The fuller entry
                    // after the settings copy is written in every case, so a non-demo call logs
                    // twice.
                    if (!isDemo)
                    {
                        SaveLoggInternal("Client:" + clientName + " is added with Version:" + version + ",Store:" + dbStore.Name + " and TeamViewerId:" + teamViewerID + ".", "SaveClientInternal", DateTime.Now, 1, clientName, entities);
                    }

                    // Temp machine entries are removed once the client is registered. The one
                    // named like clientName goes first, then the one named like realClientName,
                    // each matched ignoring case and with only the first match deleted.
                    var tempMachine = _sqlDataAccess.GetTempMachinesShort().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                    if (tempMachine != null)
                    {
                        _sqlDataAccess.DeleteTempMachine(tempMachine);
                    }


                    tempMachine = _sqlDataAccess.GetTempMachinesShort().Where(x => x.Name.ToLower().Equals(realClientName.ToLower())).FirstOrDefault();
                    if (tempMachine != null)
                    {
                        _sqlDataAccess.DeleteTempMachine(tempMachine);
                    }

                    // If demo has been selected and downloadcode is empty, set the demo code
                    if (string.IsNullOrEmpty(downloadCode) && isDemo)
                    {
                        // Only a demo call without its own download code gets this fixed code; a
                        // demo call that supplies a code keeps it.
                        downloadCode = "@Demo4";
                    }

                    string message = string.Empty;
                    // The settings list comes back as the return value, and any result of adding
                    // downloads comes back through message. The final log entry appends both, in
                    // that order.
                    string logMessage = this.AddSettingAndDownloadsToComputers(dbClient, downloadCode, out message);
                    SaveLoggInternal("Client:" + clientName + " is added with Version:" + version + ",Store:" + dbStore.Name + " and TeamViewerId:" + teamViewerID + "." + logMessage + message, "SaveClientInternal", DateTime.Now, 1, clientName, entities);
                }
            }
        }

        /// <summary>
        /// Copies download settings to the client by resolving downloadCode against groups first,
        /// then profiles, then vendors, each compared ignoring case; the first kind that matches
        /// decides what is copied. Each setting becomes a DownloadSettingDetails entry for the
        /// client, with the setting's default Value and IsUpdated false. The returned text lists
        /// every copied setting.
        /// </summary>
        private string AddSettingAndDownloadsToComputers(Client client, string downloadCode, out string message)
        {
            StringBuilder logMessageBuilder = new StringBuilder();
            int countSettings = 0;
            int groupId = 0;
            int groupTypeId = 0;
            message = string.Empty;
            var dbGroup = this._sqlDataAccess.GetGroups().Where(x=>x.DownloadCode.ToLower().Equals(downloadCode.ToLower())).FirstOrDefault();
            var dbProfile = this._sqlDataAccess.GetProfiles().Where(x => x.DownloadCode.ToLower().Equals(downloadCode.ToLower())).FirstOrDefault();
            IList<DownloadSetting> downloadSettings = new List<DownloadSetting>();
            // A group match copies three sets in order: the group's settings, then the settings of
            // the group's profile, then those of that profile's vendor. The "Settings added are:"
            // header is written once, so the three lists run on in one string.
            if (dbGroup != null)
            {
                groupId = dbGroup.Id;
                groupTypeId = dbGroup.DownloadGroupId; 
                downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.GroupId == groupId).ToList();
                logMessageBuilder.Append("Settings added are:");
                foreach (var downloadSetting in downloadSettings)
                {
                    var downloadSettingDetails = new DownloadSettingDetails();
                    downloadSettingDetails.ClientId = client.Id;
                    downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                    downloadSettingDetails.SettingValue = downloadSetting.Value;
                    downloadSettingDetails.IsUpdated = false;
                    this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                    countSettings = countSettings + 1;
                    // Entries are separated by commas, and the last entry of each set ends with a
                    // period. With three settings the suffixes are ",", "," and ".".
                    if (downloadSettings.Count != countSettings)
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                    }
                    else
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");
                    }
                }

                // The counter is reset so that the period lands on the last setting of this second
                // set.
                countSettings = 0;
                downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.ProfileId == dbGroup.ProfileId).ToList();
                foreach (var downloadSetting in downloadSettings)
                {
                    var downloadSettingDetails = new DownloadSettingDetails();
                    downloadSettingDetails.ClientId = client.Id;
                    downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                    downloadSettingDetails.SettingValue = downloadSetting.Value;
                    downloadSettingDetails.IsUpdated = false;
                    this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                    countSettings = countSettings + 1;
                    if (downloadSettings.Count != countSettings)
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                    }
                    else
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");
                    }
                }


                // dbProfile is replaced by the group's own profile, overwriting whatever the
                // download code matched among profiles. Vendor settings are copied only if that
                // profile exists.
                dbProfile = this._sqlDataAccess.GetProfiles().Where(x => x.Id == dbGroup.ProfileId).FirstOrDefault();
                if (dbProfile != null)
                {
                    countSettings = 0;
                    downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.VendorId == dbProfile.VendorId).ToList();
                    foreach (var downloadSetting in downloadSettings)
                    {
                        var downloadSettingDetails = new DownloadSettingDetails();
                        downloadSettingDetails.ClientId = client.Id;
                        downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                        downloadSettingDetails.SettingValue = downloadSetting.Value;
                        downloadSettingDetails.IsUpdated = false;
                        this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                        countSettings = countSettings + 1;
                        if (downloadSettings.Count != countSettings)
                        {
                            logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                        }
                        else
                        {
                            logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");
                        }
                    }
                }
            }
            else if (dbProfile != null)
            {
                // Reached only when no group matches the code. A profile match copies the
                // profile's own settings, then those of its vendor, and groupTypeId comes from the
                // profile's DownloadGroupId.
                groupId = dbProfile.Id;
                groupTypeId = dbProfile.DownloadGroupId; 
                downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.ProfileId == groupId).ToList();
                logMessageBuilder.Append("Settings added are:");
                foreach (var downloadSetting in downloadSettings)
                {
                    var downloadSettingDetails = new DownloadSettingDetails();
                    downloadSettingDetails.ClientId = client.Id;
                    downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                    downloadSettingDetails.SettingValue = downloadSetting.Value;
                    downloadSettingDetails.IsUpdated = false;
                    this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                    countSettings = countSettings + 1;
                    if (downloadSettings.Count != countSettings)
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                    }
                    else
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");
                    }
                }

                countSettings = 0;
                downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.VendorId == dbProfile.VendorId).ToList();
                foreach (var downloadSetting in downloadSettings)
                {
                    var downloadSettingDetails = new DownloadSettingDetails();
                    downloadSettingDetails.ClientId = client.Id;
                    downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                    downloadSettingDetails.SettingValue = downloadSetting.Value;
                    downloadSettingDetails.IsUpdated = false;
                    this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                    countSettings = countSettings + 1;
                    if (downloadSettings.Count != countSettings)
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                    }
                    else
                    {
                        logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");
                    }
                }
            }
            else
            {
                // check if the code is for vendors
                var dbVendor = this._sqlDataAccess.GetVendors().Where(x => x.DownloadCode.ToLower().Equals(downloadCode.ToLower())).FirstOrDefault();
                // A vendor match copies only that vendor's settings. If nothing matches at all, no
                // settings are copied, the returned text stays empty and groupTypeId stays 0.
                if (dbVendor != null)
                {
                    groupId = dbVendor.Id;
                    groupTypeId = dbVendor.DownloadGroupId;
                    downloadSettings = this._sqlDataAccess.GetDownloadSetting().Where(x => x.VendorId == groupId).ToList();
                    logMessageBuilder.Append("Settings added are:");
                    foreach (var downloadSetting in downloadSettings)
                    {
                        var downloadSettingDetails = new DownloadSettingDetails();
                        downloadSettingDetails.ClientId = client.Id;
                        downloadSettingDetails.DownloadSettingId = downloadSetting.Id;
                        downloadSettingDetails.SettingValue = downloadSetting.Value;
                        downloadSettingDetails.IsUpdated = false;
                        this._sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
                        countSettings = countSettings + 1;
                        if (downloadSettings.Count != countSettings)
                        {
                            logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ",");
                        }
                        else
                        {
                            logMessageBuilder.Append("Setting Name:" + downloadSetting.Name + " is added with value:" + downloadSetting.Value + ".");                         
                        }
                    }
                }
            }

            // Add downloads to computer
            if (groupTypeId != 0)
            {
                // Downloads are added only when a match supplied a non-zero DownloadGroupId. The
                // secondary service receives the same _sqlDataAccess, which is still bound to the
                // caller's open context, and its result becomes message.
                var reportingService = new ReportingServiceSecondary();
                message = reportingService.AddDownloadsToComputers(this._sqlDataAccess, client.Name, groupTypeId);
            }

            return logMessageBuilder.ToString();
        }

        /// <summary>
        /// Creates or updates a store keyed by its name, matched ignoring case. A null or empty
        /// name does nothing beyond opening and closing the context.
        /// </summary>
        public void SaveStore(string storeName, string storeContactPerson, string storeContactInfo)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                if (!string.IsNullOrEmpty(storeName))
                {
                    var dbStore = this._sqlDataAccess.GetStores()
                        .Where(x => x.Name.ToLower().Equals(storeName.ToLower())).FirstOrDefault();
                    if (dbStore == null)
                    {
                        // A new store also uses its name as StoreId and starts active for
                        // download.
                        var store = new Store();
                        store.CreatedByUserId = 10;
                        store.CreatedOn = System.DateTime.Now;
                        store.ContactPerson = storeContactPerson;
                        store.ContactNumber = storeContactInfo;
                        store.Name = storeName;
                        store.StoreId = storeName;
                        store.IsActiveForDownload =  true;
                        this._sqlDataAccess.SaveStore(store);
                    }
                    else
                    {
                        // For an existing store, only the contact person and contact number are
                        // overwritten; name, StoreId and the download flag keep their stored
                        // values.
                        dbStore.ContactPerson = storeContactPerson;
                        dbStore.ContactNumber = storeContactInfo;
                        this._sqlDataAccess.SaveStore(dbStore);
                    }
                }
            }
        }
    }
}
