/*
 * Seeds, re-queues and reports per-client download release records through an ISqlDataAccess
 * passed into each public method, so the class keeps no state between calls. Most methods first
 * find a client by case-insensitive name and do nothing when none matches. They then read
 * settings, download groups or release detail rows and write DownloadRelease records with
 * IsDownloaded false through SaveDownloadRelease. Several methods build a list of zip file names
 * as they go, and either return that text or hand it to SaveDORTELORReports, which caps it and
 * stores it as a timestamped DORTELORReport. SaveLorleVexComputersToStore stands apart: it matches
 * a computer name against configured patterns and creates the client or moves it to a configured
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;

namespace Melrania.ReleaseReporting.ReportingService
{
    /// <summary>
    /// Holds no fields, and every method works only through the data access it is given, so one
    /// instance can serve any number of calls.
    /// </summary>
    public class ReportingServiceSecondary
    {
        /// <summary>
        /// Add downloads to DORTELOR client computers
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        /// <param name="statusCode"></param>
        /// <param name="version"></param>
        public void AddDownloadsToDORTELORClientComputers(ISqlDataAccess sqlDataAccess, string clientName, int statusCode, string version)
        {
            // Matches the client name case-insensitively by lowercasing both sides and takes the
            // first match. When no client matches, client stays null and the method writes
            // nothing, not even a report. clientName is dereferenced once per client, so a null
            // name throws as soon as any client exists.
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

            // Collects the report text: a fixed prefix followed by the names of the zip files that
            // were queued.
            StringBuilder messageSB = new StringBuilder();
            // Set once any record is saved, so a version with no matching helpers or no detail
            // rows produces no report.
            bool downloadsAdded = false;
            // Running count of saved records, used only to decide whether a zip name is followed
            // by a comma or a full stop.
            int i = 0;

            if (client != null)
            {

                #region  Add Default Downloads For - DORTELOR Download Releases

                IList<DownloadReleaseDetails> downloadReleaseDetails = sqlDataAccess.GetDownloadReleaseDetails().Where(x => x.ClientId == client.Id).ToList();

                // Seeding only happens for a client with no release detail rows yet, and a client
                // that already has any is left unchanged. ToList never returns null, so the Count
                // test alone decides.
                if (downloadReleaseDetails != null && downloadReleaseDetails.Count == 0)
                {

                    // A statusCode of 0 words the report as an add and any other value as an
                    // upgrade; the same code is stored as the report's StatusId.
                    if (statusCode == 0)
                    {
                        messageSB.Append("ClientName:" + clientName + " is added. Version:" + version + ". Downloads added are: ");
                    }
                    else
                    {
                        messageSB.Append("ClientName:" + clientName + " is upgraded. Version:" + version + ". Downloads added are: ");
                    }

                    // Walks the helper rows whose AppliedVersion equals version, ignoring case.
                    // For each one it takes every download in that helper's download group, then
                    // that download's short detail rows after a Distinct keyed on ZipFileId, and
                    // saves one record per row.
                    foreach (DownloadHelper downloadHelperItem in sqlDataAccess.GetDownloadHelper().Where(x => x.AppliedVersion.ToLower().Equals(version.ToLower())).ToList())
                    {
                        foreach (DownloadGroup_Download downloadGroup_DownloadItem in sqlDataAccess.GetDownloadGroups().Where(x => x.DownloadGroupId == downloadHelperItem.DownloadGroupId).ToList())
                        {
                            // ToList runs before Distinct, so the key-based Distinct works over
                            // rows already read into memory.
                            IList<DownloadReleaseDetails> downloadReleaseDetailsShort = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadGroup_DownloadItem.DownloadId).ToList().Distinct(d => d.ZipFileId).ToList();

                            foreach (DownloadReleaseDetails downloadReleaseDetail in downloadReleaseDetailsShort)
                            {
                                // Each new record copies the zip, check flag and priority from its
                                // template row, starts as not downloaded with no download time,
                                // and carries the same fixed ChangedByUserId used everywhere in
                                // this class.
                                DownloadRelease download = new DownloadRelease();
                                download.ClientId = client.Id;
                                download.DownloadId = downloadReleaseDetail.DownloadId;
                                download.ZipFileId = downloadReleaseDetail.ZipFileId;
                                download.IsCheck = downloadReleaseDetail.IsCheck;
                                download.Priority = downloadReleaseDetail.Priority;
                                download.IsDownloaded = false;
                                download.LastDownloaded = null;
                                download.ChangedByUserId = 10;
                                sqlDataAccess.SaveDownloadRelease(download);

                                downloadsAdded = true;
                                i++;

                                // Example: a single list of three zips a, b, c gives i values 1, 2
                                // and 3 and appends "a, ", "b, " and "c.". The counter is never
                                // reset between lists, yet each comparison uses only the current
                                // list's count.
                                if (downloadReleaseDetailsShort.Count != i)
                                    messageSB.Append(downloadReleaseDetail.ZipFileName + ", ");
                                else
                                    messageSB.Append(downloadReleaseDetail.ZipFileName + ".");

                            }
                        }
                    }

                    if (downloadsAdded)
                    {
                        // Written once, after all loops, with the whole message;
                        // SaveDORTELORReports shortens it if it is longer than 498 characters.
                        SaveDORTELORReports(sqlDataAccess, clientName, messageSB.ToString(), statusCode);
                    }

                }

                #endregion
            }
        }

        /// <summary>
        /// Add Downloads to Demo Client Computers
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        /// <returns></returns>
        public string AddDownloadsToDemoClientComputers(ISqlDataAccess sqlDataAccess, string clientName)
        {
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
            // Fallback group id, used only when the DemoDownloadGroupId setting is missing.
            int demoDownloadGroupId = 72;

            StringBuilder messageSB = new StringBuilder();
            int i = 0;

            if (client != null)
            {

                #region  Add Default Downloads For - Demo Download Releases

                // As in the other seeding methods, nothing is added for a client that already has
                // release detail rows, and the returned text is then empty.
                IList<DownloadReleaseDetails> downloadReleaseDetails = sqlDataAccess.GetDownloadReleaseDetails().Where(x => x.ClientId == client.Id).ToList();

                if (downloadReleaseDetails != null && downloadReleaseDetails.Count == 0)
                {

                    messageSB.Append("Downloads added are: ");

                    // Setting names are matched ignoring case. Convert.ToInt32 throws if the
                    // stored value is not an integer.
                    Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("DemoDownloadGroupId".ToLower())).FirstOrDefault();

                    if (settingItem != null)
                    {
                        demoDownloadGroupId = Convert.ToInt32(settingItem.Value);
                    }

                    // Unlike the DORTELOR variant, no version filter applies: every download in
                    // the chosen group is seeded. The text is returned to the caller instead of
                    // being saved as a report.
                    foreach (DownloadGroup_Download downloadGroup_DownloadItem in sqlDataAccess.GetDownloadGroups().Where(x => x.DownloadGroupId == demoDownloadGroupId).ToList())
                    {

                        IList<DownloadReleaseDetails> downloadReleaseDetailsShort = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadGroup_DownloadItem.DownloadId).ToList().Distinct(d => d.ZipFileId).ToList();

                        foreach (DownloadReleaseDetails downloadReleaseDetail in downloadReleaseDetailsShort)
                        {
                            // Same record shape as the DORTELOR seeding: template fields copied,
                            // not downloaded, no download time, fixed user id.
                            DownloadRelease download = new DownloadRelease();
                            download.ClientId = client.Id;
                            download.DownloadId = downloadReleaseDetail.DownloadId;
                            download.ZipFileId = downloadReleaseDetail.ZipFileId;
                            download.IsCheck = downloadReleaseDetail.IsCheck;
                            download.Priority = downloadReleaseDetail.Priority;
                            download.IsDownloaded = false;
                            download.LastDownloaded = null;
                            download.ChangedByUserId = 10;
                            sqlDataAccess.SaveDownloadRelease(download);

                            i++;

                            if (downloadReleaseDetailsShort.Count != i)
                                messageSB.Append(downloadReleaseDetail.ZipFileName + ", ");
                            else
                                messageSB.Append(downloadReleaseDetail.ZipFileName + ".");
                        }
                    }

                }

                #endregion
            }

            // Empty when the client is unknown or already has rows; otherwise it starts with
            // "Downloads added are: ".
            return messageSB.ToString();
        }

        /// <summary>
        /// Add Downloads to Computers
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        /// <param name="downloadGroupId"></param>
        /// <returns></returns>
        public string AddDownloadsToComputers(ISqlDataAccess sqlDataAccess, string clientName, int downloadGroupId)
        {
            // The client lookup has the same case-insensitive, first-match rules as the methods
            // above.
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

            StringBuilder messageSB = new StringBuilder();
            int i = 0;

            if (client != null)
            {

                #region  Add Default Downloads For - Stores Download Releases

                IList<DownloadReleaseDetails> downloadReleaseDetails = sqlDataAccess.GetDownloadReleaseDetails().Where(x => x.ClientId == client.Id).ToList();

                // First-time client: seeds from the download group the caller passes in, with the
                // same steps as the demo method.
                if (downloadReleaseDetails != null && downloadReleaseDetails.Count == 0)
                {

                    messageSB.Append("Downloads added are: ");
                    foreach (DownloadGroup_Download downloadGroup_DownloadItem in sqlDataAccess.GetDownloadGroups().Where(x => x.DownloadGroupId == downloadGroupId).ToList())
                    {

                        // The same in-memory Distinct keyed on ZipFileId applies, one template row
                        // per zip.
                        IList<DownloadReleaseDetails> downloadReleaseDetailsShort = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadGroup_DownloadItem.DownloadId).ToList().Distinct(d => d.ZipFileId).ToList();

                        foreach (DownloadReleaseDetails downloadReleaseDetail in downloadReleaseDetailsShort)
                        {
                            DownloadRelease download = new DownloadRelease();
                            download.ClientId = client.Id;
                            download.DownloadId = downloadReleaseDetail.DownloadId;
                            download.ZipFileId = downloadReleaseDetail.ZipFileId;
                            download.IsCheck = downloadReleaseDetail.IsCheck;
                            download.Priority = downloadReleaseDetail.Priority;
                            download.IsDownloaded = false;
                            download.LastDownloaded = null;
                            download.ChangedByUserId = 10;
                            sqlDataAccess.SaveDownloadRelease(download);

                            i++;

                            if (downloadReleaseDetailsShort.Count != i)
                                messageSB.Append(downloadReleaseDetail.ZipFileName + ", ");
                            else
                                messageSB.Append(downloadReleaseDetail.ZipFileName + ".");
                        }
                    }
                }
                else if (downloadReleaseDetails != null && downloadReleaseDetails.Count != 0)
                {
                    // Client already has rows: a new DownloadRelease is written for each existing
                    // detail row, copying its fields with IsDownloaded false, so every one of them
                    // is queued again. No names are added to the message in this branch.
                    foreach (DownloadReleaseDetails downloadReleaseDetail in downloadReleaseDetails)
                    {
                        DownloadRelease download = new DownloadRelease();
                        download.ClientId = client.Id;
                        download.DownloadId = downloadReleaseDetail.DownloadId;
                        download.ZipFileId = downloadReleaseDetail.ZipFileId;
                        download.IsCheck = downloadReleaseDetail.IsCheck;
                        download.Priority = downloadReleaseDetail.Priority;
                        download.IsDownloaded = false;
                        download.LastDownloaded = null;
                        download.ChangedByUserId = 10;
                        sqlDataAccess.SaveDownloadRelease(download);
                    }
                }

                #endregion 

                #region  Add Default Downloads For - Sync Images

                // Stays 0 when the SyncImagesDownloadId setting is missing, in which case only
                // detail rows with DownloadId 0 are picked up.
                int syncImageDownloadId = 0;

                Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("SyncImagesDownloadId".ToLower())).FirstOrDefault();

                if (settingItem != null)
                {
                    syncImageDownloadId = Convert.ToInt32(settingItem.Value);
                }


                // This section runs for every known client, whichever branch ran above, so sync
                // image records are written on each call.
                IList<DownloadReleaseDetails> downloadReleaseDetailsList = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == syncImageDownloadId).ToList().Distinct(d => d.ZipFileId).ToList();
                // Reset so the comma or full-stop choice counts only the sync image list.
                i = 0;

                foreach (DownloadReleaseDetails downloadReleaseDetail in downloadReleaseDetailsList)
                {
                    DownloadRelease download = new DownloadRelease();
                    download.ClientId = client.Id;
                    download.DownloadId = downloadReleaseDetail.DownloadId;
                    download.ZipFileId = downloadReleaseDetail.ZipFileId;
                    download.IsCheck = downloadReleaseDetail.IsCheck;
                    download.Priority = downloadReleaseDetail.Priority;
                    download.IsDownloaded = false;
                    download.LastDownloaded = null;
                    download.ChangedByUserId = 10;
                    sqlDataAccess.SaveDownloadRelease(download);

                    i++;

                    if (downloadReleaseDetailsList.Count != i)
                        messageSB.Append(downloadReleaseDetail.ZipFileName + ", ");
                    else
                        messageSB.Append(downloadReleaseDetail.ZipFileName + ".");


                }

                #endregion 
            }

            // For a client that already had rows, the text holds only sync image names, without
            // the leading phrase. It is empty for an unknown client.
            return messageSB.ToString();
        }

        /// <summary>
        /// DORTELOR clients downloads status uncheck
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        /// <param name="version"></param>
        public void UpdateDORTELORClientsDownloadsJobsStatusUncheck(ISqlDataAccess sqlDataAccess, string clientName, string version)
        {
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

            StringBuilder messageSB = new StringBuilder();
            // True once any record has been reset; it chooses between the list of names and the
            // fixed fallback message below.
            bool downloadsFound = false;
            int i = 0;

            if (client != null)
            {
                // The prefix is written before any record is checked, and it reaches the report
                // only when at least one record is reset.
                messageSB.Append("ClientName:" + clientName + " is reinstalled. Version:" + version + ". Downloads uncheck are: ");

                #region  Update Downloads Status To Uncheck For - DORTELOR Downloads

                // Takes every release record of the client. The fetched records themselves are
                // changed and saved back, rather than new ones being built.
                IList<DownloadRelease> downloadReleaseDetails = sqlDataAccess.GetDownloadRelease().Where(x => x.ClientId == client.Id).ToList();


                foreach (DownloadRelease downloadRelease in downloadReleaseDetails)
                {
                    // Only records already marked downloaded are reset; the others keep their
                    // state and add nothing to the message.
                    if (downloadRelease.IsDownloaded)
                    {
                        downloadRelease.IsDownloaded = false;

                        sqlDataAccess.SaveDownloadRelease(downloadRelease);

                        downloadsFound = true;
                        i++;

                        // i counts only reset records but is compared with the count of all
                        // fetched records, so the full stop appears only when every record was
                        // downloaded. Example: three records, all downloaded, give "a, b, c.".
                        if (downloadReleaseDetails.Count != i)
                            messageSB.Append(downloadRelease.ZipFileName + ", ");
                        else
                            messageSB.Append(downloadRelease.ZipFileName + ".");

                    }
                }

                #endregion 

                #region  Save DORTELOR Report

                if (downloadsFound)
                {
                    // The report status is always 1 here. When nothing was reset, a fixed
                    // explanatory text is stored instead, so each call for a known client leaves
                    // exactly one report.
                    SaveDORTELORReports(sqlDataAccess, clientName, messageSB.ToString(), 1);
                }
                else
                {
                    SaveDORTELORReports(sqlDataAccess, clientName, "ClientName:" + clientName + " is reinstalled. No Downloads are unchceked. Maybe Client never downlaoded it before or if two subsequent DORTELORReports exists for this client then probably it's actual Reinstall.", 1);
                }

                #endregion
            }


        }

        /// <summary>
        /// DORTELOR Server downloads status uncheck
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        public void UpdateDORTELORServerDownloadsJobsStatusUncheck(ISqlDataAccess sqlDataAccess, string clientName)
        {
            // Resets download state for a reinstalled server. It first resets the records of the
            // configured server jobs, then anything downloaded today, and reports the names it
            // reset only if there were any.
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

            StringBuilder messageSB = new StringBuilder();
            bool downloadsFound = false;
            int i = 0;
            // Holds the parsed value only in the single-id case.
            int download = 0;

            if (client != null)
            {

                // DORTELORServerJob holds one download id or a comma-separated list: "12,15" gives
                // jobs 12 and 15, and "12" gives job 12. A missing setting leaves the list empty,
                // so only the today section runs. Any non-integer piece makes Convert.ToInt32
                // throw.
                Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("DORTELORServerJob".ToLower())).FirstOrDefault();
                IList<int> dortelorServerJobs = new List<int>();
                if (settingItem != null)
                {
                    if (settingItem.Value.Contains(","))
                    {
                        foreach (string stringJobId in settingItem.Value.Split(','))
                        {
                            dortelorServerJobs.Add(Convert.ToInt32(stringJobId));
                        }
                    }
                    else
                    {
                        download = Convert.ToInt32(settingItem.Value);
                        dortelorServerJobs.Add(download);
                    }
               }

                IList<DownloadRelease> downloadReleaseDetails = null;

                #region  Update Status Uncheck Of main application, Addon and  Client setup, etc

                // Zip names are appended straight after this sentence, with no separator.
                messageSB.Append("Server name:" + clientName + " is reinstalled.");

                foreach (int jobId in dortelorServerJobs)
                {
                    // For each configured job, only this client's records already marked
                    // downloaded are reset; the query is run again for each job id.
                    downloadReleaseDetails = sqlDataAccess.GetDownloadRelease().Where(x => x.ClientId == client.Id && x.DownloadId == jobId && x.IsDownloaded == true).ToList();

                    foreach (DownloadRelease downloadRelease in downloadReleaseDetails)
                    {
                        downloadRelease.IsDownloaded = false;

                        sqlDataAccess.SaveDownloadRelease(downloadRelease);

                        downloadsFound = true;
                        i++;

                        // i keeps counting across jobs and into the next section, while each
                        // comparison uses only the current list's count.
                        if (downloadReleaseDetails.Count != i)
                            messageSB.Append(downloadRelease.ZipFileName + ", ");
                        else
                            messageSB.Append(downloadRelease.ZipFileName + ".");

                    }

                }

                #endregion

                #region Update Status Uncheck Of all other downloads which are downloaded today
                // Local midnight of the current day. Records whose LastDownloaded is at or after
                // it, meaning downloaded today, are reset as well.
                DateTime datetime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

                // A null LastDownloaded compares as false, so records that were never downloaded
                // are not picked up here.
                downloadReleaseDetails = sqlDataAccess.GetDownloadRelease().Where(x => x.ClientId == client.Id && x.LastDownloaded >= datetime && x.IsDownloaded == true).ToList();

                foreach (DownloadRelease downloadRelease in downloadReleaseDetails)
                {
                    downloadRelease.IsDownloaded = false;

                    sqlDataAccess.SaveDownloadRelease(downloadRelease);

                    downloadsFound = true;
                    i++;

                    if (downloadReleaseDetails.Count != i)
                        messageSB.Append(downloadRelease.ZipFileName + ", ");
                    else
                        messageSB.Append(downloadRelease.ZipFileName + ".");
                }

                // Unlike the client variant, no report is saved when nothing was reset.
                if (downloadsFound)
                {
                    SaveDORTELORReports(sqlDataAccess, clientName, messageSB.ToString(), 1);
                }
                #endregion
            }


        }

        /// <summary>
        /// Get reports live
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <returns></returns>
        public IList<ReportsLive> GetReportsLive(ISqlDataAccess sqlDataAccess)
        {
            // Reads the data access result fully into a list, so the caller gets a finished
            // collection.
            return sqlDataAccess.GetReportsLive().ToList();
        }


        #region Private Methods
        /// <summary>
        /// Save DORTELORReports
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        /// <param name="message"></param>
        /// <param name="statusCode"></param>
        private void SaveDORTELORReports(ISqlDataAccess sqlDataAccess, string clientName, string message, int statusCode)
        {
            DORTELORReport dortelorReportNew = new DORTELORReport();

            dortelorReportNew.ClientName = clientName;
            // Caps the stored text at 500 characters. A 600-character message keeps its first 498
            // characters plus "..", while a message of exactly 498 characters is stored unchanged.
            if (message.Length > 498)
            {
                message = message.Substring(0, 498);
                message = message + "..";
            }
            dortelorReportNew.Message = message;
            dortelorReportNew.StatusId = statusCode;
            // Uses the local time of the machine running this code.
            dortelorReportNew.Updated = System.DateTime.Now;
            sqlDataAccess.SaveDORTELORReport(dortelorReportNew);
        }

        #endregion

        /// <summary>
        /// Add Check UnCheck Job
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="clientName"></param>
        public void AddCheckUnCheckJob(ISqlDataAccess sqlDataAccess, string clientName)
        {
            // The client lookup is the same case-insensitive, first-match lookup; an unknown name
            // does nothing.
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(clientName.ToLower())).FirstOrDefault();

            if (client != null)
            {
                // DORTELORCheckUnCheckDownloadId names the download to queue. Without that setting
                // the method does nothing.
                Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("DORTELORCheckUnCheckDownloadId".ToLower())).FirstOrDefault();

                if (settingItem != null)
                {
                    var downloadId = Convert.ToInt32(settingItem.Value);

                    // Looks for any detail row of that download already tied to this client;
                    // whether one exists decides between seeding all zips and queuing one again.
                    var downloadReleaseDetails = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadId && x.ClientId == client.Id).FirstOrDefault();

                    if (downloadReleaseDetails == null)
                    {

                        // No row yet: one record per detail row of the download, after the
                        // in-memory Distinct keyed on ZipFileId, each one not downloaded.
                        foreach (DownloadReleaseDetails downloadReleaseDetail in sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadId).ToList().Distinct(d => d.ZipFileId).ToList())
                        {
                            DownloadRelease download = new DownloadRelease();
                            download.ClientId = client.Id;
                            download.DownloadId = downloadReleaseDetail.DownloadId;
                            download.ZipFileId = downloadReleaseDetail.ZipFileId;
                            download.IsCheck = downloadReleaseDetail.IsCheck;
                            download.Priority = downloadReleaseDetail.Priority;
                            download.IsDownloaded = false;
                            download.LastDownloaded = null;
                            download.ChangedByUserId = 10;
                            sqlDataAccess.SaveDownloadRelease(download);
                        }
                    }
                    else
                    {
                        // Existing row: a single new record copied from the first matching row is
                        // written with IsDownloaded false. LastDownloaded is not set here, unlike
                        // in the seeding branch.
                        var download = new DownloadRelease();
                        download.ClientId = client.Id;
                        download.DownloadId = downloadReleaseDetails.DownloadId;
                        download.ZipFileId = downloadReleaseDetails.ZipFileId;
                        download.IsCheck = downloadReleaseDetails.IsCheck;
                        download.Priority = downloadReleaseDetails.Priority;
                        download.IsDownloaded = false;
                        download.ChangedByUserId = 10;
                        sqlDataAccess.SaveDownloadRelease(download);
                    }
                }
            }
        }

        /// <summary>
        /// Add Or UnCheck Images Download Job
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="serverName"></param>
        public void AddOrUncheckImagesDownloadJob(ISqlDataAccess sqlDataAccess, string serverName)
        {
            // Same flow as AddCheckUnCheckJob, but the client is found by server name and the
            // download id comes from the DORTELORUnCheckTemplateScriptandStartSyncImages setting.
            Client client = sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(serverName.ToLower())).FirstOrDefault();

            if (client != null)
            {
                Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("DORTELORUnCheckTemplateScriptandStartSyncImages".ToLower())).FirstOrDefault();

                if (settingItem != null)
                {
                    var downloadId = Convert.ToInt32(settingItem.Value);

                    // Only the first matching row is used as the template when the client already
                    // has this download.
                    var downloadReleaseDetails = sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadId && x.ClientId == client.Id).FirstOrDefault();

                    if (downloadReleaseDetails == null)
                    {

                        foreach (DownloadReleaseDetails downloadReleaseDetail in sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.DownloadId == downloadId).ToList().Distinct(d => d.ZipFileId).ToList())
                        {
                            DownloadRelease download = new DownloadRelease();
                            download.ClientId = client.Id;
                            download.DownloadId = downloadReleaseDetail.DownloadId;
                            download.ZipFileId = downloadReleaseDetail.ZipFileId;
                            download.IsCheck = downloadReleaseDetail.IsCheck;
                            download.Priority = downloadReleaseDetail.Priority;
                            download.IsDownloaded = false;
                            download.LastDownloaded = null;
                            download.ChangedByUserId = 10;
                            sqlDataAccess.SaveDownloadRelease(download);
                        }
                    }
                    else
                    {
                        var download = new DownloadRelease();
                        download.ClientId = client.Id;
                        download.DownloadId = downloadReleaseDetails.DownloadId;
                        download.ZipFileId = downloadReleaseDetails.ZipFileId;
                        download.IsCheck = downloadReleaseDetails.IsCheck;
                        download.Priority = downloadReleaseDetails.Priority;
                        download.IsDownloaded = false;
                        download.ChangedByUserId = 10;
                        sqlDataAccess.SaveDownloadRelease(download);
                    }
                }
            }
        }

        /// <summary>
        /// Save LorleVex Computers To Store
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        /// <param name="client"></param>
        /// <param name="clientName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public Client SaveLorleVexComputersToStore(ISqlDataAccess sqlDataAccess, Client client, string clientName, string version)
        {
            // Stays 0 when the store setting is missing, so a matching computer is then created
            // in, or moved to, StoreId 0.
            var storeId = 0;
            var hasLorlevexComputer = false;

            // LorleVexComputerNamesPattern lists comma-separated name fragments. Without it no
            // name matches and nothing is saved.
            Setting settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("LorleVexComputerNamesPattern".ToLower())).FirstOrDefault();

            #region  Find LorleVex Computer - name pattern

            if (settingItem != null)
            {
                // Each comma-separated pattern is a case-sensitive substring test on clientName,
                // and the first hit ends the search. An empty piece, such as one left by a
                // trailing comma, matches every name.
                foreach (var hasLorlevexComputername in settingItem.Value.Split(','))
                {
                    if (clientName.Contains(hasLorlevexComputername))
                    {
                        hasLorlevexComputer = true;
                        break;
                    }
                }
            }
            #endregion

            #region  Get Store ID - where to add computer

            // A name that matches no pattern skips all writes and returns the client as passed in,
            // which may be null.
            if (hasLorlevexComputer)
            {
                settingItem = sqlDataAccess.GetSettings().Where(x => x.Name.ToLower().Equals("LorleVexStoreToAddToComputers".ToLower())).FirstOrDefault();

                if (settingItem != null)
                {
                    storeId = Convert.ToInt32(settingItem.Value);
                }


                #region Save "Client" with Version

                if (client == null)
                {
                    // Unknown computer: created as a server client in the configured store, with
                    // the fixed user id and the current local time.
                    client = new Client();

                    client.IsServer = true;
                    client.Name = clientName;
                    client.StoreId = storeId;
                    client.CreatedByUserId = 10;
                    client.CreatedOn = DateTime.Now;

                    sqlDataAccess.SaveClient(client);
                }
                else
                {
                    // A known client is saved only when its store differs, so repeated calls with
                    // the same settings write nothing.
                    if (client.StoreId != storeId)
                    {
                        client.StoreId = storeId;
                        sqlDataAccess.SaveClient(client);
                    }
                }

                #endregion 
            }
            #endregion

            // Returns the created, moved or unchanged client object to the caller.
            return client;
        }
    }
}
