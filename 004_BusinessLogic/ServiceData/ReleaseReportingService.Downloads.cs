/*
 * Gives a client machine the download jobs it may fetch now, and writes back what it reports. Each
 * public method opens its own ReleaseReportingEntities context from the configured connection
 * string and binds it to the shared _sqlDataAccess repository before any query, so the repository
 * is used only inside that using block. GetDownloadsGeneral loads the machine's pending, enabled
 * download releases and matches each to a Download. It keeps those whose date and hour schedule
 * allows the current local time and turns them into entries of a DownloadWCFContainer, serving
 * prerequisite downloads first and the rest only when no prerequisite qualified. GetDownloads
 * gates the result of GetDownloadsGeneralNew and throws when an inactive client ends up with
 * nothing, and UpdateDownloadStatus stores the downloaded flag for one release.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using Melrania.ReleaseReporting.ReportingData;
using Melrania.ReleaseReporting.Core;
using DownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Repository shared by every method in this part of the class. Each method points it at a
        /// fresh entity context with SetEntityContext before querying, because the context from the
        /// previous call was disposed when that call's using block ended.
        /// </summary>
        public ISqlDataAccess _sqlDataAccess;

        /// <summary>
        /// Set once in the constructor and reused to open a new ReleaseReportingEntities for every
        /// call.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates the concrete SQL repository and reads the connection string from application
        /// settings; every method below relies on both being set here.
        /// </summary>
        public ReleaseReportingService()
        {
            _sqlDataAccess = new SqlDataAccessRepository();
            _connectionString = Melrania.ReleaseReporting.Core.Configuration.ApplicationSettings.ConnectionString;
        }

        /// <summary>
        /// Opens a short-lived context, binds it to the repository and passes the report on; the
        /// using block disposes the context as soon as Send returns or throws.
        /// </summary>
        public void SendReport(Report report)
        {
            using (ReleaseReportingEntities reportingEntities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(reportingEntities);
                _sqlDataAccess.Send(report);
            }
        }

        /// <summary>
        /// Finds the release row for this machine, zip file id and download id, and records the new
        /// downloaded state with the current local time. The machine name is matched
        /// case-insensitively by lowering both sides, so "PC01" matches "pc01". A null machineName,
        /// or a row with a null ClientName, makes ToLower throw. When no row matches, nothing is
        /// written and no error is raised.
        /// </summary>
        public void UpdateDownloadStatus(string machineName, string zip, int zipId, int downloadId, bool status)
        {
            using (ReleaseReportingEntities reportingEntities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(reportingEntities);
                // If several rows share the same client, zip file id and download id,
                // FirstOrDefault keeps only the first one.
                var downloadRelease = _sqlDataAccess.GetDownloadReleaseDetailsShort().Where(x => x.ClientName.ToLower().Equals(machineName.ToLower())).Where(x => x.ZipFileId == zipId && x.DownloadId == downloadId).FirstOrDefault();
                if (downloadRelease != null)
                {
                    // A new DownloadRelease holding only the Id and the changed fields is handed
                    // to SaveDownloadReleaseDownloadJobOnly, not the loaded row, so every other
                    // property of dr keeps its default.
                    DownloadRelease dr = new DownloadRelease();
                    dr.Id = downloadRelease.Id;
                    dr.IsDownloaded = status;
                    // DateTime.Now is local server time, the same clock the schedule checks in
                    // GetDownloadsGeneral use.
                    dr.LastDownloaded = DateTime.Now;
                    // The user id is the fixed value 10 on every call and does not come from the
                    // caller.
                    dr.ChangedByUserId = 10;
                    _sqlDataAccess.SaveDownloadReleaseDownloadJobOnly(dr);
                }
            }
        }
        
        /// <summary>
        /// Returns the container from GetDownloadsGeneralNew when IsDownloadExists reports more
        /// than zero for the machine, and an empty container otherwise. With isActiveDL true the
        /// result is returned as it is, even when empty. With isActiveDL false an empty list counts
        /// as a blocked client: IsClientBlocked is set and a BlockException naming the machine is
        /// thrown, so the caller gets the exception instead of the container.
        /// </summary>
        public DownloadWCFContainer GetDownloads(string machineName, bool isPrimary, bool isActiveDL)
        {
            DownloadWCFContainer dWCFC = new DownloadWCFContainer();
            // IsDownloadExists always gets true as its second argument, whatever isPrimary holds;
            // a result of zero or less keeps the fresh, empty container.
            if (IsDownloadExists(machineName, true) > 0)
            {
                // GetDownloadsGeneralNew is given isActiveDL but not isPrimary.
                dWCFC = GetDownloadsGeneralNew(machineName, isActiveDL);
            }
            if (!isActiveDL)
            {
                // An inactive client is let through only when at least one download was collected.
                if (dWCFC.ListDownloadWCF.Count != 0)
                {
                    return dWCFC;
                }
                dWCFC.IsClientBlocked = true;
                throw new BlockException("Computer name:" + machineName + " is not activated for Download.");
            }
            
            return dWCFC;
            
        }

        /// <summary>
        /// Builds the list of downloads a machine may fetch right now. Releases are grouped by
        /// DownloadPriority and walked in Priority order inside each group. Each release is matched
        /// to a Download by DownloadId; when isActiveDL is false, only downloads flagged
        /// IsOverrideActiveForDownload qualify. A matched download is added once its schedule
        /// allows the current local date and hour. If the machine has no pending releases, or none
        /// qualifies, the container comes back empty.
        /// </summary>
        public DownloadWCFContainer GetDownloadsGeneral(string machineName, bool isPrimary, bool isActiveDL)
        {
            DownloadWCFContainer dWCFC = new DownloadWCFContainer();
            IList<ZipFile> zipfiles = new List<ZipFile>();
            IList<LinkAddress> la = new List<LinkAddress>();

            using (ReleaseReportingEntities reportingEntities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(reportingEntities);
                // get all download release for specific machine where client is not already downloaded.
                var myDownloadReleases = _sqlDataAccess.GetDownloadRelease().Where(x => x.ClientName.ToLower().Equals(machineName.ToLower()) && x.IsDownloaded == false && x.DownloadIsEnabled == true);
                
                // With nothing pending for this machine, the container stays empty and the lookup
                // lists below are never loaded.
                if (myDownloadReleases.Count() != 0)
                {
                    
                    //Get all Downloads groupby DownloadPriority
                    var listofDownloadReleaseItems = myDownloadReleases.GroupBy(x => x.DownloadPriority).ToList();
                    
                    // Downloads, zip files and link addresses are each loaded once with ToList and
                    // then searched in memory for every release, instead of being queried per
                    // release; the zip files and link addresses are only passed on to
                    // GetDownloadsInternal.
                    IList<Download> listDownloads = _sqlDataAccess.GetDownloads().ToList();
                    zipfiles = _sqlDataAccess.GetZipFiles().ToList();
                    la = _sqlDataAccess.GetLinkAddresses().ToList();
                    
                    //Get download items from
                    if (myDownloadReleases.Where(x => x.IsPrerequisite == true).Count() > 0)
                    {
                        // First pass, run only when at least one pending release is a
                        // prerequisite: groups are visited in the order GroupBy yields them.
                        foreach (var listItem in listofDownloadReleaseItems)
                        {
                            // Inside a group only prerequisite releases are taken, lowest Priority
                            // first, and ToList fixes that selection before the loop.
                            foreach (var downloadReleaseitem in listItem.OrderBy(x => x.Priority).Where(x => x.IsPrerequisite == true).ToList())
                            {
                                Download download = null;
                                // If more than one download carries the release's DownloadId,
                                // OrderBy makes the one with the lowest Priority win. Without
                                // isActiveDL, a download also needs IsOverrideActiveForDownload.
                                if (isActiveDL)
                                {
                                    download = listDownloads.OrderBy(x => x.Priority).Where(x => x.Id == downloadReleaseitem.DownloadId).FirstOrDefault();
                                }
                                else
                                {
                                    download = listDownloads.OrderBy(x => x.Priority).Where(x => x.Id == downloadReleaseitem.DownloadId && x.IsOverrideActiveForDownload == true).FirstOrDefault();
                                }
                                
                                // A release with no matching download is skipped. Besides the
                                // release flag, the Download itself must be enabled and marked
                                // IsPrerequisite. A prerequisite release pointing at a
                                // non-prerequisite download is passed over here and can only be
                                // picked up by the second pass, which runs only if this pass adds
                                // nothing.
                                if (download != null)
                                {
                           
                                // if download is active set new primary to download object.
                                if (download.IsEnable && download.IsPrerequisite)
                                {
                                    // Once one prerequisite download has been added, the first
                                    // later prerequisite with a different Id ends the method.
                                    // Example: prerequisite releases for downloads 5 and 7; 5
                                    // passes its schedule and is added; at 7 the list holds no Id
                                    // 7, so the method returns with only 5. This test comes before
                                    // the schedule check, so 7 ends the pass even if its schedule
                                    // would have excluded it. Later releases of download 5 are
                                    // still added.
                                    if (dWCFC.ListDownloadWCF.Count != 0)
                                    {
                                        if (!dWCFC.ListDownloadWCF.Exists(x => x.Id == download.Id))
                                        {
                                            // Returning here still disposes the entity context
                                            // through the using block, and the second pass is
                                            // never reached.
                                            return dWCFC;
                                        }
                                    }
                                    // Condition 1
                                    if (download.ScheduleDateFrom != null && download.ScheduleDateTo != null)
                                    {
                                        // The seven conditions form one else-if chain keyed on
                                        // which of the two dates and two times are set; only the
                                        // first matching shape is tested, so a failed date or hour
                                        // check adds nothing. Condition 1, both dates set:
                                        // DateTime.Now, time of day included, must lie between
                                        // ScheduleDateFrom and ScheduleDateTo inclusive. A
                                        // ScheduleDateTo holding only a date (midnight) therefore
                                        // excludes the rest of that day.
                                        if (DateTime.Now >= download.ScheduleDateFrom)
                                        {
                                            if (DateTime.Now <= download.ScheduleDateTo)
                                            {
                                                // With both times set, the hour window below must
                                                // also hold. If either time is missing, the date
                                                // range alone decides and a single time is ignored
                                                // here.
                                                if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                                {
                                                    // TimeSpan.Parse throws FormatException for a string
                                                    // it can't read, and that exception leaves the whole
                                                    // method, so the downloads gathered so far are not
                                                    // returned.
                                                    TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                    TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                    // Only the Hours of each time count and minutes are
                                                    // dropped. If the end hour is later, the window lies
                                                    // within one day, start inclusive and end exclusive:
                                                    // 08:30 to 17:00 admits 08:05 but not 17:00.
                                                    // Otherwise it wraps past midnight and admits hours
                                                    // at or after the start or before the end: 22:00 to
                                                    // 06:00 admits 23:xx and 03:xx but not 12:xx. Equal
                                                    // hours, such as 09:00 to 09:45, fall into the wrap
                                                    // case and admit every hour.
                                                    if (ts2.Hours - ts1.Hours > 0)
                                                    {
                                                        if (DateTime.Now.Hour >= ts1.Hours)
                                                        {
                                                            if (DateTime.Now.Hour < ts2.Hours)
                                                            {

                                                                // Set values to Download object.
                                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                            }
                                                        }
                                                    }
                                                    else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                    {

                                                        // Set values to Download object.
                                                        dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                    }
                                                }
                                                else
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                }
                                            }
                                        }

                                    }  // Condition 2
                                    else if (download.ScheduleDateFrom != null && download.ScheduleDateTo == null)
                                    {
                                        // Condition 2, only a start date: open-ended from
                                        // ScheduleDateFrom on, with the same optional hour window
                                        // as condition 1.
                                        if (DateTime.Now >= download.ScheduleDateFrom)
                                        {
                                            if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                            {
                                                TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                // Same hour-only rule as condition 1: same-day when
                                                // the end hour is later, otherwise wrapping past
                                                // midnight.
                                                if (ts2.Hours - ts1.Hours > 0)
                                                {
                                                    if (DateTime.Now.Hour >= ts1.Hours)
                                                    {
                                                        if (DateTime.Now.Hour < ts2.Hours)
                                                        {

                                                            // Set values to Download object.
                                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                        }
                                                    }
                                                }
                                                else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                }
                                            }
                                            else
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                            }
                                        }
                                    } // Condition 3
                                    else if (download.ScheduleDateFrom == null && download.ScheduleDateTo != null)
                                    {
                                        // Condition 3, only an end date: served up to
                                        // ScheduleDateTo, with the same optional hour window.
                                        if (DateTime.Now <= download.ScheduleDateTo)
                                        {
                                            if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                            {
                                                TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                // Same hour-only rule as condition 1; a zero
                                                // difference admits every hour.
                                                if (ts2.Hours - ts1.Hours > 0)
                                                {
                                                    if (DateTime.Now.Hour >= ts1.Hours)
                                                    {
                                                        if (DateTime.Now.Hour < ts2.Hours)
                                                        {

                                                            // Set values to Download object.
                                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                        }
                                                    }
                                                }
                                                else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                }
                                            }
                                            else
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                            }
                                        }
                                    } // Condition 4
                                    else if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                    {
                                        // Condition 4, no dates but both times: the hour window
                                        // alone decides, and TimeSpan.Parse can throw here as
                                        // above.
                                        TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                        TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                        if (ts2.Hours - ts1.Hours > 0)
                                        {
                                            if (DateTime.Now.Hour >= ts1.Hours)
                                            {
                                                if (DateTime.Now.Hour < ts2.Hours)
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                }
                                            }
                                        }
                                        else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                        {

                                            // Set values to Download object.
                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                        }
                                    } // Condition 5
                                    else if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                    {
                                        // Condition 5, only a start time: served from that hour
                                        // until midnight, so 18:45 admits hours 18 to 23.
                                        TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                        if (DateTime.Now.Hour >= ts1.Hours)
                                        {

                                            // Set values to Download object.
                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                        }
                                    } // Condition 6
                                    else if (String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                    {
                                        // Condition 6, only an end time: served from midnight
                                        // until that hour, so 06:00 admits hours 0 to 5.
                                        TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                        if (DateTime.Now.Hour < ts2.Hours)
                                        {

                                            // Set values to Download object.
                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                        }
                                    } // Condition 7
                                    else if (download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                    {
                                        // Condition 7, no dates and no times. Conditions 1 to 6
                                        // have already taken every case with a date or a time set,
                                        // so this test always holds when reached and the download
                                        // is served unconditionally.
                                        if (String.IsNullOrEmpty(download.ScheduleTimeFrom) && String.IsNullOrEmpty(download.ScheduleTimeTo))
                                        {

                                            // Set values to Download object.
                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));
                                        }
                                    }
                                }

                                }
                                
                            }
                        }
                    }
                    
                    // Do non-prerequisite code here.
                    if (dWCFC.ListDownloadWCF.Count == 0)
                    {
                        // Get download items from
                        foreach (var listItem in listofDownloadReleaseItems)
                        {
                            // Second pass, reached only when the first pass added nothing. Every
                            // pending release is walked, prerequisite ones included, and there is
                            // no early return, so each release whose download passes its schedule
                            // adds its own entry; a download referenced by two releases appears
                            // twice.
                            foreach (var downloadReleaseitem in listItem.OrderBy(x => x.Priority).ToList())
                            {

                                Download download = null;
                                // Same lookup as the first pass: the lowest Priority wins among
                                // downloads sharing an Id, and without isActiveDL only
                                // override-flagged downloads count.
                                if (isActiveDL)
                                {
                                    download = listDownloads.OrderBy(x => x.Priority).Where(x => x.Id == downloadReleaseitem.DownloadId).FirstOrDefault();
                                }
                                else
                                {
                                    download = listDownloads.OrderBy(x => x.Priority).Where(x => x.Id == downloadReleaseitem.DownloadId && x.IsOverrideActiveForDownload == true).FirstOrDefault();
                                }
                                // Here neither the release's nor the download's prerequisite flag
                                // is checked; the Download needs only IsEnable.
                                if (download != null)
                                {

                                    // if download is active set new primary to download object.
                                    if (download.IsEnable)
                                    {

                                        // Condition 1
                                        if (download.ScheduleDateFrom != null && download.ScheduleDateTo != null)
                                        {
                                            // Same seven-condition chain as the first pass, tested
                                            // in the same order. Condition 1: both dates set, and
                                            // DateTime.Now must fall between them inclusive.
                                            if (DateTime.Now >= download.ScheduleDateFrom)
                                            {
                                                if (DateTime.Now <= download.ScheduleDateTo)
                                                {
                                                    // With both times set, the hour window must also
                                                    // hold; with either time missing, the date range
                                                    // alone decides.
                                                    if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                                    {
                                                        TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                        TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                        // Hours only: same-day window when the end hour is
                                                        // later, otherwise wrapping past midnight, with
                                                        // equal hours admitting every hour.
                                                        if (ts2.Hours - ts1.Hours > 0)
                                                        {
                                                            if (DateTime.Now.Hour >= ts1.Hours)
                                                            {
                                                                if (DateTime.Now.Hour < ts2.Hours)
                                                                {

                                                                    // Set values to Download object.
                                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));
                                                                }
                                                            }
                                                        }
                                                        else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                        {

                                                            // Set values to Download object.
                                                            dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));
                                                        }
                                                    }
                                                    else
                                                    {

                                                        // Set values to Download object.
                                                        dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                    }
                                                }
                                            }

                                        }  // Condition 2
                                        else if (download.ScheduleDateFrom != null && download.ScheduleDateTo == null)
                                        {
                                            // Condition 2, only a start date: served from
                                            // ScheduleDateFrom on, with the optional hour window.
                                            if (DateTime.Now >= download.ScheduleDateFrom)
                                            {
                                                if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                                {
                                                    TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                    TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                    if (ts2.Hours - ts1.Hours > 0)
                                                    {
                                                        if (DateTime.Now.Hour >= ts1.Hours)
                                                        {
                                                            if (DateTime.Now.Hour < ts2.Hours)
                                                            {

                                                                // Set values to Download object.
                                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                            }
                                                        }
                                                    }
                                                    else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                    {

                                                        // Set values to Download object.
                                                        dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                    }
                                                }
                                                else
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                }
                                            }
                                        } // Condition 3
                                        else if (download.ScheduleDateFrom == null && download.ScheduleDateTo != null)
                                        {
                                            // Condition 3, only an end date: served until
                                            // ScheduleDateTo, with the optional hour window.
                                            if (DateTime.Now <= download.ScheduleDateTo)
                                            {
                                                if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo))
                                                {
                                                    TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                                    TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                                    if (ts2.Hours - ts1.Hours > 0)
                                                    {
                                                        if (DateTime.Now.Hour >= ts1.Hours)
                                                        {
                                                            if (DateTime.Now.Hour < ts2.Hours)
                                                            {

                                                                // Set values to Download object.
                                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));
                                                            }
                                                        }
                                                    }
                                                    else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                                    {

                                                        // Set values to Download object.
                                                        dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                    }
                                                }
                                                else
                                                {

                                                    // Set values to Download object.
                                                    dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                                }
                                            }
                                        } // Condition 4
                                        else if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                        {
                                            // Condition 4, no dates but both times: only the hour
                                            // window decides.
                                            TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                            TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                            if (ts2.Hours - ts1.Hours > 0)
                                            {
                                                if (DateTime.Now.Hour >= ts1.Hours)
                                                {
                                                    if (DateTime.Now.Hour < ts2.Hours)
                                                    {

                                                        // Set values to Download object.
                                                        dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));


                                                    }
                                                }
                                            }
                                            else if (DateTime.Now.Hour >= ts1.Hours || DateTime.Now.Hour < ts2.Hours)
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                            }
                                        } // Condition 5
                                        else if (!String.IsNullOrEmpty(download.ScheduleTimeFrom) && String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                        {
                                            // Condition 5, only a start time: served from that
                                            // hour until midnight.
                                            TimeSpan ts1 = TimeSpan.Parse(download.ScheduleTimeFrom);
                                            if (DateTime.Now.Hour >= ts1.Hours)
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                            }
                                        } // Condition 6
                                        else if (String.IsNullOrEmpty(download.ScheduleTimeFrom) && !String.IsNullOrEmpty(download.ScheduleTimeTo) && download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                        {
                                            // Condition 6, only an end time: served from midnight
                                            // until before that hour.
                                            TimeSpan ts2 = TimeSpan.Parse(download.ScheduleTimeTo);
                                            if (DateTime.Now.Hour < ts2.Hours)
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));

                                            }
                                        } // Condition 7
                                        else if (download.ScheduleDateFrom == null && download.ScheduleDateTo == null)
                                        {
                                            // Condition 7: with conditions 1 to 6 ruled out, both
                                            // times are empty here, so the download is always
                                            // added.
                                            if (String.IsNullOrEmpty(download.ScheduleTimeFrom) && String.IsNullOrEmpty(download.ScheduleTimeTo))
                                            {

                                                // Set values to Download object.
                                                dWCFC.ListDownloadWCF.Add(GetDownloadsInternal(download, downloadReleaseitem, zipfiles, la));
                                                             
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }

            // Reached when the machine has no pending releases, when the first pass ends without
            // meeting a second prerequisite Id, or after the second pass; the early return in the
            // first pass skips it.
            return dWCFC;
        }
    }
}
