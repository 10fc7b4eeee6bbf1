/*
 * Declares the data access contract for release reporting. Read methods return queries, and save
 * and delete methods mostly work on one entity at a time. Several entities have more than one
 * getter or saver, such as short or only variants, so callers pick how much of an entity to read
 * or write. The entity context comes in through SetEntityContext.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    using System.Linq;
    using System;

    using Melrania.ReleaseReporting.ReportingData.Data;
    using Melrania.ReleaseReporting.ReportingData.Model;
    using Melrania.ReleaseReporting.ReportingData.SqlRepository;

    using DownloadSetting = Melrania.ReleaseReporting.ReportingData.Model.DownloadSetting;
    using DownloadSettingDetails = Melrania.ReleaseReporting.ReportingData.Model.DownloadSettingDetails;
    using Statistics = Melrania.ReleaseReporting.ReportingData.Model.Statistics;
    using FormatStatistics = Melrania.ReleaseReporting.ReportingData.Model.FormatStatistics;
    using AdFileStatistics = Melrania.ReleaseReporting.ReportingData.Model.AdFileStatistics;
    using StoreInformation = Melrania.ReleaseReporting.ReportingData.Model.StoreInformation;

    public interface ISqlDataAccess
    {
        /// <summary>
        /// Like every getter in this contract, this returns an IQueryable, so filters and
        /// projections a caller adds with LINQ become part of one query, and nothing is read until
        /// it is enumerated.
        /// </summary>
        IQueryable<Download> GetDownloads();

        IQueryable<Download> GetShortDownloads();

        IQueryable<LinkAddress> GetLinkAddresses();
        
        IQueryable<DownloadRelease> GetDownloadRelease();

        IQueryable<DownloadRelease> GetDownloadReleaseForDownloads();

        IQueryable<DownloadRelease> GetDownloadReleaseDownloadMonitor();

        IQueryable<DownloadRelease> GetDownloadReleaseClientDownloadCheckOnly();

        IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsForICAXML();

        /// <summary>
        /// DownloadRelease has four savers in this contract: this one, the DownloadMonitorOnly and
        /// DownloadJobOnly variants, and SaveDownloadReleaseForICAXMLJobOnly. All take the same
        /// type, so the compiler cannot show a caller which one fits.
        /// </summary>
        void SaveDownloadRelease(DownloadRelease downloadRelease);

        void SaveDownloadReleaseDownloadMonitorOnly(DownloadRelease downloadRelease);

        void SaveDownloadReleaseDownloadJobOnly(DownloadRelease downloadRelease);

        /// <summary>
        /// Three getters return ZipFile queries and two savers take a ZipFile, so the choice
        /// between them rests on the method name alone.
        /// </summary>
        IQueryable<ZipFile> GetZipFiles();

        IQueryable<ZipFile> GetShortZipFiles();

        IQueryable<ZipFile> GetZipFilesHashCode();

        IQueryable<ZipFileContent> GetZipFileContentsShort();

        IQueryable<ZipFileContent> GetZipFileContentsShortWithZipInfo();

        IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetails();

        IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsShort();

        IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsOnlyDownloadAndZipId();

        IQueryable<DownloadGroup_Download> GetDownloadGroups();

        IQueryable<Client> GetClientsNameOnly();
        IQueryable<Client> GetClients();
        IQueryable<Client> GetClientsFromDownloads();

        void Send(Report report);

        /// <summary>
        /// Takes the ReleaseReportingEntities to work against. The digital signage and print shop
        /// contracts declare the same method with the same type, so one context can be handed to
        /// each of them.
        /// </summary>
        void SetEntityContext(ReleaseReportingEntities releaseReportingEntities);

        void SaveTempMachine(TempMachine tempMachine);

        void SaveLogg(Logg logg);

        void SaveLinkAddress(LinkAddress linkAddress);

        void SaveZipLogg(ZipLog zipLogg);

        void SaveZipFile(ZipFile zipfile);

        void SaveZipFileHashCodeOnly(ZipFile zipfile);

        void DeleteDownload(Download download);

        IQueryable<Profile> GetProfiles();
        IQueryable<Vendor> GetVendors();
        IQueryable<Store> GetStores();
        IQueryable<Group> GetGroups();
        IQueryable<StoreGroup> GetStoreGroups();
        IQueryable<Server> GetServers();
        IQueryable<ClientWeb> GetWebClients();
        IQueryable<Version> GetVersions();
        IQueryable<ServerCategory> GetServerCategory();
        IQueryable<Category> GetCategories();
        IQueryable<ZipFileContent> GetZipFileContents();

        void SaveDownload(Download download);

        void DeleteZipFile(ZipFile zipFile);

        void SaveQueuedDownloadRelease(QueuedDownloadRelease queuedDownloadRelease);

        void SaveZipFileContents(ZipFileContent zipfileContents);

        void DeleteZipFileContents(ZipFileContent zipFileContents);

        void SaveVersion(Version version);

        IQueryable<ServerAddressCategory> GetServerAddressCategory();

        void SaveCategory(Category category);

        void SaveServerAddressCategory(ServerAddressCategory serverAddressCategory);

        IQueryable<TempMachine> GetTempMachines();

        IQueryable<TempMachine> GetTempMachinesShort();

        void DeleteTempMachine(TempMachine tempMachine);

        IQueryable<DisabledZipInfo> GetDisabledZipInfo();

        void SaveDisabledZipInfo(DisabledZipInfo disabledZipInfo);

        void DeleteDisabledZipInfo(DisabledZipInfo disabledZipInfo);

        void SaveClient(Client client);

        /// <summary>
        /// Store has three savers here, plus SaveStoreNameOnly, and GetStoresLanmetro pairs with
        /// SaveLanmetroStore. Each takes the same Store type.
        /// </summary>
        void SaveStore(Store store);

        void SaveLanmetroStore(Store store);

        void SaveWebShopAutoLoginStore(Store store);

        void SaveStoreGroup(StoreGroup storegroup);
        void SaveInformation(InformationTable informationTable);

        void SaveStoreInformation(StoreInformation storeInformation);

        IQueryable<DownloadSetting> GetDownloadSetting();
        
        IQueryable<DownloadSettingDetails> GetDownloadSettingDetails();

        IQueryable<DownloadSetting> GetDownloadSettingForDigitalSignage();

        void SaveDownloadSetting(DownloadSetting downloadSetting);

        void SaveDownloadSettingDetails(DownloadSettingDetails downloadSettingDetails);

        void SaveDownloadReleaseForICAXMLJobOnly(DownloadRelease downloadRelease);

        void SaveStatistics(Statistics statistics);

        void SaveFormatStatistics(FormatStatistics formatStatistics);

        void SaveAdFileStatistics(AdFileStatistics adFileStatistics);

        IQueryable<Statistics> GetStatistics();

        IQueryable<DownloadHelper> GetDownloadHelper();
 
        IQueryable<ClientAutoSyncDownload> GetClientAutoSyncDownload();

        IQueryable<ReportsLive> GetReportsLive();

        void SaveReportsLive(ReportsLive reportsLive);

        void DeleteReportsLive(ReportsLive reportsLive);

        IQueryable<Report> GetReports();
        IQueryable<Setting> GetSettings();
        void SaveSetting(Setting setting);

        void SaveDORTELORReport(DORTELORReport dortelorReport);

        void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray);
        void SaveCleanUpData(CleanUpData cleanUpData);

        IQueryable<CleanUpData> GetCleanUpData();

        /// <summary>
        /// Most deletes in this contract take the entity, but this one and DeleteDigitalScreen take
        /// only the key.
        /// </summary>
        void DeleteCleanUpData(int id);

        /// <summary>
        /// Takes a computer name and an enabled flag and returns an Int32 rather than a bool, so
        /// callers must test the number themselves.
        /// </summary>
        Int32 IsDownloadExists(string computerName, bool isDownloadEnabled);
        void SaveScreenStatus(DigitalScreenStatus digitalScreenStatus);
        void SaveScreenHiddenStatusOnly(DigitalScreenStatus digitalScreenStatus);
        IQueryable<DigitalScreenStatus> GetDigitalScreenStatus();
        void DeleteDigitalScreen(Int32 Id);
        IQueryable<Store> GetStoresLanmetro();

        /// <summary>
        /// Takes the key and the new values instead of a Store, so a caller needs no loaded entity
        /// to call it. SaveClientNameOnly follows the same pattern for clients.
        /// </summary>
        void SaveStoreNameOnly(int id, string name, string storeId, string sapId);

        void SaveClientNameOnly(int id, string name);
    }
}
