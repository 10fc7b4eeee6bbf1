/*
 * Serves client download polls and stores machine heartbeats, logs, zip metadata and link
 * addresses through the shared _sqlDataAccess. Every public method except SaveLoggInternal creates
 * a new ReleaseReportingEntities on _connectionString. It binds that context with SetEntityContext
 * before querying, and ends it with the using block, so results are materialised with ToList or
 * FirstOrDefault before the block closes. GetDownloadsGeneralNew picks a machine's pending,
 * enabled download releases and gives prerequisite items precedence. It hands each candidate to
 * GetDownloadContainerFromSchedule, which appends it to the container only when the current local
 * date and hour fall inside its schedule.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using DownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using Logg = Melrania.ReleaseReporting.ReportingData.Data.Logg;
using Server = Melrania.ReleaseReporting.ReportingData.Data.Server;
using TempMachine = Melrania.ReleaseReporting.ReportingData.Data.TempMachine;

#endregion

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Builds the container of releases a client should fetch now. The machine name is matched
        /// case-insensitively through ToLower on both sides. When isActiveDL is true, any item
        /// whose DownloadIsEnable flag is set is a candidate. When it is false, only items that
        /// also have IsOverrideActiveForDownload qualify. With no pending rows, an empty container
        /// is returned.
        /// </summary>
        public DownloadWCFContainer GetDownloadsGeneralNew(string machineName, bool isActiveDL)
        {
            DownloadWCFContainer downloadWCFContainer = new DownloadWCFContainer();
            IList<LinkAddress> linkAddresses = new List<LinkAddress>();

            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                // The query stays deferred, so Count, GroupBy and the prerequisite Count below
                // each run against the database while the context is still open.
                IQueryable<DownloadRelease> downloadRelease =
                    _sqlDataAccess.GetDownloadReleaseForDownloads().Where(
                        x => x.ClientName.ToLower().Equals(machineName.ToLower()) && x.IsDownloaded == false && x.DownloadIsEnabled == true);
                //rez koji nisu skinuti na tom clientu
                if (downloadRelease.Count() > 0)
                {
                    // Items are grouped by DownloadPriority, and the groups themselves are not
                    // explicitly sorted; items inside each group are ordered by Priority in the
                    // loops below.
                    var downloadReleaseGrouped = downloadRelease.GroupBy(x => x.DownloadPriority).ToList();
                    // All link addresses are loaded once and passed to every schedule check,
                    // rather than being queried per item.
                    linkAddresses = _sqlDataAccess.GetLinkAddresses().ToList();
                    // The prerequisite pass runs only when at least one pending item is a
                    // prerequisite.
                    if (downloadRelease.Where(x => x.IsPrerequisite == true).Count() > 0)
                    {
                        foreach (var downloadReleasePriority in downloadReleaseGrouped)
                        {
                            // Only prerequisite items of this priority group are walked here, in
                            // ascending Priority.
                            var downloadReleaseGroupedOrderByPreq = downloadReleasePriority.OrderBy(x => x.Priority).Where(x => x.IsPrerequisite == true).ToList();
                            foreach (var downloadReleaseitem in downloadReleaseGroupedOrderByPreq)
                            {
                                if (isActiveDL)
                                {
                                    if (downloadReleaseitem.DownloadIsEnable && downloadReleaseitem.IsPrerequisite)
                                    {
                                        // Once something has been collected, an item is checked
                                        // only if an entry with Id equal to its DownloadId is
                                        // already in the list; otherwise the whole method returns
                                        // at once. For example, with an entry of Id 5 collected,
                                        // an item with DownloadId 5 goes on to the schedule check,
                                        // while one with DownloadId 7 ends the call. An item that
                                        // fails its schedule adds nothing, so the count can stay
                                        // zero and the next item is tried.
                                        if (downloadWCFContainer.ListDownloadWCF.Count != 0 && !downloadWCFContainer.ListDownloadWCF.Exists(x => x.Id == downloadReleaseitem.DownloadId))
                                            return downloadWCFContainer;
                                        GetDownloadContainerFromSchedule(downloadWCFContainer, downloadReleaseitem, linkAddresses);
                                    }
                                }
                                else if (!isActiveDL && downloadReleaseitem.IsOverrideActiveForDownload &&
                                         downloadReleaseitem.DownloadIsEnable && downloadReleaseitem.IsPrerequisite)
                                {
                                    // Same stop rule as the active branch, applied to items
                                    // allowed only through the override flag.
                                    if (downloadWCFContainer.ListDownloadWCF.Count != 0 && !downloadWCFContainer.ListDownloadWCF.Exists(x => x.Id == downloadReleaseitem.DownloadId))
                                        return downloadWCFContainer;

                                    GetDownloadContainerFromSchedule(downloadWCFContainer, downloadReleaseitem, linkAddresses);
                                }
                            }
                        }
                    }

                    //ovde ako je prerequisited prazan tj ta grupa nema prerequisiteed, onda triba to normalno
                    if (downloadWCFContainer.ListDownloadWCF.Count == 0)
                    {
                        // This pass runs only when the prerequisite pass added nothing, either
                        // because there were no prerequisites or because none was inside its
                        // schedule. It has no early return and no IsPrerequisite filter. Every
                        // eligible item in every priority group whose schedule is open is
                        // therefore added.
                        foreach (var downloadReleasePriority in downloadReleaseGrouped)
                        {
                            // Within each DownloadPriority group, items are added in ascending
                            // Priority order.
                            var downloadReleaseGroupedOrderByPreq = downloadReleasePriority.OrderBy(x => x.Priority).ToList();
                            foreach (var downloadReleaseitem in downloadReleaseGroupedOrderByPreq)
                            {
                                if (isActiveDL)
                                {
                                    if (downloadReleaseitem.DownloadIsEnable)
                                    {
                                        GetDownloadContainerFromSchedule(downloadWCFContainer, downloadReleaseitem, linkAddresses);
                                    }
                                }
                                else if (!isActiveDL && downloadReleaseitem.IsOverrideActiveForDownload &&
                                         downloadReleaseitem.DownloadIsEnable)
                                {
                                    GetDownloadContainerFromSchedule(downloadWCFContainer, downloadReleaseitem, linkAddresses);
                                }
                            }

                        }
                    }
                }
            }
            return downloadWCFContainer;
        }

        /// <summary>
        /// Decides from the four optional schedule fields whether the item is open right now, and
        /// if so appends the result of GetDownloadsInternalNew to the container. Dates are compared
        /// with the full DateTime.Now, inclusively at both ends. Times are parsed with
        /// TimeSpan.Parse, which throws on a malformed string, and only their Hours part is used,
        /// so "08:45" acts as hour 8. Every combination of set and unset fields reaches one of the
        /// branches below.
        /// </summary>
        private void GetDownloadContainerFromSchedule(DownloadWCFContainer downloadWCFContainer, DownloadRelease downloadReleaseitem, IList<LinkAddress> linkAddressIn)
        {
            if (downloadReleaseitem.ScheduleDateFrom.HasValue && downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // Both dates are set, so the current moment must lie between them inclusive before
                // any time-of-day test applies.
                if (DateTime.Now >= downloadReleaseitem.ScheduleDateFrom.Value && DateTime.Now <= downloadReleaseitem.ScheduleDateTo.Value)
                {
                    // A time window is applied only when both times are present; with dates set
                    // and just one time given, the time is ignored and the else branch adds the
                    // item.
                    if (!String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && !String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo))
                    {

                        TimeSpan timeFrom = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeFrom);
                        TimeSpan timeTo = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeTo);
                        // A positive hour difference means a same-day window, open from the start
                        // hour up to but not including the end hour. For example, 08:00 to 17:00
                        // admits hours 8 through 16.
                        if (timeTo.Hours - timeFrom.Hours > 0)
                        {
                            if (DateTime.Now.Hour >= timeFrom.Hours && DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                        else
                        {
                            // Otherwise the window wraps past midnight. For example, 22:00 to
                            // 06:00 admits hours 22, 23 and 0 through 5. Equal hours, such as
                            // 09:00 to 09:00, land here, and the test then accepts every hour.
                            if (DateTime.Now.Hour >= timeFrom.Hours || DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                    }
                    else
                    {
                        // Within the date range and without a complete time window, the item is
                        // added unconditionally.
                        downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                            linkAddressIn));
                    }

                }
            }
            else if (downloadReleaseitem.ScheduleDateFrom.HasValue && !downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // Only a start date is set, so the range is open-ended into the future; the time
                // handling matches the two-date case.
                if (DateTime.Now >= downloadReleaseitem.ScheduleDateFrom.Value)
                {
                    if (!String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && !String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo))
                    {

                        TimeSpan timeFrom = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeFrom);
                        TimeSpan timeTo = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeTo);
                        if (timeTo.Hours - timeFrom.Hours > 0)
                        {
                            if (DateTime.Now.Hour >= timeFrom.Hours && DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                        else
                        {
                            if (DateTime.Now.Hour >= timeFrom.Hours || DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                    }
                    else
                    {
                        downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                            linkAddressIn));
                    }
                }
            }
            else if (!downloadReleaseitem.ScheduleDateFrom.HasValue && downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // Only an end date is set, so every moment up to and including it qualifies before
                // the time checks.
                if (DateTime.Now <= downloadReleaseitem.ScheduleDateTo.Value)
                {
                    if (!String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && !String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo))
                    {

                        TimeSpan timeFrom = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeFrom);
                        TimeSpan timeTo = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeTo);
                        if (timeTo.Hours - timeFrom.Hours > 0)
                        {
                            if (DateTime.Now.Hour >= timeFrom.Hours && DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                        else
                        {
                            if (DateTime.Now.Hour >= timeFrom.Hours || DateTime.Now.Hour < timeTo.Hours)
                            {
                                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                                linkAddressIn));
                            }
                        }
                    }
                    else
                    {
                        downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                            linkAddressIn));
                    }
                }
            }
            else if (!String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && !String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo) && !downloadReleaseitem.ScheduleDateFrom.HasValue &&
                !downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // No dates are set but both times are, so the decision rests on the hour window
                // alone, using the same same-day and wrap-around rules.
                TimeSpan timeFrom = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeFrom);
                TimeSpan timeTo = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeTo);

                if (timeTo.Hours - timeFrom.Hours > 0)
                {
                    if (DateTime.Now.Hour >= timeFrom.Hours && DateTime.Now.Hour < timeTo.Hours)
                    {
                        downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                        linkAddressIn));
                    }
                }
                else
                {
                    if (DateTime.Now.Hour >= timeFrom.Hours || DateTime.Now.Hour < timeTo.Hours)
                    {
                        downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                        linkAddressIn));
                    }
                }
            }
            else if (!String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo) && !downloadReleaseitem.ScheduleDateFrom.HasValue &&
                !downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // Only a start time is set, which admits the item from that hour until midnight.
                // For example, "14:30" admits hours 14 through 23.
                TimeSpan timeFrom = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeFrom);
                if (DateTime.Now.Hour >= timeFrom.Hours)
                {
                    downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                    linkAddressIn));
                }
            }
            else if (String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && !String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo) && !downloadReleaseitem.ScheduleDateFrom.HasValue &&
                !downloadReleaseitem.ScheduleDateTo.HasValue)
            {
                // Only an end time is set, which admits the item from midnight up to but excluding
                // that hour. For example, "06:00" admits hours 0 through 5.
                TimeSpan timeTo = TimeSpan.Parse(downloadReleaseitem.ScheduleTimeTo);
                if (DateTime.Now.Hour < timeTo.Hours)
                {
                    downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                    linkAddressIn));
                }
            }
            else if (!downloadReleaseitem.ScheduleDateFrom.HasValue && !downloadReleaseitem.ScheduleDateTo.HasValue
                && String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeFrom) && String.IsNullOrEmpty(downloadReleaseitem.ScheduleTimeTo))
            {
                // With no schedule fields at all, the item is always added.
                downloadWCFContainer.ListDownloadWCF.Add(GetDownloadsInternalNew(downloadReleaseitem,
                    linkAddressIn));
            }
        }


        /// <summary>
        /// Inserts or updates the machine record found by case-insensitive name. On update the
        /// stored name takes the caller's casing and DateTime is overwritten. Empty version or
        /// teamViewerID leave the stored values untouched, and versionType is written only together
        /// with a non-empty version.
        /// </summary>
        public void SaveTempMachine(string name, DateTime dateTime, string version = "", int versionType = 0, string teamViewerID = "")
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                var tempMachine =
                    _sqlDataAccess.GetTempMachines().Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();
                if (tempMachine == null)
                {
                    tempMachine = new TempMachine();
                    tempMachine.Name = name;
                    tempMachine.DateTime = dateTime;
                    // IsServer is set to true only when the record is created; existing records
                    // keep their current value.
                    tempMachine.IsServer = true;
                    if (!string.IsNullOrEmpty(version))
                    {
                        tempMachine.Version = version;
                        tempMachine.VersionType = versionType;
                    }
                    if(!string.IsNullOrEmpty(teamViewerID))
                    {
                        tempMachine.TeamViewerID = teamViewerID;
                    }
                    _sqlDataAccess.SaveTempMachine(tempMachine);
                }
                else
                {
                    tempMachine.Name = name;
                    tempMachine.DateTime = dateTime;
                    if (!string.IsNullOrEmpty(version))
                    {
                        tempMachine.Version = version;
                        tempMachine.VersionType = versionType;
                    }
                    if (!string.IsNullOrEmpty(teamViewerID))
                    {
                        tempMachine.TeamViewerID = teamViewerID;
                    }
                    _sqlDataAccess.SaveTempMachine(tempMachine);
                }
            }
        }

        /// <summary>
        /// Reports whether any client's name matches machineName when both are lowercased.
        /// </summary>
        public bool IsClientExists(string machineName)
        {
            bool result = false;
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                if (_sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(machineName.ToLower()))
                    .FirstOrDefault() != null)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one log row in its own context; the computer argument is stored in the Client
        /// field.
        /// </summary>
        public void SaveLogg(string message, string method, DateTime date, int level, string computer)
        {
            Logg logg = new Logg();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                logg.Message = message;
                logg.Method = method;
                logg.Date = date;
                logg.Level = level;
                logg.Client = computer;
                _sqlDataAccess.SaveLogg(logg);
            }
        }

        /// <summary>
        /// Uses the caller's context instead of creating one and does not dispose it, so the caller
        /// owns its lifetime. The shared _sqlDataAccess stays bound to that context after this call
        /// returns.
        /// </summary>
        public void SaveLoggInternal(string message, string method, DateTime date, int level, string computer, ReleaseReportingEntities releaseReporting)
        {
            Logg logg = new Logg();
            _sqlDataAccess.SetEntityContext(releaseReporting);
            logg.Message = message;
            logg.Method = method;
            logg.Date = date;
            logg.Level = level;
            logg.Client = computer;
            _sqlDataAccess.SaveLogg(logg);
        }

        /// <summary>
        /// Hands the release to SaveDownloadReleaseDownloadMonitorOnly inside a context of its own.
        /// </summary>
        public void SaveDownloadRelease(DownloadRelease downloadRelease)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                _sqlDataAccess.SaveDownloadReleaseDownloadMonitorOnly(downloadRelease);
            }
        }

        /// <summary>
        /// Persists the zip log entry through a new, short-lived context.
        /// </summary>
        public void SaveZipLogg(ZipLog zipLogg)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                _sqlDataAccess.SaveZipLogg(zipLogg);
            }
        }

        /// <summary>
        /// Returns only servers with IsEnableFTP set, and the list is materialised before the
        /// context is disposed.
        /// </summary>
        public IList<Server> GetFTPServers()
        {
            IList<Server> Servers = new List<Server>();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                Servers = _sqlDataAccess.GetServers().Where(x => x.IsEnableFTP == true).ToList();
            }
            return Servers;
        }

        /// <summary>
        /// Resolves a vendor name by walking client, store group by StoreId, group, profile and
        /// then vendor, taking the first match at each step. No step checks for null, so a missing
        /// record anywhere in the chain ends in an exception rather than returning the empty
        /// default.
        /// </summary>
        public string GetVendorFromClientId(int clientId)
        {
            string result = string.Empty;

            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                Client client = _sqlDataAccess.GetClients().Where(x => x.Id == clientId).FirstOrDefault();
                StoreGroup storeGroup = _sqlDataAccess.GetStoreGroups().Where(x => x.StoreId == client.StoreId).FirstOrDefault();
                // The variable named profile holds a Group row, and the next one, named vendor,
                // holds a Profile row; only the final query reads from vendors.
                Group profile = _sqlDataAccess.GetGroups().Where(x => x.Id == storeGroup.GroupId).FirstOrDefault();
                Profile vendor = _sqlDataAccess.GetProfiles().Where(x => x.Id == profile.ProfileId).FirstOrDefault();
                result = _sqlDataAccess.GetVendors().Where(x => x.Id == vendor.VendorId).FirstOrDefault().Name;
            }

            return result;

        }

        /// <summary>
        /// Fills the name fields from PathWithName split on '/'. For example, "rel/2/app.zip" gives
        /// Name "app.zip", Description "app" and Path "rel/2/". With no '/', Name is the whole
        /// string and Path is empty. Backslashes are not treated as separators.
        /// </summary>
        public void SaveZipFile(ZipFile zipfile)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                var zipFileName = zipfile.PathWithName.Split('/');
                zipfile.Name = zipFileName[zipFileName.Length - 1];
                // Description always drops the last four characters, the length of ".zip",
                // whatever the real extension is. A name shorter than four characters makes
                // Substring throw.
                zipfile.Description = zipFileName[zipFileName.Length - 1].Substring(0, zipFileName[zipFileName.Length - 1].Length - (".zip").Length);
                zipfile.Path = zipfile.PathWithName.Substring(0, zipfile.PathWithName.Length - zipfile.Name.Length);
                // Both timestamps are overwritten with the current local time on every save,
                // replacing any incoming values.
                zipfile.CreatedOn = DateTime.Now;
                zipfile.ChangedOn = DateTime.Now;

                _sqlDataAccess.SaveZipFile(zipfile);
            }
        }

        /// <summary>
        /// The initial ZipFile is discarded; the result comes from GetZipFilesHashCode and is null
        /// when no row has this id.
        /// </summary>
        public ZipFile GetZipHashCodeOnly(int zipId)
        {
            ZipFile zipfile = new ZipFile();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                zipfile = _sqlDataAccess.GetZipFilesHashCode().Where(x => x.Id == zipId).FirstOrDefault();
            }
            return zipfile;
        }

        /// <summary>
        /// As with the hash lookup, the method returns null when GetShortZipFiles yields no row
        /// with this id.
        /// </summary>
        public ZipFile GetShortZip(int zipId)
        {
            ZipFile zipfile = new ZipFile();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                zipfile = _sqlDataAccess.GetShortZipFiles().Where(x => x.Id == zipId).FirstOrDefault();
            }
            return zipfile;
        }

        /// <summary>
        /// Saves through SaveZipFileHashCodeOnly in a new context.
        /// </summary>
        public void SaveZipHashCodeOnly(ZipFile zipFile)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                _sqlDataAccess.SaveZipFileHashCodeOnly(zipFile);
            }
        }

        /// <summary>
        /// Returns downloads whose IsAdFileTool equals the argument, so true and false select two
        /// separate sets.
        /// </summary>
        public IList<Download> GetDownloads(bool isAdFile)
        {
            IList<Download> downloads = new List<Download>();

            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                downloads = _sqlDataAccess.GetDownloads().Where(x => x.IsAdFileTool == isAdFile).ToList();
            }
            return downloads;
        }

        /// <summary>
        /// Persists the link address in a context of its own.
        /// </summary>
        public void SaveLinkAddress(LinkAddress linkAddress)
        {
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                _sqlDataAccess.SaveLinkAddress(linkAddress);
            }
        }

        /// <summary>
        /// Returns every link address tied to the zip id, or an empty list when there are none.
        /// </summary>
        public IList<LinkAddress> GetLinkAddress(int zipId)
        {
            IList<LinkAddress> linkAddresses = new List<LinkAddress>();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                linkAddresses = _sqlDataAccess.GetLinkAddresses().Where(x => x.ZipFileId == zipId).ToList();
            }
            return linkAddresses;
        }
    }
}
