/*
 * Creates and updates stores, saves download settings and answers lookups for zip hashes,
 * TeamViewer IDs, MSI versions and download codes. Every method that reaches the database first
 * opens its own ReleaseReportingEntities on _connectionString and binds it with
 * _sqlDataAccess.SetEntityContext before any query or save. The shared _sqlDataAccess therefore
 * works against whichever context was bound last. Name and code lookups here compare lowercased
 * strings, so matching ignores case. Several lookups fall back to the "RolloutMsiVersion" setting
 * when nothing more specific carries a value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using Setting = Melrania.ReleaseReporting.ReportingData.Data.Setting;
using DownloadSettingDetails = Melrania.ReleaseReporting.ReportingData.Model.DownloadSettingDetails;
using DownloadSetting = Melrania.ReleaseReporting.ReportingData.Model.DownloadSetting;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Creates a store or updates its contacts, keyed on storeName; a null or empty name does
        /// nothing. A new store gets StoreId equal to its name, CreatedByUserId 10 and download
        /// enabled. A demo store is also linked to the demo group. An existing store only gets its
        /// contact fields overwritten, whatever isDemoStore says, and its groups stay as they are.
        /// </summary>
        public void SaveStore(string storeName, string storeContactPerson, string storeContactInfo, bool isDemoStore)
        {
            // Default group for demo stores, used when no "DemoGroupName" setting exists.
            string demoGroupName = "Demo";
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                if (!string.IsNullOrEmpty(storeName))
                {
                    // Lowercasing both sides makes "Shop1" and "shop1" the same store, so no
                    // second row is created for a case variant.
                    var store = _sqlDataAccess.GetStores().Where(x => x.Name.ToLower().Equals(storeName.ToLower())).FirstOrDefault();

                    if (store == null)
                    {
                        Store newStore = new Store();
                        newStore.CreatedByUserId = 10;
                        newStore.CreatedOn = DateTime.Now;
                        newStore.ContactPerson = storeContactPerson;
                        newStore.ContactNumber = storeContactInfo;
                        newStore.Name = storeName;
                        newStore.StoreId = storeName;
                        newStore.IsActiveForDownload = true;
                        _sqlDataAccess.SaveStore(newStore);
                        // For a non-demo store this is the only log entry written. A demo store is
                        // logged only at the group link below, so a demo store whose group is not
                        // found leaves no log entry.
                        if (!isDemoStore)
                        {
                            SaveLoggInternal("Store:" + storeName + " is added with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo, "SaveStore", DateTime.Now, 1, "", entities);
                        }

                        if (isDemoStore)
                        {
                            // The setting's Name is compared ignoring case, and its Value replaces
                            // the "Demo" default only when the setting row exists.
                            Setting demoGroupNameSetting = _sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("DemoGroupName".ToLower())).FirstOrDefault();
                            if (demoGroupNameSetting != null)
                            {
                                demoGroupName = demoGroupNameSetting.Value;
                            }
                            var group = _sqlDataAccess.GetGroups().Where(x => x.Name.ToLower().Equals(demoGroupName.ToLower())).FirstOrDefault();

                            if (group != null)
                            {
                                StoreGroup storeGroup = new StoreGroup();
                                // Reads the Id that newStore holds after SaveStore, so the store
                                // must be saved before this link is built.
                                storeGroup.StoreId = newStore.Id;
                                storeGroup.GroupId = group.Id;
                                _sqlDataAccess.SaveStoreGroup(storeGroup);
                                SaveLoggInternal("Store:" + storeName + " is added with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo + " with a Group:" + group.Name, "SaveStore", DateTime.Now, 1, "", entities);
                            }
                        }
                    }
                    else
                    {
                        store.ContactPerson = storeContactPerson;
                        store.ContactNumber = storeContactInfo;
                        _sqlDataAccess.SaveStore(store);
                        SaveLoggInternal("Store:" + storeName + " is saved with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo, "SaveStore", DateTime.Now, 1, "", entities);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the demo overload, but the group for a new store comes from downloadCode
        /// instead of a demo flag. An existing store again only has its contact fields updated, and
        /// downloadCode is ignored for it. A null or empty storeName does nothing.
        /// </summary>
        public void SaveStore(string storeName, string storeContactPerson, string storeContactInfo, string downloadCode)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                if (!string.IsNullOrEmpty(storeName))
                {
                    var store = _sqlDataAccess.GetStores().Where(x => x.Name.ToLower().Equals(storeName.ToLower())).FirstOrDefault();

                    if (store == null)
                    {
                        Store newStore = new Store();
                        newStore.CreatedByUserId = 10;
                        newStore.CreatedOn = DateTime.Now;
                        newStore.ContactPerson = storeContactPerson;
                        newStore.ContactNumber = storeContactInfo;
                        newStore.Name = storeName;
                        newStore.StoreId = storeName;
                        newStore.IsActiveForDownload = true;
                        _sqlDataAccess.SaveStore(newStore);

                        // The plain "added" entry is skipped when downloadCode is empty or equals
                        // "@Demo4" in any letter case. A new store can still get the "with a
                        // Group" entry below.
                        if (!string.IsNullOrEmpty(downloadCode) && !downloadCode.ToLower().Equals("@Demo4".ToLower()))
                        {
                            SaveLoggInternal("Store:" + storeName + " is added with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo, "SaveStore", DateTime.Now, 1, "", entities);
                        }
                        if (!string.IsNullOrEmpty(downloadCode))
                        {
                            // Stays empty unless one of the two chains below finds a group for the
                            // code.
                            string groupName = "";
                            // First chain: a profile whose DownloadCode matches, then the first
                            // group whose ProfileId is that profile's Id.
                            var profile = _sqlDataAccess.GetProfiles().Where(x => x.DownloadCode.ToLower().Equals(downloadCode.ToLower())).FirstOrDefault();

                            if (profile != null)
                            {
                                var profileGroup = _sqlDataAccess.GetGroups().Where(x => x.ProfileId == profile.Id).FirstOrDefault();
                                if (profileGroup != null)
                                {
                                    groupName = profileGroup.Name;
                                }
                            }
                            else
                            {
                                // Second chain, tried only when no profile matched: a vendor with
                                // this code, then the vendor's first profile, then that profile's
                                // first group. For example, code "V1" on vendor 5 leads to the
                                // first profile with VendorId 5 and then to its group's name.
                                var vendor = _sqlDataAccess.GetVendors().Where(x => x.DownloadCode.ToLower().Equals(downloadCode.ToLower())).FirstOrDefault();
                                if (vendor != null)
                                {
                                    profile = _sqlDataAccess.GetProfiles().Where(x => x.VendorId == vendor.Id).FirstOrDefault();
                                    if (profile != null)
                                    {
                                        var vendorGroup = _sqlDataAccess.GetGroups().Where(x => x.ProfileId == profile.Id).FirstOrDefault();
                                        if (vendorGroup != null)
                                        {
                                            groupName = vendorGroup.Name;
                                        }
                                    }
                                }
                            }
                            // The group is looked up again by the name found above, ignoring case,
                            // and the link is saved only if a group is returned.
                            var group = _sqlDataAccess.GetGroups().Where(x => x.Name.ToLower().Equals(groupName.ToLower())).FirstOrDefault();

                            if (group != null)
                            {
                                StoreGroup storeGroup = new StoreGroup();
                                storeGroup.StoreId = newStore.Id;
                                storeGroup.GroupId = group.Id;
                                _sqlDataAccess.SaveStoreGroup(storeGroup);
                                SaveLoggInternal("Store:" + storeName + " is added with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo + " with a Group:" + group.Name, "SaveStore", DateTime.Now, 1, "", entities);
                            }
                        }
                    }
                    else
                    {
                        store.ContactPerson = storeContactPerson;
                        store.ContactNumber = storeContactInfo;
                        _sqlDataAccess.SaveStore(store);
                        SaveLoggInternal("Store:" + storeName + " is saved with StoreContactPerson:" + storeContactPerson + ",StoreContactInfo" + storeContactInfo, "SaveStore", DateTime.Now, 1, "", entities);
                    }
                }
            }

        }
        /// <summary>
        /// Binds a fresh context and hands the store to the data layer as it is, with no lookup or
        /// validation here.
        /// </summary>
        public void SaveWebShopAutoLoginStore(Store store)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                _sqlDataAccess.SaveWebShopAutoLoginStore(store);
            }
        }

        /// <summary>
        /// Same pass-through pattern as SaveWebShopAutoLoginStore, but it delegates to
        /// SaveLanmetroStore.
        /// </summary>
        public void SaveLanmetroStore(Store store)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                _sqlDataAccess.SaveLanmetroStore(store);
            }
        }

        /// <summary>
        /// Returns the Lanmetro store whose StoreId equals the number left-padded with zeros to
        /// four characters, or null if there is none. The entity is returned after its context has
        /// been disposed.
        /// </summary>
        public Store GetStoresLanmetro(int storeId)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                // ToList loads every Lanmetro store, so the StoreId filter below runs in memory
                // over the whole list.
                var stores = _sqlDataAccess.GetStoresLanmetro().ToList();
                // PadLeft only lengthens the string: 7 becomes "0007", while 12345 stays "12345"
                // and cannot match a four-character StoreId.
                var storeIdString = storeId.ToString().PadLeft(4, '0');
                return stores.Where(x => x.StoreId == storeIdString).FirstOrDefault();
            }
        }

        /// <summary>
        /// Before saving, each server client of the setting's store is given a detail row if it
        /// lacks one. A StoreId of 0 skips this and saves the setting as passed. Only server
        /// clients (IsServer true) are considered. For example, with servers 3 and 4 and an
        /// existing detail only for client 3 under this setting's Id, one new detail with ClientId
        /// 4 is appended.
        /// </summary>
        public void SaveDownloadSetting(DownloadSetting downloadSetting)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                DownloadSettingDetails dsd = null;
                if (downloadSetting.StoreId != 0)
                {
                    IList<Client> listClient = _sqlDataAccess.GetClients().Where(x => x.StoreId == downloadSetting.StoreId && x.IsServer == true).ToList();
                    if (listClient != null)
                    {
                        foreach (var client in listClient)
                        {
                            // A detail counts as present only if both ClientId and
                            // DownloadSettingId match, so details that carry a different
                            // DownloadSettingId do not stop a new one from being added.
                            var listDownload = downloadSetting.ListDownloadSettingDetails.Where(x => x.ClientId == client.Id && x.DownloadSettingId == downloadSetting.Id).FirstOrDefault();
                            if (listDownload == null)
                            {
                                // The new detail has only ClientId set; its other fields keep
                                // their defaults when SaveDownloadSetting receives it.
                                dsd = new DownloadSettingDetails();
                                dsd.ClientId = client.Id;
                                downloadSetting.ListDownloadSettingDetails.Add(dsd);
                            }
                        }
                    }
                }
                _sqlDataAccess.SaveDownloadSetting(downloadSetting);
            }

        }

        /// <summary>
        /// Returns the HashCode of the first zip file whose Name and Description both match,
        /// ignoring case, or an empty string when none matches. The query result replaces the
        /// ZipFile created on the first line.
        /// </summary>
        public string GetZipHashCode(string clientName, string zipName, string zipDescription)
        {
            ZipFile zipFile = new ZipFile();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Name.ToLower().Equals(zipName.ToLower()) && x.Description.ToLower().Equals(zipDescription.ToLower())).FirstOrDefault();
            }
            if (zipFile != null)
            {
                return zipFile.HashCode;
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty or null teamViewerID makes this a no-op. Otherwise a client found by name,
        /// ignoring case, gets its TeamViewerID updated and saved. An unknown name is passed to
        /// SaveTempMachine with the current time, an empty string and 0 instead.
        /// </summary>
        public void SaveTeamViewerId(string clientName, string teamViewerID)
        {
            if (!string.IsNullOrEmpty(teamViewerID))
            {
                using (var entities = new ReleaseReportingEntities(_connectionString))
                {
                    _sqlDataAccess.SetEntityContext(entities);
                    var client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                    if (client != null)
                    {
                        client.TeamViewerID = teamViewerID;
                        _sqlDataAccess.SaveClient(client);
                    }
                    else
                    {
                        SaveTempMachine(clientName, DateTime.Now, "", 0, teamViewerID);
                    }
                }
            }
        }

        /// <summary>
        /// Global MSI version from the "RolloutMsiVersion" setting, or an empty string when that
        /// setting does not exist.
        /// </summary>
        public string GetRolloutMsiVersion()
        {
            string rolloutMsiVersion = string.Empty;
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                var msiVersionSetting = _sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("RolloutMsiVersion".ToLower())).FirstOrDefault();
                if (msiVersionSetting != null)
                {
                    rolloutMsiVersion = msiVersionSetting.Value;
                }
            }
            return rolloutMsiVersion;
        }

        /// <summary>
        /// Resolves the MSI version for a download code with this precedence: a matching group,
        /// then a matching profile, then a matching vendor. Whichever of these is chosen falls back
        /// to the global "RolloutMsiVersion" setting when its own MsiVersion is empty, and the
        /// result is an empty string if that setting is missing too.
        /// </summary>
        public string GetRolloutCustomerMsiVersion(string customerNumber)
        {
            string rolloutMsiVersion = string.Empty;
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                // The profile is queried before the group but is used only when no group matches.
                var profile = _sqlDataAccess.GetProfiles().Where(x => x.DownloadCode.ToLower().Equals(customerNumber.ToLower())).FirstOrDefault();
                var group = _sqlDataAccess.GetGroups().Where(x => x.DownloadCode.ToLower().Equals(customerNumber.ToLower())).FirstOrDefault();
                // A matching group wins even if its MsiVersion is empty. In that case the global
                // setting is used and a profile with the same code is never consulted.
                if (group != null)
                {
                    if (!string.IsNullOrEmpty(group.MsiVersion))
                    {
                        rolloutMsiVersion = group.MsiVersion;
                        return rolloutMsiVersion;
                    }
                    else
                    {
                        var msiVersionSetting = _sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("RolloutMsiVersion".ToLower())).FirstOrDefault();
                        if (msiVersionSetting != null)
                        {
                            rolloutMsiVersion = msiVersionSetting.Value;
                            return rolloutMsiVersion;
                        }
                    }
                }
                else if (profile != null)
                {
                    if (!string.IsNullOrEmpty(profile.MsiVersion))
                    {
                        rolloutMsiVersion = profile.MsiVersion;
                        return rolloutMsiVersion;
                    }
                    else
                    {
                        var msiVersionSetting = _sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("RolloutMsiVersion".ToLower())).FirstOrDefault();
                        if (msiVersionSetting != null)
                        {
                            rolloutMsiVersion = msiVersionSetting.Value;
                            return rolloutMsiVersion;
                        }
                    }
                }
                else
                {
                    // Reached only when neither a group nor a profile matches. A vendor that is
                    // missing, or that has an empty MsiVersion, both lead to the global setting.
                    var vendor = _sqlDataAccess.GetVendors().Where(x => x.DownloadCode.ToLower().Equals(customerNumber.ToLower())).FirstOrDefault();
                    if (vendor != null && !string.IsNullOrEmpty(vendor.MsiVersion))
                    {
                        rolloutMsiVersion = vendor.MsiVersion;
                        return rolloutMsiVersion;
                    }
                    else
                    {
                        var msiVersionSetting = _sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("RolloutMsiVersion".ToLower())).FirstOrDefault();
                        if (msiVersionSetting != null)
                        {
                            rolloutMsiVersion = msiVersionSetting.Value;
                        }
                    }
                }

            }
            return rolloutMsiVersion;
        }

        /// <summary>
        /// Joins every non-empty DownloadCode of vendors, then profiles, then groups into one
        /// string separated by semicolons. There is no trailing separator, and duplicate codes are
        /// kept. For example, vendors "A" and "B", no profiles and group "G" give "A;B;G". With no
        /// codes at all the result is an empty string.
        /// </summary>
        public string GetCustomerCodes()
        {
            StringBuilder customerCode = new StringBuilder();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                int count = 0;
                var vendors = _sqlDataAccess.GetVendors().Where(x => !string.IsNullOrEmpty(x.DownloadCode)).ToList();
                foreach (var vend in vendors)
                {
                    customerCode.Append(vend.DownloadCode);
                    count++;
                    // Adds a separator after every vendor code except the last. count is reset
                    // before each section so the same check works for profiles and groups.
                    if (count != vendors.Count)
                    {
                        customerCode.Append(";");
                    }
                }
                count = 0;
                var profiles = _sqlDataAccess.GetProfiles().Where(x => !string.IsNullOrEmpty(x.DownloadCode)).ToList();
                // Adds one separator between sections, but only when text already exists and this
                // section has codes, so an empty section adds neither a code nor a separator.
                if (profiles.Count > 0 && customerCode.Length > 0)
                {
                    customerCode.Append(";");
                }
                foreach (var prof in profiles)
                {
                    customerCode.Append(prof.DownloadCode);
                    count++;
                    if (count != profiles.Count)
                    {
                        customerCode.Append(";");
                    }
                }
                count = 0;
                var groups = _sqlDataAccess.GetGroups().Where(x => !string.IsNullOrEmpty(x.DownloadCode)).ToList();
                if (groups.Count > 0 && customerCode.Length > 0)
                {
                    customerCode.Append(";");
                }
                foreach (var grp in groups)
                {
                    customerCode.Append(grp.DownloadCode);
                    count++;
                    if (count != groups.Count)
                    {
                        customerCode.Append(";");
                    }
                }
            }
            return customerCode.ToString();
        }
    }
}
