/*
 * Declares the release reporting contract, the widest of these interfaces: report logging,
 * downloads and their release records, zip files with hash codes, contents and link addresses, FTP
 * servers and categories, clients, temporary machines, stores, vendors, download settings,
 * statistics, live reports, settings, clean-up data and digital screen status. Many entities have
 * a full getter beside a Short or NameOnly getter, and several save methods come as overloads that
 * add one more value. ReleaseReportingService implements it as a partial class, and the part shown
 * below covers the store lookups, store ownership switching, clean-up data and screen status
 * methods.
 */
using System;
using System.Collections.Generic;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public interface IReleaseReportingService
    {
        #region --Report Logs

        void SendReport(Report report);

        #endregion

        #region --Downloads

        /// <summary>
        /// UpdateDownloadStatus and the GetDownloads overload below are keyed by machine name, and
        /// GetDownloads returns one DownloadWCFContainer chosen with the isPrimary and isActiveDL
        /// flags.
        /// </summary>
        void UpdateDownloadStatus(string machineName, string zip, int zipId, int downloadId, bool status);

        DownloadWCFContainer GetDownloads(string machineName, bool isPrimary, bool isActiveDL);

        /// <summary>
        /// Default values declared on an interface apply to calls made through the interface type,
        /// so callers of IReleaseReportingService get an empty version, versionType 0 and an empty
        /// teamViewerID when they omit them.
        /// </summary>
        void SaveTempMachine(string name, DateTime dateTime, string version = "", int versionType = 0, string teamViewerID = "");

        bool IsClientExists(string machineName);

        void SaveLogg(string message, string method, DateTime date, int level, string computer);

        void SaveDownloadRelease(DownloadRelease downloadRelease);

        void SaveZipLogg(ZipLog zipLogg);

        IList<Server> GetFTPServers();

        Server GetFTPServer(int code);

        Server GetFTPServerWithId(int id);

        string GetVendorFromClientId(int clientId);

        void SaveZipFile(ZipFile zipfile);

        ZipFile GetZipHashCodeOnly(int zipId);

        ZipFile GetShortZip(int zipId);

        void SaveZipHashCodeOnly(ZipFile zipFile);

        /// <summary>
        /// Three GetDownloads overloads differ in parameters and return type: this one filters by
        /// an ad-file flag, the next by name, Guid and file name, and the one above returns a
        /// container for a machine.
        /// </summary>
        IList<Download> GetDownloads(bool isAdFile);

        /// <summary>
        /// When called through the interface, omitted arguments become downloadType 0 and autoSync
        /// false.
        /// </summary>
        IList<Download> GetDownloads(string name, Guid id, string fileName, int downloadType = 0, bool autoSync = false);

        Download GetDownload(int downloadId);

        void DeleteDownload(Download download);

        void SaveLinkAddress(LinkAddress linkAddress);

        IList<LinkAddress> GetLinkAddress(int zipId);

        /// <summary>
        /// Pairs with GetZipFile(int categoryId, string name) further down, but this overload also
        /// takes a search path and puts the name first.
        /// </summary>
        ZipFile GetZipFile(string name, string searchPath, int categoryId);

        IList<ZipFileContent> GetZipFileContentsShort();

        IList<DownloadRelease> GetDownloadRelease(bool isDownloaded, int downloadId);

        IList<DownloadRelease> GetDownloadReleaseWithDownloadAndZipId(bool isDownloaded, int downloadId, int zipId);

        IList<DownloadRelease> GetDownloadReleaseOnDownloadIdWithZipId(int zipId);

        bool IsZipBelongsToADownload(int zipId);

        IList<ServerCategory> GetServerCategory();

        Category GetCategory(string name);

        /// <summary>
        /// Shares its name with GetCategory(string), but it maps an id to a string, not to a
        /// Category.
        /// </summary>
        string GetCategory(int Id);

        void RenameZipFile(string oldDescription, string newDescription, string hashCode, string searchPath, int categoryId);

        /// <summary>
        /// DeleteZipFile is overloaded: this one takes a description string, the next takes a
        /// ZipFile object.
        /// </summary>
        void DeleteZipFile(string description);

        void DeleteZipFile(ZipFile zipFile);

        void SaveQueuedDownloadRelease(QueuedDownloadRelease queuedDownloadRelease);

        IList<ZipFile> GetZipFiles();

        IList<Client> GetClientsNameOnly();

        IList<Client> GetClients();

        void SaveDownload(Download download, DownloadStatus downloadStatus);

        void SaveVersion(string clientName, string clientVersion, int versionType);

        void DeleteZipContent(int zipContentId);

        void UpdateComputerInstallationStatus(string clientName, bool isServer, string realClientName);

        /// <summary>
        /// Takes the combined parameters of SaveVersion and UpdateComputerInstallationStatus in one
        /// call.
        /// </summary>
        void SaveVersionAndComputerInstallationStatus(string clientName, string clientVersion, int versionType, bool isServer, string realClientName);

        IList<ZipFileContent> GetZipFileContents();

        IList<ZipFileContent> GetZipFileContentsShortWithZipInfo();

        void SaveDownloadJobStatus(string storeId, bool status);

        string GetProfile(string storeId);

        string GetProfileFromHostName(string hostName);

        Store GetStore(int storeId);

        /// <summary>
        /// GetSapId and GetPrintApiToken are implemented below; both pad the store id to four
        /// digits, look the store up, and return the value with spaces and line breaks removed, or
        /// an empty string when nothing matches.
        /// </summary>
        string GetSapId(int storeId);

        string GetPrintApiToken(int storeId);

        IList<Store> GetStores();

        string GetServerNameFromHostName(string hostName);

        string GetServerNameFromHostNameWithVersion(string hostName, string version);

        Client GetClient(string name);

        IList<ClientWeb> GetWebClients();

        IList<ServerAddressCategory> GetServerAddressCategory(string category);

        IList<ServerAddressCategory> GetServerAddressCategory(int id);

        IList<DownloadReleaseDetails> GetDownloadReleaseDetails(int zipId);

        ZipFile GetZipFile(int categoryId, string name);

        void SaveCategory(Category category);

        void SaveServerAddressCategory(ServerAddressCategory serverAddressCategory);

        IList<TempMachine> GetTempMachines();

        IList<TempMachine> GetTempMachinesShort();

        void DeleteTempMachine(TempMachine tempMachine);

        IList<DisabledZipInfo> GetDisabledZipInfo();

        void SaveDisabledZipInfo(DisabledZipInfo disabledZipInfo);

        void DeleteDisabledZipInfo(DisabledZipInfo disabledZipInfo);

        IList<string> GetVendors(string machineName);

        void SetVendor(string machineName, string vendorName);

        void SaveInformation(string hostName, string path, bool isFolder, DateTime modifiedDateTime);

        void SaveStoreInformation(string machineId, string importFilePath, DateTime dateTime,
                                    string htId, string comPort, string papers, string status);

        void SaveTeamViewerId(string clientName, string teamViewerID);

        string GetZipHashCode(string clientName, string zipName, string zipDescription);

        void SaveClient(string clientName, string teamViewerID, string storeName, string version);

        /// <summary>
        /// The three SaveClientWithRealName overloads differ only in their last argument: none, a
        /// bool isDemo, or a string downloadCode; the SaveStore overloads below follow the same
        /// pattern with isDemoStore and downloadCode.
        /// </summary>
        void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName);

        void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName, bool isDemo);

        void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName, string downloadCode);

        void SaveStore(string storeName, string storeContactPerson, string storeContactInfo);

        void SaveStore(string storeName, string storeContactPerson, string storeContactInfo, bool isDemoStore);

        void SaveStore(string storeName, string storeContactPerson, string storeContactInfo, string downloadCode);

        void SaveWebShopAutoLoginStore(Store store);

        void SaveLanmetroStore(Store store);

        void SaveDownloadSetting(DownloadSetting downloadSetting);

        string GetRolloutMsiVersion();

        string GetRolloutCustomerMsiVersion(string customerNumber);

        Store GetStoresLanmetro(int storeId);

        string GetCustomerCodes();

        bool IsServiceIsUp();

        /// <summary>
        /// Receives a DownloadSettingContainer and returns one of the same type for the given host
        /// name.
        /// </summary>
        DownloadSettingContainer GetDownloadSetting(string hostName, DownloadSettingContainer downloadSettingContainer);

        void UpdateDownloadSettingStatus(int downloadId, int clientId);

        IList<DownloadSetting> GetDownloadSettingForDigitalSignage(string name);

        IList<VendorProfileCategory> GetVendorProfileCategories();

        void SetVendorCategory(string machineName, int categoryId, bool isVendorCategory);

        void SaveStatistics(Statistics statistics);

        IList<Statistics> GetStatistics();

        void SaveFormatStatistics(FormatStatistics formatStatistics);

        void SaveAdFileStatistics(AdFileStatistics adFileStatistics);

        Download GetAutoSyncPublishedDownload(string name, Guid id, int downloadType);

        IList<ReportsLive> GetReportsLive();

        IList<ReportsLive> GetReportsLiveWithOutDownloadURLS();

        void SaveReportsLive(ReportsLive reportsLive);

        void DeleteReportsLive(ReportsLive reportsLive);

        IList<Report> GetReports();

        IList<DownloadReleaseDetails> GetDownloadReleaseDetailsShort();

        IList<DownloadReleaseDetails> GetDownloadReleaseDetailsOnlyDownloadId();

        IList<Setting> GetSettings();

        void SaveSetting(Setting setting);

        void UpdateDORTELORClientsDownloadsJobsStatusUncheck(string clientName);

        void UpdateDORTELORServerDownloadsJobsStatusUncheck(string clientName);

        void DeleteSQLFileImages(int zipContentId);

        IList<Download> GetShortDownloads();

        IList<ZipFile> GetShortZips();

        void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray, string clientName);

        void SaveClient(Client client);

        void SaveCleanUpData(CleanUpData cleanUpData);

        IList<CleanUpData> GetCleanUpData();

        void DeleteCleanUpData(int id);

        /// <summary>
        /// Returns an int, which the implementation below passes through unchanged from the data
        /// layer.
        /// </summary>
        int IsDownloadExists(string computerName, bool isDownloadExists);

        void SaveScreenStatus(DigitalScreenStatus digitalScreenStatus);

        /// <summary>
        /// Takes the same DigitalScreenStatus type as SaveScreenStatus, and each is handed
        /// unchanged to its own data-layer method.
        /// </summary>
        void SaveScreenHiddenStatusOnly(DigitalScreenStatus digitalScreenStatus);

        IList<DigitalScreenStatus> GetDigitalScreenStatus();

        /// <summary>
        /// Takes a plain int Id, while the other screen status methods take a DigitalScreenStatus
        /// object.
        /// </summary>
        void DeleteDigitalScreen(int Id);

        IList<DownloadSetting> GetDownloadSettingsWithStoreId(int storeId);

        /// <summary>
        /// Implemented below: returns true only when the store, its replacement store and a client
        /// on each are all found, after which the replacement takes over the original names and the
        /// originals get an _old suffix.
        /// </summary>
        bool SwitchStoreOwnerShip(int storeId, string clientName);

        #endregion
    }
}
