/*
 * Declares a WCF service contract and the three message and data shapes it exchanges. The
 * interface's operations fall into groups set off by comments: downloads and versions, web service
 * related calls, print shop integration, digital signage and store queries. Each upload operation
 * takes a FileInfo. Its stream travels as the message body and its identifying values travel as
 * headers, so the receiver has them before it reads the stream. The other operations use ordinary
 * parameters and return values that WCF serializes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.IO;
using Melrania.ReleaseReporting.ReportingData.Data;

namespace Melrania.CaldeVan
{
    /// <summary>
    /// This class lives in the Melrania.CaldeVan namespace, so the unqualified name FileInfo in the
    /// interface below resolves to it and not to System.IO.FileInfo, even though System.IO is
    /// imported. C# searches the enclosing namespace before using directives.
    /// </summary>
    [MessageContract]
    public class FileInfo
    {
        /// <summary>
        /// WCF requires a Stream body member to be the only body member of its message contract, so
        /// every other value here has to be a header. Adding a second MessageBodyMember would make
        /// WCF reject the operations that take this type.
        /// </summary>
        [MessageBodyMember]
        public Stream fileStrem { get; set; }

        /// <summary>
        /// Headers are buffered in full even when the body is streamed, so these values need to
        /// stay small. The service can read them before it touches fileStrem.
        /// </summary>
        [MessageHeader]
        public Guid id { get; set; }

        [MessageHeader]
        public string ClientName { get; set; }

        [MessageHeader]
        public string DirectoryName { get; set; }
        [MessageHeader]
        public string FileName { get; set; }
    }

    /// <summary>
    /// This type appears only as the element type of the list that GetImageData returns. It is
    /// never an operation's sole parameter or return type, which is the only position where WCF
    /// uses a message contract to shape a message.
    /// </summary>
    [MessageContract]
    public class WebImage
    {
        [MessageHeader]
        public string Directory { get; set; }

        [MessageHeader]
        public string FileName { get; set; }

        [MessageHeader]
        public string HashCode { get; set; }
    }

    /// <summary>
    /// It has no contract attributes, so WCF serializes it through its public read-write
    /// properties. GetTemplateFonts returns it.
    /// </summary>
    public class WebFolderContent
    {
        public string RelativeDirectory { get; set; }
        /// <summary>
        /// A client proxy generated from the service metadata may expose this property as an array
        /// rather than a list.
        /// </summary>
        public IList<string> FileNames { get; set; }
    }

    /// <summary>
    /// No operation here sets IsOneWay. Callers of the void operations still wait for the reply and
    /// receive any fault the service raises.
    /// </summary>
    [ServiceContract]
    public interface ILTGManagerandED8
    {
        [OperationContract]
        string GetData(int value);

        [OperationContract]
        IList<Download> GetDownload(string name, Guid id, string fileName);

        [OperationContract]
        IList<Download> GetPublishedDownloads(string name, Guid id, string fileName, int downloadType);

        [OperationContract]
        Download GetAutoSyncPublishedDownload(string name, Guid id, int downloadType);

        [OperationContract]
        void SaveDownload(Download download, DownloadStatus downloadStatus, string clientName);

        /// <summary>
        /// A message contract parameter must be an operation's only parameter. That is why each
        /// upload passes client, directory and file names inside FileInfo instead of as extra
        /// arguments.
        /// </summary>
        [OperationContract]
        void UploadFile(FileInfo fileInfo);

        [OperationContract]
        void DeleteFile(string id, string clientName, string fileName);

        [OperationContract]
        void SaveVersion(string clientName, string clientVersion, int versionType);

        [OperationContract]
        void SaveVersionAndComputerInstallationStatus(string clientName, string clientVersion, int versionType, bool isServer, string realClientName);

        [OperationContract]
        void DeleteZipContent(int zipContentId);

        // Icebreaker Web Service Related Methods
        [OperationContract]
        string GetServerNameFromHostName(string machineName, string hostName);

        [OperationContract]
        string GetServerNameFromHostNameWithVersion(string machineName, string hostName, string version);

        [OperationContract]
        void UpdateComputerInstallationStatus(string clientName, bool isServer, string realClientName);

        [OperationContract]
        string GetImageWebPath(string clientName, Guid scriptGuid);

        [OperationContract]
        IList<string> GetImageSubDirectories(string clientName, Guid scriptGuid);

        /// <summary>
        /// The extension filter arrives as a plain string array alongside the other arguments. A
        /// null array reaches the service as null.
        /// </summary>
        [OperationContract]
        IList<WebImage> GetImageData(string clientName, Guid scriptGuid, string directoryName, string fileName, string[] validImageExtensions);

        [OperationContract]
        void UploadImage(FileInfo fileInfo);

        [OperationContract]
        void UploadLanmetroImage(FileInfo fileInfo);

        [OperationContract]
        void UploadFont(FileInfo fileInfo);

        [OperationContract]
        WebFolderContent GetTemplateFonts(string clientName, Guid scriptGuid);

        [OperationContract]
        void UploadTemplateScript(FileInfo fileInfo);

        [OperationContract]
        void DeleteTemplateScript(Guid scriptGuid);

        [OperationContract]
        void DeleteScriptImages(Guid scriptGuid);

        [OperationContract]
        IList<string> GetVendors(string machineName);

        [OperationContract]
        void SetVendor(string machineName, string vendorName);

        [OperationContract]
        IList<VendorProfileCategory> GetVendorProfileCategory(string machineName);

        [OperationContract]
        void SetVendorCategory(string machineName, int categoryId, bool isVendorCategory);

        [OperationContract]
        void SaveInformation(string hostName, string path, bool isFolder, DateTime modifiedDateTime);

        [OperationContract]
        void SaveStoreInformation(string machineId, string importFilePath, DateTime dateTime, string htId, string comPort, string papers, string status);

        [OperationContract]
        void SaveTeamViewerId(string clientName, string teamViewerID);

        [OperationContract]
        string GetZipHashCode(string clientName, string zipName, string zipDescription);

        [OperationContract]
        bool IsClientExists(string clientName);

        /// <summary>
        /// WCF requires every operation name in a contract to be unique, so these variants carry
        /// separate names instead of being overloads. An overload without an explicit Name on
        /// OperationContract would stop the service from loading.
        /// </summary>
        [OperationContract]
        void SaveClient(string clientName, string teamViewerID, string storeName, string version);

        [OperationContract]
        void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName);

        [OperationContract]
        void SaveClientWithRealNameAndDemo(string clientName, string teamViewerID, string storeName, string version, string realClientName, bool isDemoStore);

        [OperationContract]
        void SaveClientWithRealNameAndDownloadCode(string clientName, string teamViewerID, string storeName, string version, string realClientName, string downloadCode);

        [OperationContract]
        void SaveStore(string clientName, string storeName, string storeContactPerson, string storeContactInfo);

        [OperationContract]
        void SaveStoreWithDemo(string clientName, string storeName, string storeContactPerson, string storeContactInfo, bool isDemoStore);

        [OperationContract]
        void SaveStoreWithDownloadCode(string clientName, string storeName, string storeContactPerson, string storeContactInfo, string downloadCode);

        [OperationContract]
        string GetRolloutMsiVersion(string clientName);

        [OperationContract]
        string GetRolloutCustomerMsiVersion(string clientName, string customerNumber);

        [OperationContract]
        string GetCustomerCodes(string clientName);

        /// <summary>
        /// The Model namespace is not imported, so this parameter type has to be written fully
        /// qualified.
        /// </summary>
        [OperationContract]
        void SaveStatistics(Melrania.ReleaseReporting.ReportingData.Model.Statistics statistics);


        // Print Shop Integration
        [OperationContract]
        long SaveOrder(ReleaseReporting.ReportingData.Data.Order order);

        /// <summary>
        /// The partly qualified names in SaveOrder and here resolve through the enclosing Melrania
        /// namespace to Melrania.ReleaseReporting.ReportingData.Data, the namespace the file
        /// imports.
        /// </summary>
        [OperationContract]
        void SaveAddress(ReleaseReporting.ReportingData.Data.Address address);

        [OperationContract]
        void SaveOrderStatus(string clientName, long orderNumber, int statusCode, string message);

        [OperationContract]
        IList<OrderOut> GetNewOrders(string clientName, Guid printPoolKey);

        /// <summary>
        /// It returns a bare Stream, which WCF can send as a streamed response when the binding's
        /// transfer mode allows it. The caller reads the stream and is responsible for closing it.
        /// </summary>
        [OperationContract]
        System.IO.Stream GetFileStream(string clientName, string path);

        [OperationContract]
        IList<Address> GetAddresses(string clientName);

        [OperationContract]
        string GetCustomerNameFromClient(string clientName);

        [OperationContract]
        Guid GetPrintPoolKey(string clientName);

        [OperationContract]
        OrderStatusOut GetOrderStatus(string clientName, long orderNumber);

        [OperationContract]
        IList<UserOut> GetPrintShopActiveUsers(string clientName);

        [OperationContract]
        void UpdateOrderSentStatus(UserOut userOut, long orderNumber, string clientName);

        [OperationContract]
        Order GetOrder(long orderNumber, string clientName);
        // Print Shop Integration


        [OperationContract]
        void StoreDigitalSign(string clientName, Guid publicationId, List<ScreenOut> listScreens, string name, string imageName,
        DateTime datefrom, DateTime dateto, TimeSpan timefrom, TimeSpan timeto, string weekdays);

        /// <summary>
        /// It takes the same pair of client name and publication Guid that StoreDigitalSign
        /// receives.
        /// </summary>
        [OperationContract]
        void DeleteDigitalSign(string clientName, Guid publicationId);

        /// <summary>
        /// A list of publication ids goes in, and all results come back wrapped in a single
        /// container object rather than as a list.
        /// </summary>
        [OperationContract]
        DigitalSignagePublicationOutContainer GetDigitalSignagePublications(string clientName, List<Guid> publicationId);

        [OperationContract]
        List<ScreenOut> GetStoreScreens(string clientName);

        [OperationContract]
        List<ScreenOut> GetPublicationScreens(string clientName, Guid publicationId);

        /// <summary>
        /// It takes the same FileInfo message shape as the other uploads, so the streaming and
        /// header rules described on that class apply here too.
        /// </summary>
        [OperationContract]
        void UploadDigitalSignageImage(FileInfo fileInfo);

        [OperationContract]
        void UpdateDigitalSginagePublication(string clientName, DigitalSignagePublicationOut digitalSignagePublicationOut);

        [OperationContract]
        bool PublicationExists(string clientName, Guid publicationId);


        [OperationContract]
        string GetStoreIDFromHostName(string machineName, string hostName);

        [OperationContract]
        void UpdateDORTELORClientsDownloadsJobsStatusUncheck(string clientName);

        [OperationContract]
        bool IsLanmetroTestServer(string machineName, string hostName);

        [OperationContract]
        void UpdateDORTELORServerDownloadsJobsStatusUncheck(string clientName);

        /// <summary>
        /// This upload also takes a FileInfo, so it follows the same single-body and header rules.
        /// </summary>
        [OperationContract]
        void UploadIxlerelPriceFile(FileInfo fileInfo);

        [OperationContract]
        void DeleteZipSQLFileAndWebImages(int zipContentId);

        [OperationContract]
        void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray, string clientName);

        [OperationContract]
        void SaveMELRANIAUpdaterServiceStatus(bool status, string clientName);

        // Request for SapId
        [OperationContract]
        string GetSapId(int storeId, string clientName);

        // Request for PrintApi token id
        [OperationContract]
        string GetPrintApiToken(int storeId, string clientName);

        // Request for store ownership changes
        [OperationContract]
        string CheckStoreOwnerShipChanges(int storeId, string clientName);

        /// <summary>
        /// CheckStoreOwnerShipChanges above returns a string, whereas this operation reports its
        /// outcome as a bool.
        /// </summary>
        [OperationContract]
        bool SwitchStoreOwnerShip(int storeId, string clientName);
    }
}
