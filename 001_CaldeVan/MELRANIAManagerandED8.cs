/*
 * Exposes server operations to remote callers by forwarding each call to one of three backing
 * services: release reporting (clients, stores, versions, downloads and logging), print shop
 * (orders and addresses) and digital signage. Most public methods first ask the release reporting
 * service whether it is up. If it is not, they return an empty or default value and do nothing
 * else. If it is, they run the call and turn any exception into a log entry plus a WCF
 * FaultException whose code is the method's name followed by " Error". The image and font methods
 * also read and write folders resolved from app settings: caller-supplied names are kept inside
 * their folder, special characters in file names are encoded, and SHA1 hashes of a folder's images
 * are cached in an XML file that is rebuilt when the folder's files change.
 */
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using Melrania.ReleaseReporting.ReportingService;
using Melrania.ReleaseReporting.ReportingData.Model;

namespace Melrania.CaldeVan
{
    /// <summary>
    /// Failures are logged with LoggDirection.ServerToEd8 and with the caller's client or machine
    /// name where the method has one, otherwise with an empty name, so the log shows which endpoint
    /// failed.
    /// </summary>
    public class MELRANIAManagerandED8 : ILTGManagerandED8
    {
        /// <summary>
        /// Used for nearly everything: the availability check in IsServiceIsUp, every SaveLogg call
        /// in the catch blocks, and the client, store, version and download data.
        /// </summary>
        private IReleaseReportingService _iReleaseReportingService;
        /// <summary>
        /// Backs the order, address, print pool key and active user methods; failures in its calls
        /// are still logged through the release reporting service.
        /// </summary>
        private IPrintShopService _iPrintShopService;
        /// <summary>
        /// Backs the signage publication and screen methods and supplies the root folder for
        /// uploaded signage images.
        /// </summary>
        private IDigitalSignageService _iDigitalSignageService;

        /// <summary>
        /// Each instance builds its own concrete services here, so nothing is injected and other
        /// implementations can only be used by changing this constructor.
        /// </summary>
        public MELRANIAManagerandED8()
        {
            //Set up the datalayer substitute that allows data transactions to the webservice.
            _iReleaseReportingService = new ReleaseReportingService();
            _iPrintShopService = new PrintShopService();
            _iDigitalSignageService = new DigitalSignageService();
        }

