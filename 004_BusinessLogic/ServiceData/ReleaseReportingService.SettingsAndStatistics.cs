/*
 * Serves a release-reporting service's data calls: a per-host list of download settings,
 * statistics, live reports, settings, downloads, zip files, printer trays and clients. Nearly
 * every public method opens a new ReleaseReportingEntities context from _connectionString, binds
 * it to the shared _sqlDataAccess field with SetEntityContext and then calls one repository
 * method, so the context must be bound before any repository call. GetDownloadSetting merges
 * setting rows in layers, with later layers overriding earlier ones by name.
 * UpdateDownloadSettingStatus then marks a row as handled so it drops out of later fetches.
 */
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using System.Collections.Generic;
using System.Linq;
using System;
using Melrania.ReleaseReporting.ReportingData.Model;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Melrania.ReleaseReporting.Core;
using ReportsLive = Melrania.ReleaseReporting.ReportingData.Data.ReportsLive;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using EasyDisplayPrinterAndTray = Melrania.ReleaseReporting.ReportingData.Data.EasyDisplayPrinterAndTray;
using Setting = Melrania.ReleaseReporting.ReportingData.Data.Setting;
using DownloadSettingDetails = Melrania.ReleaseReporting.ReportingData.Model.DownloadSettingDetails;
using DownloadSetting = Melrania.ReleaseReporting.ReportingData.Model.DownloadSetting;
using FormatStatistics = Melrania.ReleaseReporting.ReportingData.Model.FormatStatistics;
using Statistics = Melrania.ReleaseReporting.ReportingData.Model.Statistics;
using AdFileStatistics = Melrania.ReleaseReporting.ReportingData.Model.AdFileStatistics;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        #region Reporting Client
        /// <summary>
        /// Builds the pending settings for the client whose name matches hostName, ignoring case.
        /// It runs five passes over the same rows, for vendor, profile, group, store and client,
        /// and later passes override earlier ones. Example: vendor gives "Interval"=10 and store
        /// gives "interval"=5, so the result holds one "Interval" entry with value 5 and the store
        /// row's DownloadSettingId. If no client matches, an empty container is returned. The
        /// downloadSettingContainer argument is not read.
        /// </summary>
        public DownloadSettingContainer GetDownloadSetting(string hostName, DownloadSettingContainer downloadSettingContainer)
        {
            DownloadSettingContainer downloadSettingContainerToReturn = new DownloadSettingContainer();
            DownloadSettingContainer downloadSettingContainerTemp = null;
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // The name match lowercases both sides, so "HOST01" and "host01" find the same
                // client, and the first match wins if several do.
                Client client = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(hostName.ToLower())).FirstOrDefault();
                if (client != null)
                {
                    // Only rows with IsUpdated false are fetched. UpdateDownloadSettingStatus sets
                    // that flag, which is how a setting stops being resent after the client
                    // confirms it.
                    var list = _sqlDataAccess.GetDownloadSettingDetails().Where(x => x.ClientId == client.Id && x.IsUpdated == false).ToList();
                    // The vendor layer goes first and is copied in whole with AddRange, with no
                    // name check. Every later layer is merged by name against what has been
                    // collected so far.
                    var searchListDownloadSetting = list.Where(x => { return x.VendorId != 0; }).ToList();
                    if (searchListDownloadSetting != null && searchListDownloadSetting.Count != 0)
                    {
                        // GetDownloadSettingInternal drops all but Ftp/Ftps rows for non-server
                        // clients, so a pass can yield an empty container even when the list had
                        // rows.
                        downloadSettingContainerTemp = GetDownloadSettingInternal(client.Id, client.IsServer, searchListDownloadSetting);
                        if (downloadSettingContainerTemp != null)
                        {
                            downloadSettingContainerToReturn.ListDownloadSetting.AddRange(downloadSettingContainerTemp.ListDownloadSetting);
                        }
                    }
                    // A row whose ProfileId and VendorId are both non-zero is picked up by both
                    // passes, and this later pass overwrites its value.
                    searchListDownloadSetting = list.Where(x => { return x.ProfileId != 0; }).ToList();
                    if (searchListDownloadSetting != null && searchListDownloadSetting.Count != 0)
                    {
                        downloadSettingContainerTemp = GetDownloadSettingInternal(client.Id, client.IsServer, searchListDownloadSetting);
                        if (downloadSettingContainerTemp != null)
                        {
                            foreach (DownloadSettingOut settingItem in downloadSettingContainerTemp.ListDownloadSetting)
                            {
                                // Name matching ignores case. The existing entry keeps its own
                                // Name and SettingTypeId, and only Value and DownloadSettingId are
                                // taken from the overriding row.
                                DownloadSettingOut downloadSettingOut = (from x in downloadSettingContainerToReturn.ListDownloadSetting where x.Name.ToLower().Equals(settingItem.Name.ToLower()) select x).FirstOrDefault();
                                if (downloadSettingOut == null)
                                {
                                    downloadSettingContainerToReturn.ListDownloadSetting.Add(settingItem);
                                }
                                else
                                {
                                    downloadSettingOut.Value = settingItem.Value;
                                    downloadSettingOut.DownloadSettingId = settingItem.DownloadSettingId;
                                }
                            }
                        }
                    }

                    // The group layer overrides profile and vendor values, using the same
                    // name-merge rule.
                    searchListDownloadSetting = list.Where(x => { return x.GroupId != 0; }).ToList();
                    if (searchListDownloadSetting != null && searchListDownloadSetting.Count != 0)
                    {
                        downloadSettingContainerTemp = GetDownloadSettingInternal(client.Id, client.IsServer, searchListDownloadSetting);
                        if (downloadSettingContainerTemp != null)
                        {
                            foreach (DownloadSettingOut settingItem in downloadSettingContainerTemp.ListDownloadSetting)
                            {
                                DownloadSettingOut downloadSettingOut = (from x in downloadSettingContainerToReturn.ListDownloadSetting where x.Name.ToLower().Equals(settingItem.Name.ToLower()) select x).FirstOrDefault();
                                if (downloadSettingOut == null)
                                {
                                    downloadSettingContainerToReturn.ListDownloadSetting.Add(settingItem);
                                }
                                else
                                {
                                    downloadSettingOut.Value = settingItem.Value;
                                    downloadSettingOut.DownloadSettingId = settingItem.DownloadSettingId;
                                }
                            }
                        }
                    }
                    // The store layer overrides group, profile and vendor values.
                    searchListDownloadSetting = list.Where(x => { return x.StoreId != 0; }).ToList();
                    if (searchListDownloadSetting != null && searchListDownloadSetting.Count != 0)
                    {
                        downloadSettingContainerTemp = GetDownloadSettingInternal(client.Id, client.IsServer, searchListDownloadSetting);
                        if (downloadSettingContainerTemp != null)
                        {
                            foreach (DownloadSettingOut settingItem in downloadSettingContainerTemp.ListDownloadSetting)
                            {
                                DownloadSettingOut downloadSettingOut = (from x in downloadSettingContainerToReturn.ListDownloadSetting where x.Name.ToLower().Equals(settingItem.Name.ToLower()) select x).FirstOrDefault();
                                if (downloadSettingOut == null)
                                {
                                    downloadSettingContainerToReturn.ListDownloadSetting.Add(settingItem);
                                }
                                else
                                {
                                    downloadSettingOut.Value = settingItem.Value;
                                    downloadSettingOut.DownloadSettingId = settingItem.DownloadSettingId;
                                }
                            }
                        }
                    }
                    // The per-client layer runs last, so its values win over every other layer for
                    // the same name.
                    searchListDownloadSetting = list.Where(x => { return x.SettingClientId != 0; }).ToList();
                    if (searchListDownloadSetting != null && searchListDownloadSetting.Count != 0)
                    {
                        downloadSettingContainerTemp = GetDownloadSettingInternal(client.Id, client.IsServer, searchListDownloadSetting);
                        if (downloadSettingContainerTemp != null)
                        {
                            foreach (DownloadSettingOut settingItem in downloadSettingContainerTemp.ListDownloadSetting)
                            {
                                DownloadSettingOut downloadSettingOut = (from x in downloadSettingContainerToReturn.ListDownloadSetting where x.Name.ToLower().Equals(settingItem.Name.ToLower()) select x).FirstOrDefault();
                                if (downloadSettingOut == null)
                                {
                                    downloadSettingContainerToReturn.ListDownloadSetting.Add(settingItem);
                                }
                                else
                                {
                                    downloadSettingOut.Value = settingItem.Value;
                                    downloadSettingOut.DownloadSettingId = settingItem.DownloadSettingId;
                                }
                            }  
                        }
                    }
                }
            }
            return downloadSettingContainerToReturn;
        }

        /// <summary>
        /// Turns repository rows into DownloadSettingOut items for one client. Each item is marked
        /// Downloaded and given the caller's clientId. A non-server client only receives settings
        /// whose type equals the Ftp or Ftps enum value, and a server client receives every type.
        /// An empty input yields an empty container, never null.
        /// </summary>
        private DownloadSettingContainer GetDownloadSettingInternal(int clientId, bool isServer, IList<DownloadSettingDetails> listDownloadSetting)
        {
            DownloadSettingContainer downloadSettingContainerToReturn = new DownloadSettingContainer();
            DownloadSettingOut downloadSettingOutItem = null;
            if (!isServer)
            {
                // The comparison uses GetHashCode on the enum, which for an int-backed enum gives
                // its numeric value, so it matches the integer SettingType column.
                listDownloadSetting = listDownloadSetting.Where(x => { return x.SettingType == SettingTypes.Ftp.GetHashCode() || x.SettingType == SettingTypes.Ftps.GetHashCode(); }).ToList();
            }
            
            foreach (var item in listDownloadSetting)
            {
                downloadSettingOutItem = new DownloadSettingOut();
                downloadSettingOutItem.Name = item.Name;
                downloadSettingOutItem.Value = item.SettingValue;
                downloadSettingOutItem.SettingTypeId = item.SettingType;
                // Each outgoing item is marked Downloaded. The row only becomes IsUpdated when the
                // client later calls UpdateDownloadSettingStatus.
                downloadSettingOutItem.SettingStausCodes = SettingStausCodes.Downloaded;
                downloadSettingOutItem.DownloadSettingId = item.DownloadSettingId;
                downloadSettingOutItem.ClientId = clientId;

                if (downloadSettingOutItem != null)
                {
                    downloadSettingContainerToReturn.ListDownloadSetting.Add(downloadSettingOutItem);
                }
            }
            return downloadSettingContainerToReturn;
        }

        /// <summary>
        /// Records that a client has applied one download setting. The row is identified by
        /// downloadSettingId and clientId, IsUpdated is set true and LastUpdated is stamped with
        /// local time. Once saved, GetDownloadSetting no longer returns that row because it filters
        /// on IsUpdated false.
        /// </summary>
        public void UpdateDownloadSettingStatus(int downloadSettingId, int clientId)
        {
            DownloadSettingDetails downloadSettingDetails = new DownloadSettingDetails();
            downloadSettingDetails.ClientId = clientId;
            downloadSettingDetails.DownloadSettingId = downloadSettingId;
            downloadSettingDetails.LastUpdated = System.DateTime.Now;
            downloadSettingDetails.IsUpdated = true;

            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveDownloadSettingDetails(downloadSettingDetails);
            }
        }

        /// <summary>
        /// Returns the SHA-1 digest of the UTF-8 bytes of data as uppercase hex, two characters per
        /// byte, so 20 bytes give 40 characters. Each call first blocks the thread for one second.
        /// Any exception, including a null input, is caught and an empty string is returned.
        /// </summary>
        private string CalculateHashCode(string data)
        {
            string cryptoText = string.Empty;
            Thread.Sleep(1000);
            try
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                UnicodeEncoding UE = new UnicodeEncoding();

                SHA1CryptoServiceProvider cryptoProcessor = new SHA1CryptoServiceProvider();
                byte[] hash = cryptoProcessor.ComputeHash(bytes);

                foreach (byte b in hash)
                {
                    // X2 pads each byte to two uppercase hex digits, so byte 10 becomes "0A". The
                    // digits are appended one after another with no separator.
                    cryptoText += String.Format("{0,2:X2}", b);
                }
            }
            catch (Exception)
            {
            }
            return cryptoText;
        }

        /// <summary>
        /// Turns each character into the length of its squared code followed by the square itself.
        /// Example: 'A' is 65, 65*65=4225, so it contributes "4"+"4225" = "44225", and "AB" gives
        /// "44225" then "44356" for 'B' (66*66). A null input throws inside the try and yields an
        /// empty string.
        /// </summary>
        private string GetEncryptedPassword(string plainText)
        {
            string ST1 = "";
            string ST = "";
            string checksum = string.Empty;
            try
            {
                for (int i = 0; i < plainText.Length; i++)
                {
                    // The one-character substring is converted to a char and then to its UTF-16
                    // code unit value.
                    int asci = Convert.ToInt32(Convert.ToChar(plainText.Substring(i, 1)));
                    ST = Convert.ToString(asci * asci);
                    ST1 = ST1 + ST.Length.ToString() + ST;
                }
                checksum = ST1;
            }
            catch (Exception)
            { 
            
            }
            return checksum;
        }
        /// <summary>
        /// Returns the digital-signage download settings whose Name equals name, ignoring case. The
        /// list is built before the context is disposed.
        /// </summary>
        public IList<DownloadSetting> GetDownloadSettingForDigitalSignage(string name)
        {
            IList<DownloadSetting> downloadSettingList = new List<DownloadSetting>();
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                downloadSettingList = _sqlDataAccess.GetDownloadSettingForDigitalSignage().Where(x => x.Name.ToLower().Equals(name.ToLower())).ToList();
            }
            return downloadSettingList;
        }

        /// <summary>
        /// Returns every download setting row whose StoreId equals storeId, built into a list while
        /// the context is still open.
        /// </summary>
        public IList<DownloadSetting> GetDownloadSettingsWithStoreId(int storeId)
        {
            IList<DownloadSetting> downloadSettingList = new List<DownloadSetting>();
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                downloadSettingList = _sqlDataAccess.GetDownloadSetting().Where(x => x.StoreId == storeId).ToList();
            }
            return downloadSettingList;
        }
        #endregion

        #region Statistics
        /// <summary>
        /// Saves one statistics record, then each of its ad-file entries. The record's
        /// LastModifiedDate is cut to midnight and its week string is taken from that date before
        /// saving. Each ad-file entry gets the parent's ClientName and the current time. It is then
        /// saved through SaveAdFileStatistics, which opens its own context and rebinds
        /// _sqlDataAccess, so the parent row is saved before any child.
        /// </summary>
        public void SaveStatistics(Statistics statistics)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);

                // The week is computed from the date part only, and the same date part is stored,
                // so records from any time of one day share one date and one week value.
                string week = Helpers.WeekOfYear(statistics.LastModifiedDate.Date, true);
                statistics.LastModifiedDate = statistics.LastModifiedDate.Date;
                statistics.LastUpdated = System.DateTime.Now;
                statistics.Week = week;
                _sqlDataAccess.SaveStatistics(statistics);

                // A null AdFileStatistics collection just means no child rows, and only the parent
                // is saved.
                if (statistics.AdFileStatistics != null)
                {
                    foreach (AdFileStatistics adFileStatistics in statistics.AdFileStatistics)
                    {
                        adFileStatistics.LastUpdated = System.DateTime.Now;
                        // Children take the parent's client name, overwriting whatever name they
                        // carried.
                        adFileStatistics.ClientName = statistics.ClientName;
                        SaveAdFileStatistics(adFileStatistics);
                    }
                }
            }
        }

        /// <summary>
        /// ToList runs the query while the context is still open, so the caller gets the rows in
        /// memory after the using block disposes it.
        /// </summary>
        public IList<Statistics> GetStatistics()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetStatistics().ToList();
            }
        }
        #endregion

        #region Format Statistics
        /// <summary>
        /// Saves one format statistics record in a fresh context. The record is passed through
        /// unchanged, and the repository decides how it is stored.
        /// </summary>
        public void SaveFormatStatistics(FormatStatistics formatStatistics)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveFormatStatistics(formatStatistics);
            }
        }
        #endregion

        #region AdFile Statistics
        /// <summary>
        /// Saves one ad-file statistics record in its own context. SaveStatistics also calls this,
        /// once for each child record.
        /// </summary>
        public void SaveAdFileStatistics(AdFileStatistics adFileStatistics)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveAdFileStatistics(adFileStatistics);
            }
        }
        #endregion

        #region Live Reports Store
        /// <summary>
        /// Loads live reports through ReportingServiceSecondary using the freshly bound
        /// _sqlDataAccess. The list is built before the context closes.
        /// </summary>
        public IList<ReportsLive> GetReportsLive()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                ReportingServiceSecondary reportingServiceSecondary = new ReportingServiceSecondary();
                return reportingServiceSecondary.GetReportsLive(_sqlDataAccess).ToList();
            }
        }

        /// <summary>
        /// Returns copies of the live reports with one known download-server prefix cut out of each
        /// error message. The untouched text is kept in OriginalErrorMSG. The source objects are
        /// not changed, because every field is copied into a new ReportsLive.
        /// </summary>
        public IList<ReportsLive> GetReportsLiveWithOutDownloadURLS()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                ReportingServiceSecondary reportingServiceSecondary = new ReportingServiceSecondary();
                List<ReportsLive> reportsLiveListTemp = reportingServiceSecondary.GetReportsLive(_sqlDataAccess).ToList();
                List<ReportsLive> reportsLiveList = new List<ReportsLive>();
                foreach (ReportsLive reportsLive in reportsLiveListTemp)
                {
                    ReportsLive reportsLiveItem = new ReportsLive();
                    reportsLiveItem.ClientID = reportsLive.ClientID;
                    reportsLiveItem.DateStamp = reportsLive.DateStamp;
                    reportsLiveItem.FirstError = reportsLive.FirstError;
                    reportsLiveItem.Id = reportsLive.Id;
                    reportsLiveItem.ZipId = reportsLive.ZipId;
                    reportsLiveItem.OriginalErrorMSG = reportsLive.ErrorMSG;
                    // The checks form an else-if chain, so at most one prefix kind is removed from
                    // a message. Replace removes every occurrence of that prefix, and a message
                    // with no known prefix is copied as is.
                    if (reportsLive.ErrorMSG.Contains("ftp://ftp2.files.example"))
                        reportsLiveItem.ErrorMSG = reportsLive.ErrorMSG.Replace("ftp://ftp2.files.example", "");
                    else
                        if (reportsLive.ErrorMSG.Contains("ftp://ftp3.files.example"))
                            reportsLiveItem.ErrorMSG = reportsLive.ErrorMSG.Replace("ftp://ftp3.files.example", "");
                        else
                            if (reportsLive.ErrorMSG.Contains("http://ftp2.files.example"))
                                reportsLiveItem.ErrorMSG = reportsLive.ErrorMSG.Replace("http://ftp2.files.example", "");
                            else
                                if (reportsLive.ErrorMSG.Contains("http://ftp3.files.example"))
                                    reportsLiveItem.ErrorMSG = reportsLive.ErrorMSG.Replace("http://ftp3.files.example", "");
                                else
                                    reportsLiveItem.ErrorMSG = reportsLive.ErrorMSG;

                    // Output order follows the order returned by GetReportsLive.
                    reportsLiveList.Add(reportsLiveItem);
                }

                return reportsLiveList;
            }
        }

        /// <summary>
        /// Saves one live report in a fresh context. The repository decides whether this inserts or
        /// updates.
        /// </summary>
        public void SaveReportsLive(ReportsLive reportsLive)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveReportsLive(reportsLive);
            }
        }

        /// <summary>
        /// Deletes the given live report through the repository in its own context.
        /// </summary>
        public void DeleteReportsLive(ReportsLive reportsLive)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.DeleteReportsLive(reportsLive);
            }
        }
        #endregion

        #region Reports Report store
        /// <summary>
        /// Returns all reports, built into a list before the context is disposed.
        /// </summary>
        public IList<Report> GetReports()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetReports().ToList();
            }
        }
        #endregion

        /// <summary>
        /// Returns the short form of the download release details from the repository, built into a
        /// list while the context is open.
        /// </summary>
        public IList<DownloadReleaseDetails> GetDownloadReleaseDetailsShort()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetDownloadReleaseDetailsShort().ToList();
            }
        }

        /// <summary>
        /// Calls the repository query that returns only download and zip ids, even though this
        /// method's name mentions only the download id.
        /// </summary>
        public IList<DownloadReleaseDetails> GetDownloadReleaseDetailsOnlyDownloadId()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetDownloadReleaseDetailsOnlyDownloadAndZipId().ToList();
            }
        }

        #region Setting Store
        /// <summary>
        /// Returns all settings, built into a list before the context is disposed.
        /// </summary>
        public IList<Setting> GetSettings()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetSettings().ToList();
            }
        }

        /// <summary>
        /// Saves one setting through the repository in a fresh context.
        /// </summary>
        public void SaveSetting(Setting setting)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveSetting(setting);
            }
        }
        #endregion

        #region Download store
        /// <summary>
        /// Returns the short form of every download, built into a list while the context is open.
        /// </summary>
        public IList<Download> GetShortDownloads()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetShortDownloads().ToList();
            }
        }
        #endregion

        #region ZipFile store
        /// <summary>
        /// Returns the short form of every zip file from the repository, built into a list before
        /// disposal.
        /// </summary>
        public IList<ZipFile> GetShortZips()
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetShortZipFiles().ToList();
            }
        }
        #endregion

        #region Printer Tray Information
        /// <summary>
        /// Saves printer and tray data for a client after filling in its server and store names.
        /// The server name comes from the host name, then the client is looked up by name and its
        /// store by StoreId. If the server name is empty, or the client or store is not found,
        /// nothing is saved and no error is raised.
        /// </summary>
        public void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray, string clientName)
        {
            // ServerName is set on the caller's object even when the method later returns without
            // saving.
            printerTray.ServerName = GetServerNameFromHostName(clientName);
            if (!string.IsNullOrEmpty(printerTray.ServerName))
            {
                Client client = GetClient(clientName);
                if (client != null)
                {
                    Store store = GetStore(client.StoreId);
                    if (store != null)
                    {
                        printerTray.StoreName = store.Name;
                        // The context is opened only after the lookups, so only the save itself
                        // runs against it.
                        using (var context = new ReleaseReportingEntities(_connectionString))
                        {
                            _sqlDataAccess.SetEntityContext(context);
                            _sqlDataAccess.SavePrinterTrayInformation(printerTray);
                        }
                    }
                }
            }
        }
        #endregion

        #region Client
        /// <summary>
        /// Saves the given client through the repository in its own context.
        /// </summary>
        public void SaveClient(Client client)
        {
            using (var context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveClient(client);
            }
        }
        #endregion
    }
}
