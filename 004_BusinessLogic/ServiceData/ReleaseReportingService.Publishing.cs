/*
 * Builds the list of downloads a named client may fetch, and writes release .sql files into the
 * zip archives those downloads point at. GetDownloads and GetAutoSyncPublishedDownload resolve the
 * client by name, gather the matching Download rows and their release zips, and set IsSelected
 * when the given ad file is in a zip and not removed. SaveDownload takes a caller-built Download
 * whose zip contents carry a ChangedStatus and applies each one to the archive on disk, then saves
 * the content row. Most methods open their own entity context and hand it to the shared
 * _sqlDataAccess before any query, so every lookup after that goes through that context.
 */
using System;
using System.Collections.Generic;
using Melrania.ReleaseReporting.ReportingData.Data;
using System.Configuration;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;
using Melrania.ReleaseReporting.Core;
using System.Linq;
using System.IO;
using Category = Melrania.ReleaseReporting.ReportingData.Data.Category;
using DownloadRelease = Melrania.ReleaseReporting.ReportingData.Data.DownloadRelease;
using ZipFile = Melrania.ReleaseReporting.ReportingData.Data.ZipFile;
using CleanUpData = Melrania.ReleaseReporting.ReportingData.Data.CleanUpData;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        /// <summary>
        /// Get Downloads 
        /// </summary>
        /// <param name="downloadType">1: Publish Download</param>
        /// <param name="downloadType">2: Un-Publish Download</param>
        /// <param name="downloadType">3: AdFile to Frame</param>
        /// <param name="name">Client Name who had Login</param>
        /// <param name="id">AdFile GUID Identifier of Media</param>
        /// <param name="fileName">AdFile Name</param>
        public IList<Download> GetDownloads(string name, Guid id, string fileName, int downloadType = 0, bool autoSync = false)
        {
            // downloads gathers rows for the client's category and any vendor subcategories;
            // newDownloadList is what is returned, after downloads holding several zips are split
            // into one entry per zip.
            List<Download> downloads = new List<Download>();  //single client downloads
            List<Download> newDownloadList = new List<Download>(); //del with multiple zip downloads for single client
            IList<Download> vendorCategoryDownloads = null;

            // The context lives only for this call, so every query result is turned into a list
            // with ToList while still inside the using block.
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                // All GetX calls below read through _sqlDataAccess, so the context must be set
                // before the first query.
                _sqlDataAccess.SetEntityContext(entities);

                // Client names are matched case-insensitively. An unknown name leaves downloads
                // empty, so the method returns an empty list rather than throwing.
                Client requestedclient = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();

                if (requestedclient != null)
                {
                    // A client whose CategoryId matches no category also ends with an empty list,
                    // because nothing is added to downloads.
                    Category category = _sqlDataAccess.GetCategories().Where(x => x.Id == requestedclient.CategoryId).FirstOrDefault();

                    if (category != null)
                    {
                        //download the specific requested client published-version Ad Records belonging to client category
                        if (downloadType != 0)
                        {
                            // Keeps enabled rows in the client's category whose type is either the
                            // requested type or UnPublish, and whose isAutoSync flag equals
                            // autoSync. For example, downloadType 1 with autoSync false keeps type
                            // 1 and UnPublish rows that are not auto-synced.
                            if (autoSync)
                            {
                                downloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == category.Id && (x.DownloadType == downloadType || x.DownloadType == (int)DownloadTypes.UnPublish) && x.IsEnable == true && x.isAutoSync == true).ToList();
                            }
                            else
                            {
                                // Same filter as the auto-sync branch, but only rows with
                                // isAutoSync false pass.
                                downloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == category.Id && (x.DownloadType == downloadType || x.DownloadType == (int)DownloadTypes.UnPublish) && x.IsEnable == true && x.isAutoSync == false).ToList();
                            }
                        }
                        else
                        {
                            //download the specific requested client AdFile Tool Resource
                            downloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == category.Id && x.IsAdFileTool == true && x.IsEnable == true).ToList();
                        }

                        //Indetify attribute IsVendorCategory
                        //download the vendor category associate with the client subcategory
                        if (requestedclient.IsVendorCategory == true)
                        {
                            // Each category whose ParentId is the client's category is a vendor
                            // subcategory. Its rows pass the same filter as the client's own
                            // category and are appended to downloads, so one list holds both.
                            foreach (Category categoryItem in _sqlDataAccess.GetCategories().Where(x => x.ParentId == requestedclient.CategoryId).ToList())
                            {
                                //download the specific requested client published-version Ad Records belonging to client category
                                if (downloadType != 0)
                                {
                                    if (autoSync)
                                    {
                                        // vendorCategoryDownloads is reassigned for every
                                        // subcategory, and is appended right after, so no rows
                                        // from an earlier subcategory are lost.
                                        vendorCategoryDownloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == categoryItem.Id && (x.DownloadType == downloadType || x.DownloadType == (int)DownloadTypes.UnPublish) && x.IsEnable == true && x.isAutoSync == true).ToList();
                                    }
                                    else
                                    {
                                        vendorCategoryDownloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == categoryItem.Id && (x.DownloadType == downloadType || x.DownloadType == (int)DownloadTypes.UnPublish) && x.IsEnable == true && x.isAutoSync == false).ToList();
                                    }
                                }
                                else
                                {
                                    //download the specific requested client AdFile Tool Resource
                                    vendorCategoryDownloads = _sqlDataAccess.GetDownloads().Where(x => x.CategoryId == categoryItem.Id && x.IsAdFileTool == true && x.IsEnable == true).ToList();
                                }

                                // Appending happens inside the loop, once per subcategory, in the
                                // order the categories are returned.
                                if (vendorCategoryDownloads != null)
                                {
                                    downloads.AddRange(vendorCategoryDownloads);
                                }
                            }
                        }

                        //download to the client their requested selected content
                        foreach (Download download in downloads)
                        {
                            if (download != null)
                            {
                                // The release header is the first one for the download. Only
                                // details whose ZipRootCategory equals the fixed literal, ignoring
                                // case, are kept, so zips under other roots never reach ListZip.
                                download.DownloadRelease = _sqlDataAccess.GetDownloadRelease().Where(x => x.DownloadId == download.Id).FirstOrDefault();
                                download.DownloadReleaseDetails = _sqlDataAccess.GetDownloadReleaseDetails().Where(x => x.DownloadId == download.Id && x.ZipRootCategory.ToLower().Equals("annonsfabriken")).ToList();

                                // Without a release header the details are ignored. The else
                                // branch gives the download an empty DownloadRelease so the
                                // splitting pass below still has an object to read.
                                if (download.DownloadRelease != null)
                                {
                                    foreach (DownloadReleaseDetails drdetails in download.DownloadReleaseDetails)
                                    {
                                        // The category path comes from the requesting client's
                                        // category for every download, including rows found
                                        // through vendor subcategories.
                                        string categoryName = string.Empty;
                                        //zip categorization
                                        if (!string.IsNullOrEmpty(category.ParentName))
                                        {
                                            // For example, ParentName "North" and Name "Daily"
                                            // give "North\Daily". With no parent, only "Daily" is
                                            // used.
                                            categoryName = category.ParentName + @"\" + category.Name;
                                        }
                                        else
                                        {
                                            categoryName = category.Name;
                                        }
                                        //Handle zip name duplication
                                        ZipFile dRelease = new ZipFile();
                                        // Only Id, Name and CategoryName are copied from the
                                        // detail row into a new ZipFile, and ZipFileContents is
                                        // filled just below.
                                        dRelease.Id = drdetails.ZipFileId;
                                        dRelease.Name = drdetails.ZipFileName;
                                        dRelease.CategoryName = categoryName;
                                        // Several detail rows can point at the same zip. Only the
                                        // first row for a given zip Id is added and has its
                                        // contents loaded, so later duplicates are skipped
                                        // entirely.
                                        if (!download.DownloadRelease.ListZip.Exists(x => x.Id == dRelease.Id))
                                        {
                                            download.DownloadRelease.ListZip.Add(dRelease);
                                            // The contents are read by ZipId and attached to the
                                            // zip. They are reused by the splitting pass, which
                                            // does not query them again.
                                            IList<ZipFileContent> zfileContents = _sqlDataAccess.GetZipFileContents().Where(x => x.ZipId == dRelease.Id).ToList();
                                            if (zfileContents != null)
                                            {
                                                dRelease.ZipFileContents = zfileContents.ToList();

                                                //Only one ad can published into one zip file at a time
                                                //thererfore we can easliy issue this logic to check IsSelected is true then
                                                //client downloaded the relevant ad file :
                                                //E.g In the client zip file the user is seeing version or unpublished version?

                                                foreach (ZipFileContent zc in dRelease.ZipFileContents)
                                                {
                                                    // IsSelected becomes true if any zip of this
                                                    // download holds the requested ad file with
                                                    // IsRemoved false. It is only ever set, never
                                                    // cleared, so one match in any zip is enough.
                                                    if (zc.AdFileId.Equals(id) && zc.IsRemoved == false)
                                                    {
                                                        download.IsSelected = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    download.DownloadRelease = new DownloadRelease();
                                }
                            }
                        }
                    }
                }
                //resolve zip duplication with multiple zip
                //Handle zip name duplication
                foreach (Download downloadItem in downloads)
                {
                    // A download with more than one zip is replaced by one entry per zip, and a
                    // download with one or zero zips is passed through as it is. For example,
                    // "Weekly" holding A.zip and B.zip becomes "Weekly ( A.zip )" and "Weekly (
                    // B.zip )".
                    if (downloadItem.DownloadRelease.ListZip.Count > 1)
                    {
                        foreach (ZipFile zpFile in downloadItem.DownloadRelease.ListZip)
                        {
                            //Copy details individually to download xml
                            Download dWnlds = new Download();
                            // The split entry keeps only the name. Its Id and other fields are not
                            // copied from downloadItem.
                            dWnlds.Name = downloadItem.Name + " ( " + zpFile.Name + " )";
                            // The release is looked up again by the original download Id, and only
                            // the one zip built below is added to its ListZip.
                            dWnlds.DownloadRelease = _sqlDataAccess.GetDownloadRelease().Where(x => x.DownloadId == downloadItem.Id).FirstOrDefault();
                            ZipFile dRelease = new ZipFile();
                            dRelease.Id = zpFile.Id;
                            dRelease.Name = zpFile.Name;
                            dRelease.CategoryName = zpFile.CategoryName;
                            // Each split entry gets a fresh ZipFile with that zip's Id, Name and
                            // CategoryName copied over.
                            dWnlds.DownloadRelease.ListZip.Add(dRelease);
                            newDownloadList.Add(dWnlds);
                            // The contents were loaded in the first pass. Because they are checked
                            // again per zip, only the split entries whose own zip holds the ad are
                            // marked selected.
                            IList<ZipFileContent> zfileContents = zpFile.ZipFileContents;
                            if (zfileContents != null)
                            {
                                dRelease.ZipFileContents = zfileContents.ToList();

                                //Only one ad can published into one zip file at a time
                                //thererfore we can easliy issue this logic to check IsSelected is true then
                                //client downloaded the relevant ad file :
                                //E.g In the client zip file the user is seeing version or unpublished version?

                                foreach (ZipFileContent zc in dRelease.ZipFileContents)
                                {
                                    if (zc.AdFileId.Equals(id) && zc.IsRemoved == false)
                                    {
                                        // This marks the split entry, not the original
                                        // downloadItem, so selection is tracked for each zip
                                        // separately.
                                        dWnlds.IsSelected = true;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        //add it to the downloadlist as it is, as it has only one zip
                        newDownloadList.Add(downloadItem);
                    }
                }
            }
            // The result is sorted by Name, so split entries of one download sit next to each
            // other.
            return newDownloadList.OrderBy(x => x.Name).ToList();

        }

        /// <summary>
        /// Returns the single download that an auto-sync client has been assigned for the given
        /// type, with its zips, and IsSelected set for ad file id. If the client name is unknown,
        /// the result is an empty Download with no message.
        /// </summary>
        public Download GetAutoSyncPublishedDownload(string name, Guid id, int downloadType)
        {
            Download download = new Download();
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                // The client is matched by name, ignoring case, as in GetDownloads.
                Client requestedclient = _sqlDataAccess.GetClients().Where(x => x.Name.ToLower().Equals(name.ToLower())).FirstOrDefault();
                //Check client is valid
                if (requestedclient != null)
                {
                    //Check the client is marked as Auto Sync
                    if (requestedclient.AutoSync.GetValueOrDefault())
                    {
                        // The client-to-download mapping is keyed by client Id and download type.
                        // Only the first matching row is used.
                        var clientAutoSyncDownload = _sqlDataAccess.GetClientAutoSyncDownload().Where(x => x.DownloadType == downloadType && x.ClientId == requestedclient.Id).FirstOrDefault();

                        // If the client has auto-sync but no mapping for this type, the caller
                        // gets an empty Download carrying only MessageToClient.
                        if (clientAutoSyncDownload != null)
                        {
                            //Get the relevent folder the client had selected
                            download = _sqlDataAccess.GetDownloads().Where(x => x.Id == clientAutoSyncDownload.DownloadId).FirstOrDefault();

                            // When the mapped Id matches no Download row, download becomes null
                            // and null is what the method returns.
                            if (download != null)
                            {

                                //Get the relevant Zip files based on the download info
                                download.DownloadRelease = _sqlDataAccess.GetDownloadRelease().Where(x => x.DownloadId == download.Id).FirstOrDefault();
                                // Unlike GetDownloads, no ZipRootCategory filter is applied, so
                                // every detail row of the download is taken.
                                download.DownloadReleaseDetails = _sqlDataAccess.GetDownloadReleaseDetails().Where(x => x.DownloadId == download.Id).ToList();

                                // The zip loop runs only when a release header exists. Otherwise
                                // the download gets an empty DownloadRelease instead.
                                if (download.DownloadRelease != null)
                                {
                                    foreach (DownloadReleaseDetails downloadReleaseDetail in download.DownloadReleaseDetails)
                                    {
                                        string categoryName = string.Empty;

                                        ZipFile zipFile = new ZipFile();

                                        // The zip row comes from the zip table itself. Its own
                                        // ParentCategory and CategoryName form the category path,
                                        // not the client's category.
                                        zipFile = _sqlDataAccess.GetZipFiles().Where(x => x.Id == downloadReleaseDetail.ZipFileId).FirstOrDefault();

                                        //zip categorization (pub/item-code/prod key)
                                        if (!string.IsNullOrEmpty(zipFile.ParentCategory))
                                        {
                                            // For example, ParentCategory "North" and CategoryName
                                            // "Daily" become "North\Daily".
                                            categoryName = zipFile.ParentCategory + @"\" + zipFile.CategoryName;
                                        }
                                        else
                                        {
                                            categoryName = zipFile.CategoryName;
                                        }

                                        //Handle zip name duplication
                                        zipFile.Id = downloadReleaseDetail.ZipFileId;
                                        // The entity's Name and CategoryName are overwritten with
                                        // the detail row's file name and the combined path before
                                        // it is added to ListZip.
                                        zipFile.Name = downloadReleaseDetail.ZipFileName;
                                        zipFile.CategoryName = categoryName;

                                        // As in GetDownloads, a zip Id already in ListZip is
                                        // skipped, together with its contents.
                                        if (!download.DownloadRelease.ListZip.Exists(x => x.Id == zipFile.Id))
                                        {
                                            download.DownloadRelease.ListZip.Add(zipFile);
                                            IList<ZipFileContent> zfileContents = _sqlDataAccess.GetZipFileContents().Where(x => x.ZipId == zipFile.Id).ToList();
                                            if (zfileContents != null)
                                            {
                                                zipFile.ZipFileContents = zfileContents.ToList();

                                                //Only one ad can published into one zip file at a time
                                                //thererfore we can easliy issue this logic to check IsSelected is true then
                                                //client downloaded the relevant ad file :
                                                //E.g In the client zip file the user is seeing version or unpublished version?

                                                foreach (ZipFileContent zc in zipFile.ZipFileContents)
                                                {
                                                    // Any non-removed content row for ad file id in any
                                                    // zip of the download sets IsSelected.
                                                    if (zc.AdFileId.Equals(id) && zc.IsRemoved == false)
                                                    {
                                                        download.IsSelected = true;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //Clear the ReleaseDetails as we dont need anymore
                                    download.DownloadReleaseDetails = null;
                                }
                                else
                                {
                                    // The details are cleared after the loop only when a release
                                    // existed. This branch leaves them in place and gives the
                                    // download an empty release.
                                    download.DownloadRelease = new DownloadRelease();
                                }
                            }
                        }
                        else
                        {
                            // The text is returned in the Download for the caller to show, and
                            // download keeps its default values otherwise.
                            download.MessageToClient = "There is no Auto Sync download set for Client:" + name + " .Contact MELRANIA Display AB for more information.";
                        }
                    }
                    else
                    {
                        // AutoSync is nullable, and GetValueOrDefault treats a null value as
                        // false, so such clients get this message.
                        download.MessageToClient = "Client:" + name + " is not marked as Auto Sync. Contact MELRANIA Display AB for more information.";
                    }
                }
            }
            return download;
        }

        #region SaveReleaseDownload

        /// <summary>
        /// Save release for a specific client :Full publish or partial publish
        /// </summary>
        /// <param name="download">Download related to client-client sent via _owner based on updated uploaded gip archive</param>
        public void SaveDownload(Download download, DownloadStatus downloadStatus)
        {
            // SavePath is joined to file names by plain string concatenation, so it must end with
            // a path separator. For example, "C:\rel\" gives "C:\rel\<guid>.sql".
            string ftpContentPath = ConfigurationManager.AppSettings.Get("FtpRootPath");
            string savePath = ConfigurationManager.AppSettings.Get("SavePath");

            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);
                // Only the DownloadDetailsExists and Insert statuses cause any work. Any other
                // status returns without touching archives or data.
                if (downloadStatus == DownloadStatus.DownloadDetailsExists || downloadStatus == DownloadStatus.Insert)
                {
                    //publish selected content
                    foreach (ZipFile zip in download.DownloadRelease.ListZip)
                    {

                        // The archive path is FtpRootPath, then the zip row's Path, then zip.Name,
                        // joined with Path.Combine.
                        string zipPath = _sqlDataAccess.GetZipFiles().Where(x => x.Id == zip.Id).FirstOrDefault().Path;

                        foreach (ZipFileContent zipContents in zip.ZipFileContents)
                        {
                            try
                            {
                                // SQLReleaseFile publishes the ad file. A content row not yet
                                // removed gets the file added, while a removed one has the old
                                // entry replaced and IsRemoved cleared.
                                if (zipContents.ChangedStatus == ZipFileContentsStatus.SQLReleaseFile)
                                {
                                    string zipFile = string.Empty;
                                    if (zipContents.IsRemoved == false)
                                    {
                                        zipFile = Path.Combine(ftpContentPath, zipPath, zip.Name);
                                        // DotNetZip reads an existing archive at that path and
                                        // writes it back on Save. Adding an entry name that
                                        // already exists fails, which is why the other branches
                                        // call RemoveEntry first.
                                        using (Ionic.Zip.ZipFile newzip = new Ionic.Zip.ZipFile(zipFile))
                                        {
                                            // The source file is read from SavePath. The empty
                                            // directory argument puts it at the archive root as
                                            // "<AdFileId>.sql", the same name that RemoveEntry
                                            // uses.
                                            string sqlreleasefile = savePath + zipContents.AdFileId.ToString() + ".sql";
                                            newzip.AddFile(sqlreleasefile, "");
                                            newzip.Save(zipFile);

                                        }
                                        // LastPublished is set to local time after the archive has
                                        // been saved, so a failed archive write leaves the row
                                        // unsaved.
                                        zipContents.LastPublished = DateTime.Now;
                                        _sqlDataAccess.SaveZipFileContents(zipContents);
                                    }
                                    else
                                    {
                                        zipFile = Path.Combine(ftpContentPath, zipPath, zip.Name);
                                        using (Ionic.Zip.ZipFile newzip = new Ionic.Zip.ZipFile(zipFile))
                                        {

                                            string removesqlreleasefile = zipContents.AdFileId.ToString() + ".sql";
                                            newzip.RemoveEntry(removesqlreleasefile);
                                            string sqlreleasefile = savePath + zipContents.AdFileId.ToString() + ".sql";
                                            newzip.AddFile(sqlreleasefile, "");
                                            newzip.Save(zipFile);
                                        }
                                        // Once the entry is replaced, the row is marked live
                                        // again. After either branch, a cleanup row is saved only
                                        // when the download's IsSelected is true.
                                        zipContents.IsRemoved = false;
                                        zipContents.LastPublished = DateTime.Now;
                                        _sqlDataAccess.SaveZipFileContents(zipContents);
                                    }

                                    //we use this to clean up 
                                    //we only addelements to cleanup list since it has a change
                                    if (download.IsSelected)
                                        SaveCleanUpData(_sqlDataAccess, zipContents);


                                }
                                else if (zipContents.ChangedStatus == ZipFileContentsStatus.TextReleaseFile)
                                {
                                    //unpublish selected content
                                    string zipFile = Path.Combine(ftpContentPath, zipPath, zip.Name);
                                    // TextReleaseFile unpublishes. The entry is still replaced
                                    // with the current file from SavePath, and the row is then
                                    // flagged IsRemoved, so the archive keeps an entry for the ad.
                                    using (Ionic.Zip.ZipFile newzip = new Ionic.Zip.ZipFile(zipFile))
                                    {
                                        string removesqlreleasefile = zipContents.AdFileId.ToString() + ".sql";
                                        newzip.RemoveEntry(removesqlreleasefile);
                                        string sqlreleasefile = savePath + zipContents.AdFileId.ToString() + ".sql";
                                        newzip.AddFile(sqlreleasefile, "");
                                        newzip.Save(zipFile);
                                        // IsRemoved is set inside the using block, before the save
                                        // to data, and this branch writes no cleanup row.
                                        zipContents.IsRemoved = true;
                                    }
                                    zipContents.LastPublished = DateTime.Now;
                                    _sqlDataAccess.SaveZipFileContents(zipContents);

                                }
                                else if (zipContents.ChangedStatus == ZipFileContentsStatus.Overwrite)
                                {
                                    // Overwrite checks whether a content row already exists for
                                    // this ad file and zip. If it does, the entry is replaced; if
                                    // it does not and the content is not removed, the file is
                                    // added as new.
                                    ZipFileContent zipFileContents = _sqlDataAccess.GetZipFileContents().Where(x => x.AdFileId.Equals(zipContents.AdFileId) && x.ZipId == zipContents.ZipId).FirstOrDefault();

                                    string zipFile = string.Empty;
                                    // When there is no stored row and IsRemoved is true, neither
                                    // branch runs, so the archive and the row stay as they are. A
                                    // cleanup row can still be written if IsSelected is true.
                                    if (zipFileContents != null)
                                    {
                                        zipFile = Path.Combine(ftpContentPath, zipPath, zip.Name);
                                        using (Ionic.Zip.ZipFile newzip = new Ionic.Zip.ZipFile(zipFile))
                                        {
                                            string removesqlreleasefile = zipContents.AdFileId.ToString() + ".sql";
                                            newzip.RemoveEntry(removesqlreleasefile);
                                            string sqlreleasefile = savePath + zipContents.AdFileId.ToString() + ".sql";
                                            newzip.AddFile(sqlreleasefile, "");
                                            newzip.Save(zipFile);
                                            zipContents.AdFileName = zipContents.AdFileName;
                                        }

                                        zipContents.LastPublished = DateTime.Now;
                                        // The row passed in by the caller is saved, not the one
                                        // just looked up, so the caller's field values are the
                                        // ones stored.
                                        _sqlDataAccess.SaveZipFileContents(zipContents);
                                    }
                                    else if (zipContents.IsRemoved == false)
                                    {
                                        zipFile = Path.Combine(ftpContentPath, zipPath, zip.Name);
                                        using (Ionic.Zip.ZipFile newzip = new Ionic.Zip.ZipFile(zipFile))
                                        {

                                            string sqlreleasefile = savePath + zipContents.AdFileId.ToString() + ".sql";
                                            newzip.AddFile(sqlreleasefile, "");
                                            newzip.Save(zipFile);
                                            zipContents.AdFileName = zipContents.AdFileName;
                                        }

                                        zipContents.LastPublished = DateTime.Now;
                                        _sqlDataAccess.SaveZipFileContents(zipContents);
                                    }

                                    //we use this to clean up 
                                    //we only addelements to cleanup list since it has a change
                                    if (download.IsSelected)
                                        SaveCleanUpData(_sqlDataAccess, zipContents);


                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure ends both loops, so later contents and zips are not
                                // processed. Only the original message is passed on, with the
                                // AdFileId added.
                                throw new Exception(ex.Message + " AdFileId:" + zipContents.AdFileId.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save data for cleanup app to 
        /// </summary>
        /// <param name="sqlDataAccess"></param>
        private void SaveCleanUpData(ISqlDataAccess sqlDataAccess, ZipFileContent zipContents)
        {
            //to be removed by cleanup APp after clear the IMS
            CleanUpData cu = new CleanUpData();
            // Each cleanup row records the zip and the ad file, and starts with Finished false.
            cu.ZipId = zipContents.ZipId;
            cu.CreatedDateTime = DateTime.Now;
            // CampaignId is built by formatting AdFileId as text and parsing it back into a Guid.
            cu.CampaignId = new Guid(zipContents.AdFileId.ToString());
            cu.Finished = false;

            // The cleanup row is written through the data access object the caller passes in,
            // which uses that object's current context.
            sqlDataAccess.SaveCleanUpData(cu);
        }

        /// <summary>
        /// Check Download exits
        /// </summary>
        /// <param name="download"></param>
        /// <returns></returns>
        public bool IsDownloadExists(Download download)
        {
            // Returns true only when another download, with a different Id, already has this name,
            // ignoring case. A download that keeps its own name counts as not existing.
            bool downloadExists = false;

            // No context is set here, so the query runs against whatever context _sqlDataAccess
            // was last given. SingleOrDefault throws if more than one row has the name.
            Download dob = _sqlDataAccess.GetDownloads().Where(x => x.Name.ToLower().Equals(download.Name.ToLower())).SingleOrDefault<Download>();
            if (dob == null)
            {
                downloadExists = false;
            }
            else if (dob.Id == download.Id)
            {
                downloadExists = false;
            }
            else
            {
                downloadExists = true;
            }

            return downloadExists;
        }

        /// <summary>
        /// Delete existing downloaded client concent
        /// </summary>
        /// <param name="id">AdFile Id</param>
        /// <param name="name">Client name</param>
        private void DeleteFile(string name, string id)
        {
            // The file name is SavePath, then an underscore, then id, then ".sql". For example,
            // "C:\rel\" and "abc" give "C:\rel\_abc.sql".
            string fileName = ConfigurationManager.AppSettings.Get("SavePath") + @"_" + id + ".sql";

            // The existence check makes a missing file a no-op instead of an error.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// Looks up the version row for a client, matching ClientName while ignoring case.
        /// </summary>
        private string GetVersion(string clientName)
        {
            string versionNumber = string.Empty;
            using (var entities = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(entities);

                // Only the first matching row is used.
                Melrania.ReleaseReporting.ReportingData.Data.Version version = _sqlDataAccess.GetVersions().Where(x => x.ClientName.ToLower().Equals(clientName.ToLower())).FirstOrDefault();
                if (version != null)
                    versionNumber = version.VersionNumber;
            }
            // If no version row matches, the result is an empty string rather than null.
            return versionNumber;

        }
        #endregion
    }
}