        /// <summary>
        /// Echoes the number into a fixed sentence without any service check; for 5 it returns "You
        /// entered: 5".
        /// </summary>
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        /// <summary>
        /// Returns the downloads matching name, id and file name, passing 0 as the download type
        /// and false as the last flag; GetPublishedDownloads makes the same call with a type chosen
        /// by the caller.
        /// </summary>
        public IList<Download> GetDownload(string name, Guid id, string fileName)
        {
            // Starts as an empty list so the caller gets an empty result, not null, when the
            // service is down.
            IList<Download> download = new List<Download>();
            if (IsServiceIsUp())
            {
                try
                {
                    download = _iReleaseReportingService.GetDownloads(name, id, fileName, 0, false);
                }
                catch (Exception ex)
                {
                    // The client name goes into the log so the failing client can be traced; only
                    // the exception message travels on to the remote caller, not the stack trace.
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetDownload", DateTime.Now, (int) LoggDirection.ServerToEd8, name);
                    // A named fault code such as "GetDownload Error" lets the remote caller tell
                    // which operation failed.
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetDownload Error"));
                }
            }
            return download;
        }
        /// <summary>
        /// Same lookup as GetDownload, but downloadType is passed through instead of 0.
        /// </summary>
        public IList<Download> GetPublishedDownloads(string name, Guid id, string fileName, int downloadType)
        {
            IList<Download> downloads = new List<Download>();
            if (IsServiceIsUp())
            {
                try
                {
                    downloads = _iReleaseReportingService.GetDownloads(name, id, fileName, downloadType, false);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetPublishedDownloads", DateTime.Now, (int) LoggDirection.ServerToEd8, name);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetPublishedDownloads Error"));
                }
            }
            return downloads;
        }

        /// <summary>
        /// Asks for the single auto-sync download of the given type for name and id.
        /// </summary>
        public Download GetAutoSyncPublishedDownload(string name, Guid id, int downloadType)
        {
            // A new, empty Download is returned when the service is down, so in that case the
            // caller receives an object rather than null.
            Download download = new Download();
            if (IsServiceIsUp())
            {
                try
                {
                    download = _iReleaseReportingService.GetAutoSyncPublishedDownload(name, id, downloadType);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetAutoSyncPublishedDownloads", DateTime.Now, (int)LoggDirection.ServerToEd8, name);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetAutoSyncPublishedDownloads Error"));
                }
            }
            return download;
        }

        /// <summary>
        /// Stores the download with its status; clientName is used only for the log entry if saving
        /// fails.
        /// </summary>
        public void SaveDownload(Download download, DownloadStatus downloadStatus, string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveDownload(download, downloadStatus);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveDownload", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveDownload Error"));
                }
            }
        }

        /// <summary>
        /// Writes the uploaded stream to the SavePath folder as &lt;id&gt;.sql, replacing any
        /// earlier file with the same id.
        /// </summary>
        public void UploadFile(FileInfo fileInfo)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    // Save file
                    string filePath = GetUploadSaveFilePath(fileInfo.id);
                    // The stream is decoded as UTF-8 text and written back with WriteAllText, so
                    // the saved file holds the decoded text rather than a byte-for-byte copy;
                    // disposing the reader also closes the upload stream.
                    using (StreamReader reader = new StreamReader(fileInfo.fileStrem, Encoding.UTF8))
                    {
                        string retStr = reader.ReadToEnd();
                        System.IO.File.WriteAllText(filePath, retStr);
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UploadFile", DateTime.Now, (int) LoggDirection.ServerToEd8, fileInfo.ClientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UploadFile Error"));
                }
            }
        }

        /// <summary>
        /// Saves the uploaded text to one fixed file path whatever fileInfo.id or DirectoryName
        /// hold, overwriting the previous contents on each upload.
        /// </summary>
        public void UploadIxlerelPriceFile(FileInfo fileInfo)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    // Save file
                    using (StreamReader reader = new StreamReader(fileInfo.fileStrem, Encoding.UTF8))
                    {
                        string retStr = reader.ReadToEnd();
                        // If the target folder does not exist, WriteAllText throws, and the error
                        // is logged and returned as a fault.
                        System.IO.File.WriteAllText(@"C:\Ixlerel\EuroPrices.txt", retStr);
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UploadIxlerelPriceFile", DateTime.Now, (int)LoggDirection.ServerToEd8, fileInfo.ClientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UploadIxlerelPriceFile Error"));
                }
            }
        }
         
        /// <summary>
        /// Removes the .sql file that UploadFile stored for this id; a file that is already gone is
        /// not treated as an error.
        /// </summary>
        public void DeleteFile(string id, string clientName, string fileName)
        {
            if (IsServiceIsUp())
            {
                string path = ConfigurationManager.AppSettings.Get("SavePath");
                try
                {
                    // Here id is a plain string rather than a Guid, so it is checked by
                    // CombineInsideFolder against SavePath before the path is built.
                    string filePath = CombineInsideFolder(path, id + ".sql");
                    // Check if file exists with its full path    
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "DeleteFile", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("DeleteFile Error"));
                }
            }
        }

        /// <summary>
        /// Records the version string and version type reported by the client.
        /// </summary>
        public void SaveVersion(string clientName, string clientVersion, int versionType)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveVersion(clientName, clientVersion, versionType);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveVersion", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveVersion Error"));
                }
            }
        }

        /// <summary>
        /// Looks up the server name for hostName; machineName only identifies the caller in the
        /// error log.
        /// </summary>
        public string GetServerNameFromHostName(string machineName, string hostName)
        {
            string serverName = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    serverName = _iReleaseReportingService.GetServerNameFromHostName(hostName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetServerNameFromHostName", DateTime.Now, (int) LoggDirection.ServerToEd8, machineName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetServerNameFromHostName Error"));
                }
            }
            return serverName;
        }

        /// <summary>
        /// Like GetServerNameFromHostName, but also sends the caller's version to the lookup.
        /// </summary>
        public string GetServerNameFromHostNameWithVersion(string machineName, string hostName, string version)
        {
            string serverName = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    serverName = _iReleaseReportingService.GetServerNameFromHostNameWithVersion(hostName, version);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetServerNameFromHostNameWithVersion", DateTime.Now, (int) LoggDirection.ServerToEd8, machineName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetServerNameFromHostNameWithVersion Error"));
                }
            }
            return serverName;
        }
      
        /// <summary>
        /// Saves the version together with the server flag and the real client name in one service
        /// call.
        /// </summary>
        public void SaveVersionAndComputerInstallationStatus(string clientName, string clientVersion, int versionType, bool isServer, string realClientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveVersionAndComputerInstallationStatus(clientName, clientVersion, versionType, isServer, realClientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveVersionAndComputerInstallationStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveVersionAndComputerInstallationStatus Error"));
                }
            }
        }

        /// <summary>
        /// Updates only the server flag and real name, without a version; errors are logged and
        /// reported under the name UpdateInstallationStatus rather than the method's own name.
        /// </summary>
        public void UpdateComputerInstallationStatus(string clientName, bool isServer, string realClientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.UpdateComputerInstallationStatus(clientName, isServer, realClientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UpdateInstallationStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UpdateInstallationStatus Error"));
                }
            }
        }

        /// <summary>
        /// Removes the zip content record by id; no client name is known here, so failures are
        /// logged with an empty name.
        /// </summary>
        public void DeleteZipContent(int zipContentId)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.DeleteZipContent(zipContentId);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "DeleteZipContent", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("DeleteZipContent Error"));
                }
            }
        }

        /// <summary>
        /// Deletes the SQL file images first and the zip content second; if the first call throws,
        /// the second does not run and the zip content stays in place.
        /// </summary>
        public void DeleteZipSQLFileAndWebImages(int zipContentId)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.DeleteSQLFileImages(zipContentId);
                    _iReleaseReportingService.DeleteZipContent(zipContentId);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "DeleteZipSQLFileAndWebImages", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("DeleteZipSQLFileAndWebImages Error"));
                }
            }
        }

        /// <summary>
        /// Saves a printer and tray description for the named client.
        /// </summary>
        public void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray, string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SavePrinterTrayInformation(printerTray, clientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SavePrinterTrayInformation", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SavePrinterTrayInformation Error"));
                }
            }
        }

        /// <summary>
        /// Reads, changes and saves the client record, changing only the updater-installed flag; an
        /// unknown client name is skipped without any error.
        /// </summary>
        public void SaveMELRANIAUpdaterServiceStatus(bool status, string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    Client client = _iReleaseReportingService.GetClient(clientName);
                    if (client != null)
                    {
                        client.MELRANIAUpdaterServiceInstalled = status;
                        _iReleaseReportingService.SaveClient(client);
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveMELRANIAUpdaterServiceStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveMELRANIAUpdaterServiceStatus Error"));
                }
            }
        }

        /// <summary>
        /// Returns the web form of the image folder: the profile folder when scriptGuid is
        /// Guid.Empty, otherwise the folder named after the script guid, both under the
        /// ImageWebPath setting.
        /// </summary>
        public string GetImageWebPath(string clientName, Guid scriptGuid)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    // Returning inside the try means a failed profile lookup or a missing setting
                    // becomes a logged fault; when the service is down the else branch returns an
                    // empty string.
                    return GetImagePath(clientName, scriptGuid, true);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetImageWebPath", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetImageWebPath Error"));
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Lists the names of the folders directly under the local image folder, leaving out the
        /// fonts folder so callers see only image groups; a missing folder gives an empty list.
        /// </summary>
        public IList<string> GetImageSubDirectories(string clientName, Guid scriptGuid)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    string fullDirectoryPath = GetImagePath(clientName, scriptGuid, false);
                    IList<string> listSubDirectories = new List<string>();
                    if (Directory.Exists(fullDirectoryPath))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(fullDirectoryPath);
                        foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                        {
                            // Fonts share the image folder tree but live in _FontsFolderName,
                            // which GetTemplateFonts reads instead.
                            if (subDir.Name != _FontsFolderName)
                                listSubDirectories.Add(subDir.Name);
                        }
                    }
                    return listSubDirectories;
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetImageSubDirectories", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetImageSubDirectories Error"));
                }
            }
            else
                return new List<string>();
        }

        /// <summary>
        /// Returns the images of one subfolder: the whole folder when fileName is empty, otherwise
        /// just the named file.
        /// </summary>
        public IList<WebImage> GetImageData(string clientName, Guid scriptGuid, string directoryName, string fileName, string[] validImageExtensions)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    // directoryName comes from the caller, so it is checked to stay inside the
                    // profile or script folder before it is used.
                    string fullDirectoryPath = CombineInsideFolder(GetImagePath(clientName, scriptGuid, false), directoryName);
                    
                    // Null and empty fileName both take the folder branch; GetUseImageXml decides
                    // whether the folder's XML cache is read and written.
                    if (string.IsNullOrEmpty(fileName))
                        return GetImageFolderContent(fullDirectoryPath, directoryName, validImageExtensions, GetUseImageXml());
                    else 
                        return GetWebImage(fullDirectoryPath, directoryName, fileName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetImageData", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetImageData Error"));
                }
            }
            else
                return new List<WebImage>();
        }

        /// <summary>
        /// Saves an uploaded image into the profile or script image folder chosen by
        /// fileInfo.ClientName and fileInfo.id, in the subfolder named by fileInfo.DirectoryName.
        /// </summary>
        public void UploadImage(FileInfo fileInfo)
        {
            SaveUploadedWebFile(fileInfo, "UploadImage");
        }

        /// <summary>
        /// Saves into the LocalImagePath folder itself rather than a profile or script folder; the
        /// method name passed on is "UploadImage", so logs and fault codes for this upload carry
        /// that name.
        /// </summary>
        public void UploadLanmetroImage(FileInfo fileInfo)
        {
            SaveUploadedLanmetroWebFile(fileInfo, "UploadImage");
        }

        /// <summary>
        /// Overwrites DirectoryName on the caller's object so every font lands in the fonts
        /// subfolder, whatever directory the client sent.
        /// </summary>
        public void UploadFont(FileInfo fileInfo)
        {
            fileInfo.DirectoryName = _FontsFolderName;
            SaveUploadedWebFile(fileInfo, "UploadFont");
        }

        /// <summary>
        /// Returns null, not an empty container, when the service is down or the fonts folder does
        /// not exist; otherwise it returns the decoded name of every file in that folder.
        /// </summary>
        public WebFolderContent GetTemplateFonts(string clientName, Guid scriptGuid)
        {
            WebFolderContent content = null;
            if (IsServiceIsUp())
            {
                try
                {
                    // Path.Combine is used directly because the folder name is the fixed constant,
                    // not caller input.
                    string fullDirectoryPath = Path.Combine(GetImagePath(clientName, scriptGuid, false), _FontsFolderName);
                    if (Directory.Exists(fullDirectoryPath))
                    {
                        content = new WebFolderContent();
                        content.RelativeDirectory = _FontsFolderName;
                        content.FileNames = new List<string>();    
                        foreach (string fileNameWithPath in Directory.GetFiles(fullDirectoryPath))
                        {
                            // Stored names are in the {code} form produced by GetSafeUrlName, and
                            // decoding gives back the name the client uploaded; for example
                            // "a{35}b.ttf" becomes "a#b.ttf".
                            content.FileNames.Add(GetNameFromSafeName(Path.GetFileName(fileNameWithPath)));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetTemplateFonts", DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetTemplateFonts Error"));
                }
            }
            return content;
        }

        /// <summary>
        /// Keeps two copies of a template script in step: one in SavePath named &lt;id&gt;.sql and
        /// one with the same file name in the script's local image folder.
        /// </summary>
        public void UploadTemplateScript(FileInfo fileInfo)
        {          
            if (IsServiceIsUp())
            {
                try
                {
                    // First save the upload as if not from a publication
                    string uploadSavePath = GetUploadSaveFilePath(fileInfo.id);

                    // Check if the fileInfo is a publication script originating image or an uploaded template as such
                    string uploadFileName = Path.GetFileName(uploadSavePath);
                    // The local folder named after fileInfo.id under LocalImagePath;
                    // GetImageBasePath creates the base folder when needed.
                    string scriptImagePath = GetScriptImagePath(fileInfo.id, false);
                    // For id G this is LocalImagePath\G\G.sql, the copy that publications draw on.
                    string uploadedScriptSavedPath = Path.Combine(scriptImagePath, uploadFileName);

                    // An empty DirectoryName marks a direct template upload: its stream is saved
                    // first and then copied into the script folder.
                    if (string.IsNullOrEmpty(fileInfo.DirectoryName))
                    {
                        // UploadFile runs its own service check and catch, so a failure there
                        // arrives here as a FaultException and is logged and wrapped a second
                        // time.
                        UploadFile(fileInfo);

                        // The upload is a template script, look for any use by a publication
                        if (!Directory.Exists(scriptImagePath)) Directory.CreateDirectory(scriptImagePath);
                        // Copy the template script to make it available for publications
                        File.Copy(uploadSavePath, uploadedScriptSavedPath, true);
                    }
                    else // it´s from a publication
                    {
                        // Publications always precedes template script, copy the script from publication to upload dir
                        if (File.Exists(uploadedScriptSavedPath))
                        {
                            // The upload stream is not read in this branch; the server's existing
                            // script copy replaces whatever SavePath holds for this id.
                            File.Copy(uploadedScriptSavedPath, uploadSavePath, true);
                        }
                        else
                        {
                            // Thrown inside the try, so it is logged and returned as an
                            // "UploadTemplateScript Error" fault that carries this message.
                            throw new Exception("Template script " + fileInfo.FileName + ", id " + fileInfo.id.ToString() + " doesn´t exist on server.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UploadTemplateScript", DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UploadTemplateScript Error"));
                }
            }
        }

        /// <summary>
        /// Only the script's image folder is removed; the &lt;id&gt;.sql file in SavePath is left
        /// as it is.
        /// </summary>
        public void DeleteTemplateScript(Guid scriptGuid)
        {
            if (IsServiceIsUp())
            {
                DeleteScriptImages(scriptGuid);
            }
        }

        /// <summary>
        /// Deletes the script's local image folder and everything in it, including fonts and the
        /// copied script; a folder that does not exist is ignored.
        /// </summary>
        public void DeleteScriptImages(Guid scriptGuid)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    string scriptImagePath = GetScriptImagePath(scriptGuid, false);
                    if (Directory.Exists(scriptImagePath)) Directory.Delete(scriptImagePath, true);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "DeleteScriptImages", DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    // The fault code here is "DeleteTemplateScript Error", while the log entry
                    // names DeleteScriptImages.
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("DeleteTemplateScript Error"));
                }
            }
        }
        
        /// <summary>
        /// Reads the UseImageXml setting. Only "0" or "false", in any letter case and with
        /// surrounding spaces, turn the XML cache off; a missing or empty setting or any other
        /// value leaves it on.
        /// </summary>
        private bool GetUseImageXml()
        {
            try
            {
                string value = (ConfigurationManager.AppSettings.Get("UseImageXml") ?? "").Trim().ToLower();
                if ((value == "0") || (value == "false")) return false;
            }
            catch (Exception ex)
            {
                // A failure while reading the setting is logged but not raised, and the method
                // falls through to return true.
                _iReleaseReportingService.SaveLogg(ex.Message, "GetUseImageXmlFile", DateTime.Now, (int)LoggDirection.ServerToEd8, "");
            }
            return true;
        }

        /// <summary>
        /// Builds SavePath\&lt;guid&gt;.sql. The guid's text holds only hex digits and hyphens, so
        /// it is joined with Path.Combine directly.
        /// </summary>
        private string GetUploadSaveFilePath(Guid fileId)
        {
            string path = ConfigurationManager.AppSettings.Get("SavePath");
            return Path.Combine(path, fileId.ToString() + ".sql");
        }

        // A directory or file name from a caller must not lead out of the folder it is combined with
        private static string CombineInsideFolder(string folder, string name)
        {
            // The check itself is done by DigitalSignageService.IsUnderDirectory; the plain
            // Exception thrown here is caught by the calling public method, logged and turned into
            // a fault.
            if (!DigitalSignageService.IsUnderDirectory(folder, name))
                throw new Exception("'" + name + "' is outside the folder " + folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Guid.Empty selects the client's profile folder; any other guid selects the script folder
        /// named after it.
        /// </summary>
        private string GetImagePath(string clientName, Guid scriptGuid, bool webPath)
        {
            if (scriptGuid == Guid.Empty)
                return GetProfileImagePath(clientName, webPath);
            else
                return GetScriptImagePath(scriptGuid, webPath);
        }

        /// <summary>
        /// With webPath true it returns the ImageWebPath setting for paths handed to clients; with
        /// false it returns LocalImagePath on this server's disk.
        /// </summary>
        private string GetImageBasePath(bool webPath)
        {
            string path;
            if (webPath)
            {
                path = ConfigurationManager.AppSettings.Get("ImageWebPath");
            }
            else
            {
                path = ConfigurationManager.AppSettings.Get("LocalImagePath");
            }
            // An empty or missing setting stops the call, so no path is ever built from an empty
            // base.
            if (string.IsNullOrEmpty(path)) throw new Exception("Could not get base image path. Server setting '" + (webPath ? "ImageWebPath" : "LocalImagePath") + "' is empty.");
            // Only the local folder is created on demand; the web path is never touched on disk.
            if (!webPath && !Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        private string GetProfileImagePath(string clientName, bool webPath)
        {
            string fullDirectoryPath = "";
            string profileName = _iReleaseReportingService.GetProfileFromHostName(clientName); // Throws exception if client not exists
            // A profile name that comes back empty is handled the same way as a missing client and
            // raised below.
            if (!string.IsNullOrEmpty(profileName))
            {
                fullDirectoryPath = Path.Combine(GetImageBasePath(webPath), profileName);
                // Path.Combine joins with backslashes, so for a web path "images\Profile" becomes
                // "images/Profile".
                if (webPath) fullDirectoryPath = fullDirectoryPath.Replace('\\', '/'); // Use web representation of path 
            }
            else
                throw new Exception("Could not get profile from clientName " + clientName);
            return fullDirectoryPath;
        }

        private string GetScriptImagePath(Guid scriptGuid, bool webPath)
        {
            // The guid's text form is the folder name, giving LocalImagePath\<guid> for local use.
            string fullDirectoryPath = Path.Combine(GetImageBasePath(webPath), scriptGuid.ToString());
            if (webPath) fullDirectoryPath = fullDirectoryPath.Replace('\\', '/'); // Use web representation of path 
            return fullDirectoryPath;
        }

        /// <summary>
        /// Creates the folder if needed and writes the upload under its encoded name, overwriting
        /// any file of that name. It then removes the folder's XML image cache so the next listing
        /// rebuilds it.
        /// </summary>
        private static void CreateDiscFileFromUpload(string fullDirectoryPath, FileInfo fileInfo)
        {
            if (!Directory.Exists(fullDirectoryPath)) 
                Directory.CreateDirectory(fullDirectoryPath);

            // GetSafeUrlName runs before the folder check, so the name that is checked is the
            // encoded one that is actually written.
            using (Stream stream = new FileStream(CombineInsideFolder(fullDirectoryPath, GetSafeUrlName(fileInfo.FileName)), FileMode.Create))
            {
                // Copies from the stream's current position; the calling method closes the stream
                // afterwards.
                fileInfo.fileStrem.CopyTo(stream);
            }

            // Trailing separators are trimmed first because GetFileName returns an empty string
            // for a path that ends in a separator; "...\Banners\" gives "Banners".
            string directoryName = Path.GetFileName(fullDirectoryPath.TrimEnd(new char[] { '\\', '/' }));
            // The cache name matches the one GetImageFolderContent uses when the directory name is
            // a single folder, for example Banners\Banners.xml.
            if (!string.IsNullOrEmpty(directoryName))
                ImageFileXml.DeleteFile(Path.Combine(fullDirectoryPath, directoryName + ".xml"));
        }

        /// <summary>
        /// Returns a list holding the one requested image with its hash, or an empty list if the
        /// file does not exist.
        /// </summary>
        private static IList<WebImage> GetWebImage(string fullDirectoryPath, string directoryName, string fileName)
        {
            IList<WebImage> listImages = new List<WebImage>();
            // The client sends the plain name, so it is encoded the same way as on upload to find
            // the stored file; the WebImage keeps the plain name.
            string fullImagePath = CombineInsideFolder(fullDirectoryPath, GetSafeUrlName(fileName));
            if (File.Exists(fullImagePath))
            {
                // SHA1.Create returns a disposable hasher, released when the using block ends.
                using (SHA1 sha = System.Security.Cryptography.SHA1.Create())
                {
                    listImages.Add(CreateWebImage(fullImagePath, directoryName, fileName, sha));
                }
            }
            return listImages;
        }

        /// <summary>
        /// Treats the folder's XML file as a cache of image hashes. If the cache header matches the
        /// folder's current file count and its newest creation and write times, the stored list is
        /// returned without hashing. Otherwise every matching file is hashed again and, when
        /// allowed, the cache is rewritten.
        /// </summary>
        private static IList<WebImage> GetImageFolderContent(string fullDirectoryPath, string directoryName, string[] validImageExtensions, bool useImageXml)
        {
            // Null means "no usable list yet" and drives the rebuild below; if nothing fills it,
            // it becomes an empty list at the end.
            IList<WebImage> listImages = null;
            if (Directory.Exists(fullDirectoryPath))
            {                                       
                var listFileInfo = GetImageFiles(fullDirectoryPath, validImageExtensions);
                ImageHeaderInfo headerInfo = null;
                string xmlName = "";
                string imageXmlFilePath = "";

                if (useImageXml)
                {
                    // Get the merged header information representing the group of files belonging to the directory
                    headerInfo = ImageFileXml.GetDiscFilesImageHeaderInfo(listFileInfo);

                    // If count, CreationTime and WriteTime is equal the web images are already in the xml file, use those images
                    xmlName = directoryName + ".xml";
                    imageXmlFilePath = Path.Combine(fullDirectoryPath, xmlName);

                    ImageHeaderInfo xmlHeaderInfo = ImageFileXml.ReadXmlHeaderInfo(imageXmlFilePath);
                    // All three values must match: the image count, the latest creation time and
                    // the latest write time, compared exactly to the tick.
                    if ((xmlHeaderInfo != null) && (xmlHeaderInfo.ImageCount == headerInfo.ImageCount))
                    {
                        if (xmlHeaderInfo.LastCreationTime.Ticks == headerInfo.LastCreationTime.Ticks)
                        {
                            if (xmlHeaderInfo.LastWriteTime.Ticks == headerInfo.LastWriteTime.Ticks)
                            {
                                listImages = ImageFileXml.ReadXmlWebImages(imageXmlFilePath, directoryName);
                                // Check that images in <imagefiles> equals declared xml ImageCount, else incorrect collection needs to be redone
                                if ((listImages != null) && (listImages.Count != xmlHeaderInfo.ImageCount))
                                {
                                    // Resetting the list to null sends the code into the rebuild
                                    // below, and the count stored in the XML is cleared as well.
                                    listImages = null;
                                    ImageFileXml.ClearXmlImageCount(imageXmlFilePath);
                                }
                            }
                        }
                    }
                }

                // A folder with no matching files skips hashing and XML writing and ends as an
                // empty list.
                if ((listImages == null) && listFileInfo.Any())
                {
                    listImages = new List<WebImage>();
                    // One SHA1 instance is reused for every file in the folder.
                    using (SHA1 sha = System.Security.Cryptography.SHA1.Create())
                    {
                        foreach (System.IO.FileInfo fileInfo in listFileInfo)
                        {
                            listImages.Add(CreateWebImage(fileInfo.FullName, directoryName, fileInfo.Name, sha));
                        }
                    }                                       
                    
                    if (useImageXml)
                    {
                        // The search pattern matches the temporary XML files this method wrote for
                        // this folder earlier the same day; a new cache is written only when
                        // ValidateCreateNewImageXmlFile allows it.
                        if (ImageFileXml.ValidateCreateNewImageXmlFile(fullDirectoryPath, xmlName + DateTime.Now.ToString("yyyyMMdd") + "*.xml"))
                        {
                            // The cache is first written to a file with a millisecond timestamp in
                            // its name and then moved onto the real XML name, so the full content
                            // exists before it takes the cache's name.
                            string imageTempXmlFilePath = imageXmlFilePath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml";
                            ImageFileXml.SaveImageFolderXmlFile(imageTempXmlFilePath, directoryName, headerInfo, listImages);
                            ImageFileXml.MoveXmlFile(imageTempXmlFilePath, imageXmlFilePath);
                        }
                    }
                }
            }
            if (listImages == null) listImages = new List<WebImage>();
            return listImages;
        }

        /// <summary>
        /// Keeps only files whose extension appears in validImageExtensions, ignoring case. The
        /// extension includes its leading dot, as in ".png". Subfolders are not searched.
        /// </summary>
        private static IEnumerable<System.IO.FileInfo> GetImageFiles(string fullDirectoryPath, string[] validImageExtensions)
        {
            DirectoryInfo folderInfo = new DirectoryInfo(fullDirectoryPath);
            return folderInfo.GetFiles().AsEnumerable().Where(f => validImageExtensions.Contains(f.Extension, new StringEqualityComparer()));
        }

        /// <summary>
        /// The file name is decoded back to the client's form, and the hash is the uppercase hex of
        /// the file's SHA1.
        /// </summary>
        private static WebImage CreateWebImage(string fullPath, string directoryName, string fileName, HashAlgorithm sha)
        {
            return new WebImage
            {
                Directory = directoryName,
                FileName = GetNameFromSafeName(fileName),
                HashCode = ComputeHash(fullPath, sha)
            };
        }

        // Check if filename matches special characters
        private static string GetSafeUrlName(string fileName)
        {
            // Each listed character is replaced by its character code in braces: '+' becomes
            // "{43}", '#' becomes "{35}" and '?' becomes "{63}", so "a+b#.png" is stored as
            // "a{43}b{35}.png".
            char[] specialChars = {'+', '#', '?'}; // Add or remove special chars
            foreach (char specialChar in specialChars)
            {
                if (fileName.Contains(specialChar))
                    fileName = fileName.Replace(specialChar.ToString(), "{" + ((int)specialChar).ToString() + "}");
            }                
            return fileName;
        }

        /// <summary>
        /// Reverses GetSafeUrlName by walking each {...} pair. Only text that reads back
        /// identically after parsing to an int and printing again is replaced by that character, so
        /// "{043}", "{+43}" and "{x}" stay as written.
        /// </summary>
        private static string GetNameFromSafeName(string fileName)
        {
            // The loop stops when no '{' follows the last '}' searched from, or when the next '}'
            // is not at least two characters after the '{'.
            for (int iRefStart = fileName.IndexOf("{", 0), iRefEnd = fileName.IndexOf("}", 0); iRefStart >= 0 && iRefEnd > iRefStart + 1; iRefStart = fileName.IndexOf("{", iRefEnd + 1), iRefEnd = fileName.IndexOf("}", iRefEnd + 1))
            {
                string refName = fileName.Substring(iRefStart + 1, iRefEnd - iRefStart - 1);
                int refCode;
                if (Int32.TryParse(refName, out refCode))
                {
                    if (refCode.ToString() == refName)
                    {
                        char refChar = (char)refCode;
                        // Replace swaps every occurrence of this code at once, not only the one
                        // found at iRefStart.
                        fileName = fileName.Replace("{" + refName + "}", refChar.ToString());
                        // The string has shrunk by the code's length minus one, so iRefEnd moves
                        // back to sit on the inserted character. For "a{43}b", iRefEnd goes from 4
                        // to 1 and the next searches start at index 2.
                        iRefEnd -= ("{" + refName + "}").Length - 1;
                    }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Writes an upload into the profile or script image folder plus fileInfo.DirectoryName,
        /// then closes the upload stream in the finally block whether or not the write succeeded.
        /// </summary>
        private void SaveUploadedWebFile(FileInfo fileInfo, string callingMethod)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    // fileInfo.id doubles as the script guid, so Guid.Empty sends the file to the
                    // client's profile folder; DirectoryName is checked to stay inside that
                    // folder.
                    CreateDiscFileFromUpload(CombineInsideFolder(GetImagePath(fileInfo.ClientName, fileInfo.id, false), fileInfo.DirectoryName), fileInfo);
                }
                catch (Exception ex)
                {
                    // callingMethod names the public entry point in the log and in the fault code,
                    // for example "UploadFont Error".
                    _iReleaseReportingService.SaveLogg(ex.Message, callingMethod, DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode(callingMethod + " Error"));
                }
                finally
                {
                    if ((fileInfo != null) && (fileInfo.fileStrem != null)) 
                    {
                        fileInfo.fileStrem.Close();
                        fileInfo.fileStrem.Dispose();
                    }
                }
            }        
        }

        /// <summary>
        /// Same as SaveUploadedWebFile, but the target is LocalImagePath plus DirectoryName, with
        /// no client or script folder in between.
        /// </summary>
        private void SaveUploadedLanmetroWebFile(FileInfo fileInfo, string callingMethod)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    CreateDiscFileFromUpload(CombineInsideFolder(GetImageBasePath(false), fileInfo.DirectoryName), fileInfo);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, callingMethod, DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode(callingMethod + " Error"));
                }
                finally
                {
                    if ((fileInfo != null) && (fileInfo.fileStrem != null))
                    {
                        fileInfo.fileStrem.Close();
                        fileInfo.fileStrem.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Hashes the whole file and formats the result as hex without separators: BitConverter
        /// gives "A1-B2-...", and removing the dashes leaves 40 uppercase characters for SHA1.
        /// </summary>
        private static string ComputeHash(string filePath, HashAlgorithm hash)
        {
            // FileShare.Read lets other readers open the file while it is being hashed.
            using (FileStream fileToCheck = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return BitConverter.ToString(hash.ComputeHash(fileToCheck)).Replace("-", "");
            }
        }

        /// <summary>
        /// Returns the vendors known for the machine, or an empty list when the service is down.
        /// </summary>
        public IList<string> GetVendors(string machineName)
        {
            IList<string> vendors = new List<string>();
            if (IsServiceIsUp())
            {
                try
                {
                    vendors = _iReleaseReportingService.GetVendors(machineName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetVendors", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetVendors Error"));
                }
            }
            return vendors;
        }

        /// <summary>
        /// Assigns vendorName to the machine through the release reporting service.
        /// </summary>
        public void SetVendor(string machineName, string vendorName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SetVendor(machineName, vendorName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SetVendor", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SetVendor Error"));
                }
            }
        }

        /// <summary>
        /// Records a file or folder path seen on hostName together with its modification time.
        /// </summary>
        public void SaveInformation(string hostName, string path, bool isFolder, DateTime modifiedDateTime)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveInformation(hostName, path, isFolder, modifiedDateTime);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveInformation", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveInformation Error"));
                }
            }
        }

        /// <summary>
        /// Forwards one store import record with all its fields passed through as given.
        /// </summary>
        public void SaveStoreInformation(string machineId, string importFilePath, DateTime dateTime, string htId, string comPort, string papers, string status)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveStoreInformation(machineId, importFilePath, dateTime, htId, comPort, papers, status);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveStoreInformation", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveStoreInformation Error"));
                }
            }
        }

        /// <summary>
        /// Stores the ID received as teamViewerID for the named client.
        /// </summary>
        public void SaveTeamViewerId(string clientName, string teamViewerID)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveTeamViewerId(clientName, teamViewerID);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveTeamViewerId", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveTeamViewerId Error"));
                }
            }
        }

        /// <summary>
        /// Returns the hash stored for the named zip, or an empty string when the service is down.
        /// </summary>
        public string GetZipHashCode(string clientName, string zipName, string zipDescription)
        {
            string hashCode = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    hashCode= _iReleaseReportingService.GetZipHashCode(clientName, zipName, zipDescription);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetZipHashCode", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetZipHashCode Error"));
                }
            }
            return hashCode;
        }

        /// <summary>
        /// The result is false both when the client is unknown and when the service is down, so
        /// false alone does not show that the client is missing.
        /// </summary>
        public bool IsClientExists(string clientName)
        {
            bool isClientExists = false;
            if (IsServiceIsUp())
            {
                try
                {
                    isClientExists = _iReleaseReportingService.IsClientExists(clientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "IsClientExists", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("IsClientExists Error"));
                }
            }
            return isClientExists;
        }

        /// <summary>
        /// Passes the client's details to the release reporting service to be saved.
        /// </summary>
        public void SaveClient(string clientName, string teamViewerID, string storeName, string version)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveClient(clientName, teamViewerID, storeName, version);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveClient", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveClient Error"));
                }
            }
        }

        /// <summary>
        /// Same as SaveClient with the real client name added; unlike SaveClient, errors are logged
        /// with the client name.
        /// </summary>
        public void SaveClientWithRealName(string clientName, string teamViewerID, string storeName, string version, string realClientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveClientWithRealName(clientName, teamViewerID, storeName, version, realClientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveClientWithRealName", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveClientWithRealName Error"));
                }
            }
        }

        /// <summary>
        /// clientName is not sent to the service: only the store details are saved, and errors are
        /// logged with an empty name.
        /// </summary>
        public void SaveStore(string clientName, string storeName, string storeContactPerson, string storeContactInfo)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveStore(storeName, storeContactPerson, storeContactInfo);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveStore", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveStore Error"));
                }
            }
        }

        /// <summary>
        /// Uses the SaveClientWithRealName overload that also takes the demo-store flag.
        /// </summary>
        public void SaveClientWithRealNameAndDemo(string clientName, string teamViewerID, string storeName, string version, string realClientName, bool isDemoStore)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveClientWithRealName(clientName, teamViewerID, storeName, version, realClientName, isDemoStore);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveClientWithRealNameAndDemo", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveClientWithRealNameAndDemo Error"));
                }
            }
        }

        /// <summary>
        /// Uses the SaveClientWithRealName overload that takes a download code instead of the demo
        /// flag.
        /// </summary>
        public void SaveClientWithRealNameAndDownloadCode(string clientName, string teamViewerID, string storeName, string version, string realClientName, string downloadCode)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveClientWithRealName(clientName, teamViewerID, storeName, version, realClientName, downloadCode);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveClientWithRealNameAndDownloadCode", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveClientWithRealNameAndDownloadCode Error"));
                }
            }
        }

        /// <summary>
        /// Saves the store with the demo flag; unlike SaveStore, errors are logged with clientName.
        /// </summary>
        public void SaveStoreWithDemo(string clientName, string storeName, string storeContactPerson, string storeContactInfo, bool isDemoStore)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveStore(storeName, storeContactPerson, storeContactInfo, isDemoStore);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveStoreWithDemo", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveStoreWithDemo Error"));
                }
            }
        }

        /// <summary>
        /// Saves the store together with a download code.
        /// </summary>
        public void SaveStoreWithDownloadCode(string clientName, string storeName, string storeContactPerson, string storeContactInfo, string downloadCode)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SaveStore(storeName, storeContactPerson, storeContactInfo, downloadCode);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveStoreWithDownloadCode", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveStoreWithDownloadCode Error"));
                }
            }
        }

        /// <summary>
        /// The version does not depend on the client: clientName is neither passed on nor logged.
        /// </summary>
        public string GetRolloutMsiVersion(string clientName)
        {
            string version = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    version = _iReleaseReportingService.GetRolloutMsiVersion();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetRolloutMsiVersion", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetRolloutMsiVersion Error"));
                }
            }
            return version;
        }

        /// <summary>
        /// Returns the version for one customer number; clientName is not used.
        /// </summary>
        public string GetRolloutCustomerMsiVersion(string clientName, string customerNumber)
        {
            string version = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    version = _iReleaseReportingService.GetRolloutCustomerMsiVersion(customerNumber);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetRolloutCustomerMsiVersion", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetRolloutCustomerMsiVersion Error"));
                }
            }
            return version;
        }

        /// <summary>
        /// Returns all customer codes as one string; clientName is not used.
        /// </summary>
        public string GetCustomerCodes(string clientName)
        {
            string customerCodes = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    customerCodes = _iReleaseReportingService.GetCustomerCodes();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetCustomerCodes", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetCustomerCodes Error"));
                }
            }
            return customerCodes;
        }

        /// <summary>
        /// Returns every vendor profile category; machineName is not passed on.
        /// </summary>
        public IList<VendorProfileCategory> GetVendorProfileCategory(string machineName)
        {
            IList<VendorProfileCategory> categories = new List<VendorProfileCategory>();
            if (IsServiceIsUp())
            {
                try
                {
                    categories = _iReleaseReportingService.GetVendorProfileCategories();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetVendorProfileCategory", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetVendorProfileCategory Error"));
                }
            }
            return categories;
        }

        /// <summary>
        /// Passes the category id and the isVendorCategory flag for the machine to the release
        /// reporting service.
        /// </summary>
        public void SetVendorCategory(string machineName, int categoryId, bool isVendorCategory)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.SetVendorCategory(machineName, categoryId, isVendorCategory);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SetVendorCategory", DateTime.Now, (int) LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SetVendorCategory Error"));
                }
            }
        }

        /// <summary>
        /// Saves statistics only for clients that already exist; an unknown client is logged and
        /// rejected.
        /// </summary>
        public void SaveStatistics(Statistics statistics)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    //Check if client exists and then save the statistics
                    if (_iReleaseReportingService.IsClientExists(statistics.ClientName))
                    {
                        _iReleaseReportingService.SaveStatistics(statistics);
                    }
                    else
                    {
                        _iReleaseReportingService.SaveLogg("Client doesn't exists in Manager.", "SaveStatistics", DateTime.Now, (int)LoggDirection.ServerToEd8, statistics.ClientName);
                        // This fault is thrown inside the try, so the catch below logs it a second
                        // time and wraps its reason in a new FaultException with the same code.
                        throw new FaultException(new FaultReason("Client:" + statistics.ClientName + " doesn't exists in Manager."), new FaultCode("SaveStatistics Error"));
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveStatistics", DateTime.Now, (int)LoggDirection.ServerToEd8, statistics.ClientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveStatistics Error"));
                }
            }
        }

        /// <summary>
        /// Fills in the store id on each order address, hands the order to the print shop service
        /// and returns the order id it gives back, or 0 when the service is down.
        /// </summary>
        public Int64 SaveOrder(Order order)
        {
            Int64 orderId = 0;
            if (IsServiceIsUp())
            {
                try
                {
                    foreach (var orderaddress in order.Addresses)
                    {
                        // The store depends only on order.ClientName, so every address gets the
                        // same id; when no store is found, an address keeps the StoreId it arrived
                        // with.
                        int storeId = GetStoreId(order.ClientName);
                        if (storeId != 0)
                        {
                            orderaddress.StoreId = storeId;
                        }                        
                    }

                    // The print shop service stores the order and its addresses and returns the
                    // new order id.
                    orderId = _iPrintShopService.SaveOrder(order);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveOrder", DateTime.Now, (int) LoggDirection.ServerToEd8, order.ClientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveOrder Error"));
                }
            }
            return orderId;
        }

        /// <summary>
        /// Saves the address only when a store can be found for its client name; otherwise it
        /// returns without saving and without an error.
        /// </summary>
        public void SaveAddress(Address address)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    int storeId = GetStoreId(address.ClientName);
                    if (storeId != 0)
                    {
                        address.StoreId = storeId;
                        _iPrintShopService.SaveAddress(address);                        
                    }                    
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveAddress", DateTime.Now, (int) LoggDirection.ServerToEd8, address.ClientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveAddress Error"));
                }
            }
        }

        /// <summary>
        /// Only orderNumber, statusCode and message reach the print shop service, with an empty
        /// string as the last argument; clientName is used only for the log.
        /// </summary>
        public void SaveOrderStatus(string clientName, Int64 orderNumber, int statusCode, string message)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iPrintShopService.SaveOrderStatus(orderNumber, statusCode, message, "");
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SaveOrderStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SaveOrderStatus Error"));
                }
            }
        }

        /// <summary>
        /// New orders are fetched by print pool key alone; clientName only labels a failure in the
        /// log.
        /// </summary>
        public IList<OrderOut> GetNewOrders(string clientName, Guid printPoolKey)
        {
            IList<OrderOut> orders = new List<OrderOut>();
            if (IsServiceIsUp())
            {
                try
                {
                    orders = _iPrintShopService.GetNewOrders(printPoolKey);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetNewOrders", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetNewOrders Error"));
                }
            }
            return orders;
        }

        /// <summary>
        /// Returns the addresses of the client's store, or an empty list if no store is found or
        /// the service is down.
        /// </summary>
        public IList<Address> GetAddresses(string clientName)
        {
            IList<Address> addresses = new List<Address>();
            if (IsServiceIsUp())
            {
                try
                {
                    int storeId = GetStoreId(clientName);
                    if (storeId != 0)
                    {
                        addresses = _iPrintShopService.GetAddresses(storeId);           
                    }                    
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetAddresses", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetNewOrders Error"));
                }
            }
            return addresses;
        }

        /// <summary>
        /// Resolves a client name to the id of its store record by going from client to store. It
        /// returns 0 for an unknown client or store, and raises a fault if either lookup throws.
        /// </summary>
        private int GetStoreId(string clientName)
        {
            int storeId = 0;
            try
            {
                var client = _iReleaseReportingService.GetClient(clientName);
                if (client != null)
                {
                    // client.StoreId selects the store record, and the id returned is taken from
                    // the loaded store itself.
                    var store = _iReleaseReportingService.GetStore(client.StoreId);
                    if (store != null)
                    {
                        storeId = store.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                _iReleaseReportingService.SaveLogg(ex.Message, "GetStoreId", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetStoreId Error"));
            }

            return storeId;
        }

        /// <summary>
        /// Unlike GetStoreId, this returns the client's StoreID text field directly, without
        /// loading the store record; an unknown client gives an empty string.
        /// </summary>
        private string GetStoreID(string clientName)
        {
            string storeId = "";
            try
            {
                var client = _iReleaseReportingService.GetClient(clientName);
                if (client != null)
                {
                    storeId = client.StoreID;
                    
                }
            }
            catch (Exception ex)
            {
                _iReleaseReportingService.SaveLogg(ex.Message, "GetStoreID", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetStoreID Error"));
            }

            return storeId;
        }
      
        /// <summary>
        /// Returns a file from under the PrintPoolPath folder, or null when the file is missing or
        /// the service is down.
        /// </summary>
        public Stream GetFileStream(string clientName, string path)
        {
           Stream fileStream= null;
           if (IsServiceIsUp())
           {
               try
               {
                   // The relative path comes from the caller, so it is checked against the print
                   // pool folder before any file access.
                   path = CombineInsideFolder(ConfigurationManager.AppSettings.Get("PrintPoolPath"), path);
                   if (File.Exists(path))
                   {
                       // The whole file is read into memory and closed before returning, so the
                       // returned stream does not hold the file open; passing false makes the
                       // stream read-only.
                       fileStream = new MemoryStream(File.ReadAllBytes(path), false);
                   }
               }
               catch (Exception ex)
               {
                   _iReleaseReportingService.SaveLogg(ex.Message, "GetFileStream", DateTime.Now,(int)LoggDirection.ServerToEd8, clientName);
                   throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetFileStream Error"));
               }
           }
           return fileStream;
        }

        /// <summary>
        /// Returns the value GetVendorFromClientId gives for the client's id, which GetPrintPoolKey
        /// uses as a customer number; an unknown client gives an empty string.
        /// </summary>
        public string GetCustomerNameFromClient(string clientName)
        {
            string customerNumber = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    var client = _iReleaseReportingService.GetClient(clientName);
                    if (client != null)
                    {
                        customerNumber = _iReleaseReportingService.GetVendorFromClientId(client.Id);
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetCustomerNameFromClient", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetCustomerNameFromClient Error"));
                }
            }
            return customerNumber;
        }
        

        /// <summary>
        /// Maps the client to its customer number and then to a print pool key. Unlike the other
        /// methods, failures are logged but not raised, and the caller gets Guid.Empty.
        /// </summary>
        public Guid GetPrintPoolKey(string clientName)
        {
            Guid printPoolKey = Guid.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    // Get vendor
                    string customerNumber = GetCustomerNameFromClient(clientName);
                    // When the client is unknown, the empty customer number is passed on
                    // unchanged.
                    printPoolKey = _iPrintShopService.GetPrintPoolKey(customerNumber);
                }
                catch (Exception ex)
                {
                    // A fault from GetCustomerNameFromClient has already been logged there, so
                    // such a failure produces two log entries.
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetPrintPoolKey", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                }
            }
            return printPoolKey;
        }

        /// <summary>
        /// Returns the order's status, or null when the service is down.
        /// </summary>
        public OrderStatusOut GetOrderStatus(string clientName, Int64 orderNumber)
        {
            OrderStatusOut orderStatusOut = null;
            if (IsServiceIsUp())
            {
                try
                {
                    orderStatusOut = _iPrintShopService.GetOrderStatus(orderNumber);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetOrderStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetOrderStatus Error"));
                }
            }
            return orderStatusOut;
        }

        /// <summary>
        /// Returns null, not an empty list, when the service is down.
        /// </summary>
        public IList<UserOut> GetPrintShopActiveUsers(string clientName)
        {
            IList<UserOut> userOut = null;
            if (IsServiceIsUp())
            {
                try
                {
                    userOut = _iPrintShopService.GetPrintShopActiveUsers();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetPrintShopActiveUsers", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetPrintShopActiveUsers Error"));
                }
            }
            return userOut;
        }

        /// <summary>
        /// Passes the user and the order number to the print shop service; clientName is used only
        /// for the log.
        /// </summary>
        public void UpdateOrderSentStatus(UserOut userOut, Int64 orderNumber, string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iPrintShopService.UpdateOrderSentStatus(userOut, orderNumber);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UpdateOrderSentStatus", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UpdateOrderSentStatus Error"));
                }
            }
        }

        /// <summary>
        /// Loads an order by its number; returns null when the service is down.
        /// </summary>
        public Order GetOrder(Int64 orderNumber, string clientName)
        {
            Order order = null;
            if (IsServiceIsUp())
            {
                try
                {
                    order = _iPrintShopService.GetOrder(orderNumber);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetOrder", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetOrder Error"));
                }
            }
            return order;
        }

        /// <summary>
        /// hostName is looked up as a client name to read its StoreID; machineName only labels the
        /// log.
        /// </summary>
        public string GetStoreIDFromHostName(string machineName, string hostName)
        {
            string storeID = string.Empty;
            if (IsServiceIsUp())
            {
                try
                {
                    // GetStoreID raises its own logged fault on failure, which this catch logs and
                    // wraps again.
                    storeID = GetStoreID(hostName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetStoreIDFromHostName", DateTime.Now, (int)LoggDirection.ServerToEd8, machineName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetStoreIDFromHostName Error"));
                }
            }
            return storeID;
        }

        /// <summary>
        /// Calls the release reporting method of the same name for the client-side download jobs of
        /// the named client.
        /// </summary>
        public void UpdateDORTELORClientsDownloadsJobsStatusUncheck(string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.UpdateDORTELORClientsDownloadsJobsStatusUncheck(clientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UpdateDORTELORClientsDownloadsJobsStatusUncheck", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UpdateDORTELORClientsDownloadsJobsStatusUncheck Error"));
                }
            }
        }

        /// <summary>
        /// Server-side counterpart of the method above, with the same logging.
        /// </summary>
        public void UpdateDORTELORServerDownloadsJobsStatusUncheck(string clientName)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iReleaseReportingService.UpdateDORTELORServerDownloadsJobsStatusUncheck(clientName);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UpdateDORTELORServerDownloadsJobsStatusUncheck", DateTime.Now, (int) LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UpdateDORTELORServerDownloadsJobsStatusUncheck Error"));
                }
            }
        }

        /// <summary>
        /// Returns true only when the client record exists, hostName has the required form and the
        /// store name contains "testmiljö" in any letter case; otherwise false.
        /// </summary>
        public bool IsLanmetroTestServer(string machineName, string hostName)
        {
            bool isLanmetroTestServer = false;
            if (IsServiceIsUp())
            {
                try
                {
                    //It must be 4 digits, then SRV for servers or KLI for clients, plus just 3 digits
                    string pattern = "^\\d{4}(SRV|KLI)\\d{3}$";
                    // hostName is used as the client name for the lookup.
                    var client = _iReleaseReportingService.GetClient(hostName);

                    if (client != null)
                    {
                        // The pattern matches "1234SRV567" and "1234KLI567" but not "1234SRV56" or
                        // "1234srv567", because Regex.IsMatch is case-sensitive by default.
                        if (Regex.IsMatch(hostName, pattern) && !string.IsNullOrEmpty(client.StoreName) && client.StoreName.ToLower().Contains("testmiljö".ToLower()))
                        {
                            isLanmetroTestServer = true;
                        }
                        else
                        {
                            isLanmetroTestServer = false;
                        }
                    }

                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "IsLanmetroTestServer", DateTime.Now, (int)LoggDirection.ServerToEd8, machineName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("IsLanmetroTestServer Error"));
                }
            }

            return isLanmetroTestServer;
        }

        /// <summary>
        /// Forwards all publication settings to the signage service in one call.
        /// </summary>
        public void StoreDigitalSign(string clientName, Guid publicationId, List<ScreenOut> listScreens, string name, string imageName, DateTime dateFrom, DateTime dateTo, TimeSpan timeFrom, TimeSpan timeTo, string weekdays)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iDigitalSignageService.StoreDigitalSign(clientName, publicationId, listScreens, name, imageName, dateFrom, dateTo, timeFrom, timeTo, weekdays);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "StoreDigitalSign", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("StoreDigitalSign Error"));
                }
            }
        }

        /// <summary>
        /// Deletion needs only the id, so a publication object is built with just
        /// SignDigitalPublicationId set.
        /// </summary>
        public void DeleteDigitalSign(string clientName, Guid publicationId)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    DigitalSignagePublication publication = new DigitalSignagePublication();
                    publication.SignDigitalPublicationId = publicationId;
                    _iDigitalSignageService.DeleteDigitalSignagePublication(publication);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "DeleteDigitalSign", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("DeleteDigitalSign Error"));
                }
            }
        }

        /// <summary>
        /// Fetches the publications for the given ids as one container; a new empty container is
        /// returned when the service is down.
        /// </summary>
        public DigitalSignagePublicationOutContainer GetDigitalSignagePublications(string clientName, List<Guid> publicationId)
        {
            DigitalSignagePublicationOutContainer container = new DigitalSignagePublicationOutContainer();

            if (IsServiceIsUp())
            {
                try
                {
                    container = _iDigitalSignageService.GetDigitalSignagePublicationContainer(publicationId);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetDigitalSignagePublications", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetDigitalSignagePublications Error"));
                }
            }
            return container;
        }

        /// <summary>
        /// Screens are looked up by client name here and by publication id in
        /// GetPublicationScreens, using two overloads of GetScreens.
        /// </summary>
        public List<ScreenOut> GetStoreScreens(string clientName)
        {
            List<ScreenOut> outScreens = new List<ScreenOut>();

            if (IsServiceIsUp())
            {
                try
                {
                    // ToList copies the returned sequence into a new list for the caller.
                    outScreens = _iDigitalSignageService.GetScreens(clientName).ToList<ScreenOut>();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetStoreScreens", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetStoreScreens Error"));
                }
            }
            return outScreens;
        }

        public List<ScreenOut> GetPublicationScreens(string clientName, Guid publicationId)
        {
            List<ScreenOut> outScreens = new List<ScreenOut>();

            if (IsServiceIsUp())
            {
                try
                {
                    outScreens = _iDigitalSignageService.GetScreens(publicationId).ToList<ScreenOut>();
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetPublicationScreens", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetPublicationScreens Error"));
                }
            }
            return outScreens;
        }

        /// <summary>
        /// Hands the updated publication to the signage service.
        /// </summary>
        public void UpdateDigitalSginagePublication(string clientName, DigitalSignagePublicationOut digitalSignagePublicationOut)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    _iDigitalSignageService.UpdateDigitalSginagePublication(digitalSignagePublicationOut);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "UpdateDigitalSginagePublication", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("UpdateDigitalSginagePublication Error"));
                }
            }
        }

        public void UploadDigitalSignageImage(FileInfo fileInfo)
        {
            SaveUploadedDigitalSignImage(fileInfo, "UploadDigitalSignageImage");
        }

        /// <summary>
        /// Writes an upload straight into the signage root folder supplied by the signage service,
        /// ignoring fileInfo.DirectoryName. The file name is still encoded and checked inside
        /// CreateDiscFileFromUpload, and the stream is closed in the finally block.
        /// </summary>
        private void SaveUploadedDigitalSignImage(FileInfo fileInfo, string callingMethod)
        {
            if (IsServiceIsUp())
            {
                try
                {
                    CreateDiscFileFromUpload(_iDigitalSignageService.GetDigitalSignageRootPath(), fileInfo);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, callingMethod, DateTime.Now, (int)LoggDirection.ServerToEd8, "");
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode(callingMethod + " Error"));
                }
                finally
                {
                    if ((fileInfo != null) && (fileInfo.fileStrem != null))
                    {
                        fileInfo.fileStrem.Close();
                        fileInfo.fileStrem.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the service is down as well as when the publication does not exist.
        /// </summary>
        public bool PublicationExists(string clientName, Guid publicationId)
        {
            bool exists = false;
            if (IsServiceIsUp())
            {
                try
                {
                    exists = _iDigitalSignageService.PublicationExists(publicationId);
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "PublicationExists", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("PublicationExists Error"));
                }
            }
            return exists;
        }

        /// <summary>
        /// Every availability check goes through the release reporting service, including those for
        /// print shop and signage calls.
        /// </summary>
        private bool IsServiceIsUp()
        {
            return _iReleaseReportingService.IsServiceIsUp();
        }

        //Lanmetro
        public string GetSapId(int storeId, string clientName)
        {
            // Looks up the store's current SapId; returns an empty string when the service is
            // down.
            string sapId = "";
            if (IsServiceIsUp())
            {
                try
                {
                    sapId = _iReleaseReportingService.GetSapId(storeId);  
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetSapId", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetSapId Error"));
                }
            }

            return sapId;
        }

        /// <summary>
        /// Returns the print API token for the store; returns an empty string when the service is
        /// down.
        /// </summary>
        public string GetPrintApiToken(int storeId, string clientName)
        {
            string printApiToken = "";
            if (IsServiceIsUp())
            {
                try
                {
                    printApiToken = _iReleaseReportingService.GetPrintApiToken(storeId);  
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "GetPrintApiToken", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("GetPrintApiToken Error"));
                }
            }

            return printApiToken;
        }

        /// <summary>
        /// Applies a store ownership change once it is due: when today's date reaches
        /// FutureSapIdValidFrom, the current SapId is kept as OldSapId, the future one becomes
        /// current and the store is saved.
        /// </summary>
        public string CheckStoreOwnerShipChanges(int storeId, string clientName)
        {
            string result = ""; //sapId;futurePrintApiToken;isProfileChange(1 true, 0 false)
            if (IsServiceIsUp())
            {
                try
                {
                    //Check if changeover may be applied and if so return the new sapId, futurePrintApiToken and isProfileChange
                    Store store = _iReleaseReportingService.GetStoresLanmetro(storeId);
                    if (store != null)
                    {
                        // The time of day is dropped from now before the comparison.
                        var now = DateTime.Now.Date;
                        //Check if the changeover may be applied
                        if (now >= store.FutureSapIdValidFrom)
                        {
                            //Swicth the sapIds
                            store.OldSapId = store.SapId;
                            store.SapId = store.FutureSapId;
                            // The switch is saved before the result is built, so the new SapId is
                            // stored even if the caller never receives the reply.
                            _iReleaseReportingService.SaveLanmetroStore(store);

                            //Return the result
                            string isProfileChange = "0";
                            if (store.IsProfileChange)
                            {
                                isProfileChange = "1";
                            }
                            // For FutureSapId "S2", token "T9" and IsProfileChange true, the
                            // result is "S2;T9;1"; an empty string means no change is due or the
                            // store was not found.
                            result = store.FutureSapId + ";" + store.FuturePrintApiToken + ";" + isProfileChange;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "CheckStoreOwnerShipChanges", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("CheckStoreOwnerShipChanges Error"));
                }
            }

            return result;
        }

        /// <summary>
        /// Lets the release reporting service perform the ownership switch and returns its result;
        /// returns false when the service is down.
        /// </summary>
        public bool SwitchStoreOwnerShip(int storeId, string clientName)
        {
            bool result = false;
            if (IsServiceIsUp())
            {
                try
                {
                    result = _iReleaseReportingService.SwitchStoreOwnerShip(storeId, clientName);  
                }
                catch (Exception ex)
                {
                    _iReleaseReportingService.SaveLogg(ex.Message, "SwitchStoreOwnerShip", DateTime.Now, (int)LoggDirection.ServerToEd8, clientName);
                    throw new FaultException(new FaultReason(ex.Message), new FaultCode("SwitchStoreOwnerShip Error"));
                }
            }

            return result;
        }
        /// <summary>
        /// Name of the fonts subfolder inside each image folder; UploadFont writes to it and
        /// GetImageSubDirectories leaves it out.
        /// </summary>
        const string _FontsFolderName = "_Fonts_";

        /// <summary>
        /// Compares two strings by lowering both, so ".PNG" equals ".png"; GetImageFiles uses it to
        /// match file extensions.
        /// </summary>
        private class StringEqualityComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return x.ToLower() == y.ToLower();
            }

            public int GetHashCode(string obj)
            {
                return Int32.Parse(obj).ToString().GetHashCode();
            }
        }
    }

}
