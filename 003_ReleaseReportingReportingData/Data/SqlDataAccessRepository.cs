/*
 * Moves data between the reporting database's entity context and the Model types. Each Get method
 * projects one entity set into a deferred Model query, and each Save or Delete method finds the
 * matching entity, copies fields across and calls SaveChanges. No method works until
 * SetEntityContext has supplied the context, because the constructor leaves it null and every
 * method reads it. Many Save methods are upserts: they look for a row by a key, create and add an
 * entity only when none is found, and then copy the generated Id back onto the model.
 * SaveDownload, SaveZipFile and SaveDownloadSetting call other Save methods, and each inner call
 * commits on its own.
 */
using System;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    /// <summary>
    /// Implements ISqlDataAccess over one shared entity context. Every query and save on an
    /// instance goes through that same context, so entities loaded by one method stay tracked and
    /// can be changed and saved by a later call.
    /// </summary>
    public class SqlDataAccessRepository : ISqlDataAccess
    {


        /// <summary>
        /// The context every method reads. It is null after construction and set by
        /// SetEntityContext. It is public, so code outside this class can also replace it.
        /// </summary>
        public ReleaseReportingEntities _installationReportingEntities;


        public SqlDataAccessRepository()
        {
            // Callers must call SetEntityContext before using any other member, because every
            // member dereferences this field.
            _installationReportingEntities = null;
        }

        /// <summary>
        /// Returns a deferred query that runs only when the caller enumerates it, against the
        /// context set at that moment. Users is the creating user and Users1 the last changing
        /// user, matching how SaveDownload assigns them. Results are sorted by download name.
        /// </summary>
        public IQueryable<Download> GetDownloads()
        {
            return _installationReportingEntities.Downloads.Select(d => new Download
                {
                    Id = d.Id,
                    Name = d.Name,
                    IsPrerequisite = d.Prerequisite,
                    IsEnable = d.Enabled,
                    Priority = d.Priority,
                    CreatedByUserId = d.Users.Id,
                    ChangedByUserId = d.Users1.Id,
                    CreatedByUserName = d.Users.Name,
                    ChangedByUserName = d.Users1.Name,
                    ScheduleDateFrom =d.ScheduleDateFrom,
                    ScheduleDateTo= d.ScheduleDateTo,
                    ScheduleTimeFrom= d.ScheduleTimeFrom,
                    ScheduleTimeTo = d.ScheduleTimeTo,
                    CategoryName = d.Category.Name,
                    CategoryId=d.Category.Id,
                    IsAdFileTool = d.IsAdfileTool,
                    IsOverrideActiveForDownload = d.OverrideActiveForDownload,
                    DownloadType = d.DownloadType.Id,
                    isAutoSync = d.IsAutoSync
                }).OrderBy(x => x.Name);
        }

        /// <summary>
        /// A lighter projection that fills only Id and Name, sorted by name. Every other Download
        /// property keeps its default value.
        /// </summary>
        public IQueryable<Download> GetShortDownloads()
        {
            return _installationReportingEntities.Downloads.Select(d => new Download { Id = d.Id, Name = d.Name }).OrderBy(x => x.Name);
        }

        /// <summary>
        /// FtpAddress comes from the linked Server's Address. A null Enable column is reported as
        /// false, so a link with no stored flag counts as disabled. No ordering is applied.
        /// </summary>
        public IQueryable<LinkAddress> GetLinkAddresses()
        {
            return _installationReportingEntities.LinkAddresses.Select(l => new LinkAddress
                {
                    Id = l.Id,
                    FtpAddress = l.Server.Address,
                    ZipFileId = l.ZipFile.Id,
                    IsPrimary = l.IsPrimary,
                    Priority = l.Priority,
                    IsEnable = l.Enable ?? false,
                    ServerId = l.Server.Id,
                    Path = l.Path

                });
        }



        /// <summary>
        /// Projects each release row together with its download, client and zip details, and with
        /// Users as the user who last changed the row. The rows are not sorted.
        /// </summary>
        public IQueryable<DownloadRelease> GetDownloadRelease()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadRelease
                {
                    Id = ur.Id,
                    DownloadId = ur.Downloads.Id,
                    ClientId = ur.Clients.Id,
                    DownloadName = ur.Downloads.Name,
                    ClientName = ur.Clients.Name,
                    ZipFileId = ur.ZipFile.Id,
                    IsDownloaded = ur.IsDownloaded,
                    ZipFileName = ur.ZipFile.Zip,
                    LastDownloaded = ur.LastDownloaded,
                    Priority = ur.Priority,
                    IsCheck = ur.IsCheck,
                    ZipPath = ur.ZipFile.Path,
                    DownloadPriority = ur.Downloads.Priority,
                    ChangedByUserId = ur.Users.Id,
                    ChangedByUserName = ur.Users.Name,
                    CategoryId = ur.ZipFile.Category.Id,
                    DownloadIsEnabled = ur.Downloads.Enabled,
                    IsPrerequisite = ur.Downloads.Prerequisite
                });
        }

        /// <summary>
        /// The variant used for downloading. It adds the zip's HashCode and the parent download's
        /// schedule window and override flag, but leaves out LastDownloaded and the changing user.
        /// DownloadIsEnabled and DownloadIsEnable both receive the same Downloads.Enabled value.
        /// </summary>
        public IQueryable<DownloadRelease> GetDownloadReleaseForDownloads()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadRelease
            {
                Id = ur.Id,
                DownloadId = ur.Downloads.Id,
                ClientId = ur.Clients.Id,
                DownloadName = ur.Downloads.Name,
                ClientName = ur.Clients.Name,
                ZipFileId = ur.ZipFile.Id,
                IsDownloaded = ur.IsDownloaded,
                ZipFileName = ur.ZipFile.Zip,
                ZipHashCode = ur.ZipFile.HashCode,
                Priority = ur.Priority,
                IsCheck = ur.IsCheck,
                ZipPath = ur.ZipFile.Path,
                DownloadPriority = ur.Downloads.Priority,
                CategoryId = ur.ZipFile.Category.Id,
                DownloadIsEnabled = ur.Downloads.Enabled,
                IsPrerequisite = ur.Downloads.Prerequisite,
                ScheduleDateFrom = ur.Downloads.ScheduleDateFrom,
                ScheduleDateTo = ur.Downloads.ScheduleDateTo,
                ScheduleTimeFrom = ur.Downloads.ScheduleTimeFrom,
                ScheduleTimeTo = ur.Downloads.ScheduleTimeTo,
                IsOverrideActiveForDownload = ur.Downloads.OverrideActiveForDownload,
                DownloadIsEnable = ur.Downloads.Enabled

            });
        }

        /// <summary>
        /// A reduced projection for the download monitor. It carries identities, names, download
        /// state and zip location, but no priorities, schedule or user fields.
        /// </summary>
        public IQueryable<DownloadRelease> GetDownloadReleaseDownloadMonitor()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadRelease
                {
                    Id = ur.Id,
                    DownloadId = ur.Downloads.Id,
                    DownloadName = ur.Downloads.Name,
                    ClientId = ur.Clients.Id,
                    ClientName = ur.Clients.Name,
                    ZipFileId = ur.ZipFile.Id,
                    IsDownloaded = ur.IsDownloaded,
                    ZipFileName = ur.ZipFile.Zip,
                    LastDownloaded = ur.LastDownloaded,
                    IsCheck = ur.IsCheck,
                    ZipPath = ur.ZipFile.Path,
                    CategoryId = ur.ZipFile.Category.Id

                });
        }



        /// <summary>
        /// The smallest release projection: row id, client identity and IsDownloaded, which is
        /// enough to check per-client download state.
        /// </summary>
        public IQueryable<DownloadRelease> GetDownloadReleaseClientDownloadCheckOnly()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadRelease
                {
                    Id = ur.Id,
                    ClientName = ur.Clients.Name,
                    ClientId = ur.Clients.Id,
                    IsDownloaded = ur.IsDownloaded

                });
        }

        /// <summary>
        /// Upserts one release row, identified by the combination of download id, client id and zip
        /// file id, not by downloadRelease.Id. On success the stored row's Id is written back to
        /// downloadRelease.Id, which SaveDownload relies on as it reuses one model object.
        /// </summary>
        public void SaveDownloadRelease(DownloadRelease downloadRelease)
        {

            var isNew = false;


            // This lookup is the release's natural key. A second save with the same three ids
            // updates the existing row instead of inserting a duplicate.
            var download = _installationReportingEntities.DownloadRelease.FirstOrDefault(dr => dr.Downloads.Id == downloadRelease.DownloadId && dr.Clients.Id == downloadRelease.ClientId &&
                                                         dr.ZipFile.Id == downloadRelease.ZipFileId);
            if (download == null)
            {
                download = new SqlRepository.DownloadRelease();
                isNew = true;
            }

            // Each related entity is looked up by id. When no row matches, the navigation property
            // is set to null, which clears that reference on an existing release.
            var dl = _installationReportingEntities.Downloads.FirstOrDefault(d => d.Id == downloadRelease.DownloadId);
            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == downloadRelease.ClientId);
            var zip = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == downloadRelease.ZipFileId);

            var user = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == downloadRelease.ChangedByUserId);

            download.Downloads = dl;
            download.Clients = client;
            download.ZipFile = zip;
            download.IsDownloaded = downloadRelease.IsDownloaded;
            download.LastDownloaded = downloadRelease.LastDownloaded;
            download.IsCheck = downloadRelease.IsCheck;
            download.Priority = downloadRelease.Priority;
            download.Users = user;

            // Only a freshly created entity is added to the context. An entity found by
            // FirstOrDefault is already tracked, so SaveChanges writes the changed properties
            // without any Add.
            if (isNew)

                _installationReportingEntities.AddToDownloadRelease(download);

            // SaveChanges failures are rethrown as a plain Exception carrying only the innermost
            // available message: the inner exception's message if one exists, otherwise the outer
            // one. The original exception type and stack trace are not carried over.
            try
            {
                _installationReportingEntities.SaveChanges();
                // The Id is copied only after a successful save, because a new entity gets its
                // database-generated Id during SaveChanges.
                downloadRelease.Id = download.Id;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }
        /// <summary>
        /// Special intended to save from the download monitor page.
        /// </summary>
        /// <param name="downloadRelease"></param>
        public void SaveDownloadReleaseDownloadMonitorOnly(DownloadRelease downloadRelease)
        {
            // Expects the release row for this download, client and zip triple to exist already.
            // Unlike SaveDownloadRelease it never inserts, and it updates only IsDownloaded and
            // the changing user.
            var download = _installationReportingEntities.DownloadRelease.FirstOrDefault(dr => dr.Downloads.Id == downloadRelease.DownloadId &&
                                                                     dr.Clients.Id == downloadRelease.ClientId &&
                                                                     dr.ZipFile.Id == downloadRelease.ZipFileId);

          
            var user = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == downloadRelease.ChangedByUserId);

            download.IsDownloaded = downloadRelease.IsDownloaded;
            download.Users = user;

            try
            {
                _installationReportingEntities.SaveChanges();
                downloadRelease.Id = download.Id;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Finds the row by its own Id rather than by the download, client and zip triple. It
        /// updates IsDownloaded, LastDownloaded and the changing user, and leaves priority, check
        /// flag and links as stored.
        /// </summary>
        public void SaveDownloadReleaseDownloadJobOnly(DownloadRelease downloadRelease)
        {

            var download = _installationReportingEntities.DownloadRelease.FirstOrDefault(dr => dr.Id == downloadRelease.Id);
            var user = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == downloadRelease.ChangedByUserId);
            download.IsDownloaded = downloadRelease.IsDownloaded;
            download.LastDownloaded = downloadRelease.LastDownloaded;
            download.Users = user;

            try
            {
                _installationReportingEntities.SaveChanges();
                downloadRelease.Id = download.Id;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Same lookup by Id as the job save, but LastDownloaded is left unchanged. Only
        /// IsDownloaded and the changing user are written.
        /// </summary>
        public void SaveDownloadReleaseForICAXMLJobOnly(DownloadRelease downloadRelease)
        {
            var download = _installationReportingEntities.DownloadRelease.FirstOrDefault(dr => dr.Id == downloadRelease.Id);
            var user = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == downloadRelease.ChangedByUserId);
            download.IsDownloaded = downloadRelease.IsDownloaded;
            download.Users = user;

            try
            {
                _installationReportingEntities.SaveChanges();
                downloadRelease.Id = download.Id;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// PathWithName joins Path and Zip with no separator. For example, Path "dir/" and Zip
        /// "a.zip" give "dir/a.zip", and a Path without a trailing separator runs straight into the
        /// name. ParentCategory is the name of the category's parent (Category2), or an empty
        /// string when that name comes back null. Results are sorted by zip name.
        /// </summary>
        public IQueryable<ZipFile> GetZipFiles()
        {
             return _installationReportingEntities.ZipFile.Select(z => new ZipFile
                {
                    Id = z.Id,
                    Name = z.Zip,
                    Description = z.Description,
                    Path = z.Path,
                    IsCheck = z.IsCheck,
                    CreatedByUserId = z.Users.Id,
                    ChangedByUserId = z.Users1.Id,
                    CreatedByUserName = z.Users.Name,
                    ChangedByUserName = z.Users1.Name,
                    PathWithName = z.Path + z.Zip,
                    CategoryId = z.Category.Id,
                    CategoryName =z.Category.Name,
                    HashCode =z.HashCode,
                    IsDeleted =z.IsDeleted,
                    CreatedOn = z.CreatedOn,
                    ChangedOn = z.ChangedOn,
                    ParentCategory = z.Category.Category2.Name ?? string.Empty

                }).OrderBy(x => x.Name);
         
         }


        /// <summary>
        /// Fills only naming and category fields, sorted by zip name. Hash, flags and user fields
        /// keep their defaults.
        /// </summary>
        public IQueryable<ZipFile> GetShortZipFiles()
        {
            return _installationReportingEntities.ZipFile.Select(z => new ZipFile { Id = z.Id, Name = z.Zip, Path = z.Path, CategoryId = z.Category.Id, CategoryName = z.Category.Name, ParentCategory = z.Category.Category2.Name ?? string.Empty }).OrderBy(x => x.Name);
        }

        /// <summary>
        /// Returns only Id and HashCode, sorted by Id, for comparing stored hashes against newly
        /// computed ones.
        /// </summary>
        public IQueryable<ZipFile> GetZipFilesHashCode()
        {
            return _installationReportingEntities.ZipFile.Select(z => new ZipFile
                {
                    Id = z.Id,
                    HashCode = z.HashCode
                }).OrderBy(x => x.Id);
        }

        /// <summary>
        /// StoreId is the store row's key (Stores.Id), while StoreID is the store's own StoreId
        /// column. Null vendor names and real names become empty strings. Results are sorted by
        /// store name, then by client name.
        /// </summary>
        public IQueryable<Client> GetClients()
        {

            return _installationReportingEntities.Clients.Select(c => new Client
            {
                Id = c.Id,
                Name = c.Name,
                StoreId = c.Stores.Id,
                StoreName = c.Stores.Name,
                StoreID = c.Stores.StoreId,
                VendorId = c.Vendors.Id,
                VendorName = c.Vendors.Name ?? string.Empty,
                IsServer = c.IsServer,
                CreatedByUserId = c.Users.Id,
                CreatedOn = c.CreatedOn,
                RealName = c.RealName ?? string.Empty,
                CategoryId = c.Category.Id,
                IsVendorCategory = c.IsVendorCategory,
                AutoSync = c.AutoSync,
                MELRANIAUpdaterServiceInstalled = c.MELRANIAUpdaterServiceInstalledonServer,
                IsStoreActiveForDownload = c.Stores.ActiveForDownload
            }).OrderBy(x => x.StoreName).ThenBy(x => x.Name);
        }

        

       

        /// <summary>
        /// Fills only Id, Name and the store key, sorted by client name.
        /// </summary>
        public IQueryable<Client> GetClientsNameOnly()
        {
            return _installationReportingEntities.Clients.Select(c => new Client
                {
                    Id = c.Id,
                    Name = c.Name,
                    StoreId = c.Stores.Id

                }).OrderBy(x => x.Name);
        }


        /// <summary>
        /// Converts flags into display text: IsServer equal to true gives "Server", and any other
        /// value gives "Klient". ActiveForDownload equal to true gives "Ja", and any other value
        /// gives "Nej". Results are sorted by store name, then by client name.
        /// </summary>
        public IQueryable<ClientWeb> GetWebClients()
        {
            return _installationReportingEntities.Clients.Select(c => new ClientWeb()
                {
                    Id = c.Id,
                    Name = c.Name,
                    StoreId = c.Stores.Id,
                    StoreName = c.Stores.Name,
                    StoreID = c.Stores.StoreId,
                    IsServer = c.IsServer == true ? "Server" :  "Klient",
                    StoreActive = c.Stores.ActiveForDownload == true ? "Ja" : "Nej"
                }).OrderBy(x => x.StoreName).ThenBy(x => x.Name);
        }

        /// <summary>
        /// One entry per Versions row, with the owning client's id and name and the version type
        /// id. The rows are not sorted.
        /// </summary>
        public IQueryable<Version> GetVersions()
        {
            return _installationReportingEntities.Versions.Select(v => new Version
                {
                    Id = v.Id,
                    VersionNumber = v.Version,
                    LastModified = v.LastModified,
                    ClientId = v.Clients.Id,
                    VersionTypeId = v.VersionType.Id,
                    ClientName = v.Clients.Name
                });
        }



        /// <summary>
        /// Produces one Client per release row, not one per distinct client. A client with three
        /// release rows therefore appears three times, each copy carrying that row's DownloadId and
        /// IsDownloaded.
        /// </summary>
        public IQueryable<Client> GetClientsFromDownloads()
        {
            return _installationReportingEntities.DownloadRelease.Select(d => new Client() { 
                Id = d.Clients.Id,
                Name = d.Clients.Name, 
                StoreName = d.Clients.Stores.Name,
                StoreId = d.Clients.Stores.Id,
                DownloadId = d.Downloads.Id,
                IsDownloaded = d.IsDownloaded
            });
        }

        /// <summary>
        /// Records one installation report. It always inserts a new Reports row, and it may insert
        /// a client and update a status row along the way.
        /// </summary>
        public void Send(Report report)
        {
            Reports reports = new Reports();

            // Status is matched by id, the update by its Number and the client by exact machine
            // name. Status is dereferenced at the code assignment below, so a report whose status
            // id has no row fails there.
            var status = _installationReportingEntities.InstallationStatus.FirstOrDefault(s => s.Id == report.Status.Id);
            var update = _installationReportingEntities.Updates.FirstOrDefault(u => u.Number == report.UpdateNumber);
            var machine = _installationReportingEntities.Clients.FirstOrDefault(c => c.Name == report.MachineName);
            if (machine == null)
            {
                // An unknown machine name creates a Clients entity with only Name set. Because it
                // is attached to the new report, adding the report to the context inserts this
                // client as well.
                machine = new Clients();
            }
            machine.Name = report.MachineName;
            
            // Writes the report's code onto the shared InstallationStatus row that was looked up.
            // SaveChanges therefore also updates that status row for every report that uses it.
            status.Code = Convert.ToInt32(report.Status.Code);
            reports.Clients = machine;

            reports.InstallationStatus = status;
            reports.Updates = update;
            reports.Version = report.Version;
            reports.DateStamp = report.DateStamp;
            reports.ReportIdentifier = report.ReportIdentifier;
            reports.IPAddress = report.IPAddress;
            // A null or empty message is stored as an empty string, so the column never receives
            // null from this method.
            reports.Message = string.IsNullOrEmpty(report.Message) ? string.Empty : report.Message;

            try
            {
                // Adding the report queues it together with any newly created client, and a single
                // SaveChanges commits both together with the status code change.
                _installationReportingEntities.AddToReports(reports);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }


        }



        /// <summary>
        /// Joins release, download, client, store, zip, category and user data for detail views.
        /// Link holds the same value as ZipFileName (ZipFile.Zip). ZipRootCategory is the name of
        /// the zip category's parent.
        /// </summary>
        public IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetails()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadReleaseDetails
                {
                    Id = ur.Id,
                    DownloadId = ur.Downloads.Id,
                    ClientId = ur.Clients.Id,
                    DownloadName = ur.Downloads.Name,
                    ClientName = ur.Clients.Name,
                    ZipFileId = ur.ZipFile.Id,
                    ZipRootCategory = ur.ZipFile.Category.Category2.Name,
                    IsDownloaded = ur.IsDownloaded,
                    LastDownloaded = ur.LastDownloaded,
                    ZipFileName = ur.ZipFile.Zip,
                    ZipDescription = ur.ZipFile.Description,
                    Link = ur.ZipFile.Zip,
                    Priority = ur.Priority,
                    IsCheck = ur.IsCheck,
                    StoreName = ur.Clients.Stores.Name,
                    StoreId = ur.Clients.Stores.Id,
                    StoreID = ur.Clients.Stores.StoreId,
                    ChangedByUserId = ur.Users.Id,
                    ChangedByUserName = ur.Users.Name,
                    ZipCategoryName = ur.ZipFile.Category.Name
                });
        }



        /// <summary>
        /// Short detail rows add the parent download's DownloadType id and leave out names of
        /// stores, users and categories.
        /// </summary>
        public IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsShort()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadReleaseDetails
                {
                    Id = ur.Id,
                    DownloadId = ur.Downloads.Id,
                    ZipFileName = ur.ZipFile.Zip,
                    ClientId = ur.Clients.Id,
                    ClientName = ur.Clients.Name,
                    ZipFileId = ur.ZipFile.Id,
                    Priority = ur.Priority,
                    IsCheck = ur.IsCheck,
                    IsDownloaded = ur.IsDownloaded,
                    DownloadType = ur.Downloads.DownloadType.Id
                });
        }

        /// <summary>
        /// Only DownloadId and ZipFileId are filled, so every other property, including Id, keeps
        /// its default.
        /// </summary>
        public IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsOnlyDownloadAndZipId()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadReleaseDetails
            {
                DownloadId = ur.Downloads.Id,
                ZipFileId = ur.ZipFile.Id,
           
            });
        }

        /// <summary>
        /// Pairs each release row's Id and download id with the store number (Stores.StoreId) of
        /// the client's store.
        /// </summary>
        public IQueryable<DownloadReleaseDetails> GetDownloadReleaseDetailsForICAXML()
        {
            return _installationReportingEntities.DownloadRelease.Select(ur => new DownloadReleaseDetails
            {
                Id = ur.Id,
                DownloadId = ur.Downloads.Id,
                StoreID = ur.Clients.Stores.StoreId
            });
        }
        /// <summary>
        /// Replaces the context used by all later calls. Queries already returned by Get methods
        /// stay bound to the context they were built from.
        /// </summary>
        public void SetEntityContext(ReleaseReportingEntities releaseReportingEntities)
        {
            _installationReportingEntities = releaseReportingEntities;

        }

        /// <summary>
        /// Upserts a temporary machine keyed on a case-insensitive name match. Any exception from
        /// the save is caught and discarded, so callers receive no signal that the save failed.
        /// </summary>
        public void SaveTempMachine(TempMachine tempMachine)
        {
            var isNew = false;
            // Both sides are lowercased, so "PC01" and "pc01" resolve to the same row. The stored
            // Name is then overwritten with the casing passed in.
            var data = _installationReportingEntities.TempMachine.FirstOrDefault(m => m.Name.ToLower() == tempMachine.Name.ToLower());

            if (data == null)
            {
                data = new SqlRepository.TempMachine();
                isNew = true;
            }

            data.Name = tempMachine.Name;
            data.Date = tempMachine.DateTime;
            data.IsServer = tempMachine.IsServer;

            
            // Version and VersionType are replaced together, and only when a non-empty Version is
            // supplied. An empty Version leaves both stored values as they are; the same
            // keep-on-empty rule applies to TeamViewerID and RealName below.
            if(!string.IsNullOrEmpty(tempMachine.Version))
            {
                data.Version = tempMachine.Version;
                data.VersionType = tempMachine.VersionType;
            }

            if (!string.IsNullOrEmpty(tempMachine.TeamViewerID))
            {
                data.TeamViewerId = tempMachine.TeamViewerID;
            }

            if (!string.IsNullOrEmpty(tempMachine.RealName))
            {
                data.RealName = tempMachine.RealName;
            }

            try
            {
                // Adding to the context happens inside the try, so a failure there is swallowed
                // just like a failure in SaveChanges.
                if (isNew)
                    _installationReportingEntities.AddToTempMachine(data);

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Upserts a setting keyed on a case-insensitive name match, and swallows any exception
        /// from the add or the save.
        /// </summary>
        public void SaveSetting(Setting setting)
        {
            var isNew = false;
            var data = _installationReportingEntities.Setting.FirstOrDefault(m => m.Name.ToLower() == setting.Name.ToLower());

            if (data == null)
            {
                data = new SqlRepository.Setting();
                // The setting type is resolved only for new rows. An existing setting keeps its
                // stored type even if setting.SettingType differs, and only Name and Value are
                // updated.
                data.SettingType = _installationReportingEntities.SettingType.FirstOrDefault(t => t.Id == setting.SettingType);
                isNew = true;
            }

            data.Name = setting.Name;
            data.Value = setting.Value;


            try
            {
                if (isNew)
                    _installationReportingEntities.AddToSetting(data);

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Always inserts a new log row, with no lookup for an existing one. Any failure is
        /// swallowed, so logging never raises an error to the caller.
        /// </summary>
        public void SaveLogg(Logg logg)
        {
            var data = new SqlRepository.Logg();

            data.Message = logg.Message;
            data.Method = logg.Method;
            data.Level = logg.Level;
            data.Date = logg.Date;
            data.Client = logg.Client;


            try
            {
                _installationReportingEntities.AddToLogg(data);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Upserts a link address identified by its zip file and server pair. After a successful
        /// save the new or existing Id is written back to linkAddress.Id.
        /// </summary>
        public void SaveLinkAddress(LinkAddress linkAddress)
        {
            var isNew = false;
            // The key is the pair (ZipFileId, ServerId). A zip can have one link per server, and
            // saving the same pair again updates that link.
            var data = _installationReportingEntities.LinkAddresses.FirstOrDefault(l => l.ZipFile.Id == linkAddress.ZipFileId &&
                                                                  l.Server.Id == linkAddress.ServerId);

            var zipFile = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == linkAddress.ZipFileId);

            if (data == null)
            {
                data = new SqlRepository.LinkAddresses();
                isNew = true;
            }

            var ftp = _installationReportingEntities.Server.FirstOrDefault(s => s.Id == linkAddress.ServerId);

            // IsPrimary is always set to true here, whatever the incoming value is.
            data.IsPrimary = true;
            data.Priority = linkAddress.Priority;
            data.ZipFile = zipFile;
            data.Enable = linkAddress.IsEnable;
            data.Server = ftp;
            data.Path = linkAddress.Path;
                
            if (isNew)
            {
                _installationReportingEntities.AddToLinkAddresses(data);
            }

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            // This line runs only after a successful save, because failures throw from the catch
            // above.
            linkAddress.Id = data.Id;
        }

        /// <summary>
        /// Always inserts a new ZipLogg row. It stores ZipId as a plain value rather than through a
        /// navigation property.
        /// </summary>
        public void SaveZipLogg(ZipLog zipLogg)
        {
            var data = new ZipLogg();

            var zip = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == zipLogg.ZipId);
            data.LastChanged = zipLogg.LastChanged;
            data.ZipId = zipLogg.ZipId;

            _installationReportingEntities.AddToZipLogg(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }


        /// <summary>
        /// A null DownloadGroupId is reported as 0, so 0 stands for "no group" in the returned
        /// profiles.
        /// </summary>
        public IQueryable<Profile> GetProfiles()
        {
            return _installationReportingEntities.Profiles.Select(p => new Profile
                { 
                    Id = p.Id, 
                    VendorId = p.Vendors.Id, 
                    VendorName = p.Vendors.Name, 
                    Name = p.Name,
                    DownloadCode = p.DownloadCode,
                    DownloadGroupId = p.DownloadGroupId ?? 0,
                    MsiVersion = p.MsiVersion
                });
        }

        /// <summary>
        /// Projects vendors with the same rule as profiles: a null DownloadGroupId becomes 0.
        /// </summary>
        public IQueryable<Vendor> GetVendors()
        {
            return _installationReportingEntities.Vendors.Select(v => new Vendor { Id = v.Id, Name = v.Name, DownloadCode = v.DownloadCode, DownloadGroupId = v.DownloadGroupId ?? 0, MsiVersion = v.MsiVersion});
        }

        /// <summary>
        /// A null ActivateWebShopAutoLogin is reported as false. CreatedByUserId comes from the
        /// store's Users navigation.
        /// </summary>
        public IQueryable<Store> GetStores()
        {
            return _installationReportingEntities.Stores.Select(s => new Store
                {
                    Id = s.Id,
                    StoreId = s.StoreId,
                    IsActiveForDownload = s.ActiveForDownload,
                    CreatedByUserId = s.Users.Id,
                    CreatedOn = s.CreatedOn,
                    Name = s.Name,
                    ActivateWebShopAutoLogin = s.ActivateWebShopAutoLogin ?? false,
                    VismaCustomerNumber = s.VismaCustomerNumber
                });
        }

        /// <summary>
        /// Projects the store fields used by the store-identifier workflow. Null string columns
        /// become empty strings, and ReplacementStoreId is read through .Value.
        /// </summary>
        public IQueryable<Store> GetStoresLanmetro()
        {
            return _installationReportingEntities.Stores.Select(s => new Store
                {
                    Id = s.Id,
                    StoreId = s.StoreId,
                    Name = s.Name,               
                    SapId = s.SapId ?? string.Empty, 
                    PrintApiToken = s.PrintApiToken ?? string.Empty,
                    FuturePrintApiToken = s.FuturePrintApiToken ?? string.Empty,
                    FutureSapIdValidFrom = s.FutureSapIdValidFrom,
                    FutureSapId = s.FutureSAPId ?? string.Empty,
                    OldSapId = s.OldSAPId ?? string.Empty,
                    IsProfileChange = s.IsProfileChange,
                    ReplacementStoreId = s.ReplacementStoreId.Value
                });
        }

        /// <summary>
        /// A null DownloadGroupId is reported as 0, as it is for vendors and profiles. Each group
        /// carries its owning profile's id and name.
        /// </summary>
        public IQueryable<Group> GetGroups()
        {
            return _installationReportingEntities.Groups.Select(g => new Group { Id = g.Id, ProfileId = g.Profiles.Id, ProfileName = g.Profiles.Name, Name = g.Name, DownloadCode = g.DownloadCode, DownloadGroupId = g.DownloadGroupId ?? 0, MsiVersion = g.MsiVersion });
        }

        /// <summary>
        /// Results are ordered by StoreID, the store's own number column, not by the store row key
        /// StoreId.
        /// </summary>
        public IQueryable<StoreGroup> GetStoreGroups()
        {
            return _installationReportingEntities.StoresGroups.Select(s => new StoreGroup
                {
                    Id = s.Id,
                    StoreName = s.Stores.Name,
                    StoreId = s.Stores.Id,
                    StoreID= s.Stores.StoreId,
                    GroupId = s.Groups.Id,
                    GroupName = s.Groups.Name

                }).OrderBy(x => x.StoreID);
        }



        /// <summary>
        /// Flattens each server with its ServerCategory code and value, sorted by server name.
        /// </summary>
        public IQueryable<Server> GetServers()
        {
            return _installationReportingEntities.Server.Select(s => new Server()
                {
                    Id = s.Id,
                    Name = s.Name,
                    Address = s.Address,
                    Type = s.Type,
                    IsEnableFTP = s.IsEnableFTP,

                    ServerCategoryId = s.ServerCategory.Id,
                    ServerCategoryCode = s.ServerCategory.Code,
                    ServerCategoryValue = s.ServerCategory.Value

                }).OrderBy(x => x.Name);

        }

        /// <summary>
        /// Upserts a zip file by Id, then saves each of its link addresses through SaveLinkAddress.
        /// The zip row is committed before any link is written, so a failing link leaves the zip
        /// saved.
        /// </summary>
        public void SaveZipFile(ZipFile zipfile)
        {
            var isNew = false;

            // A zipfile.Id that matches no row, such as 0 for a new model, leads to an insert.
            var data = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == zipfile.Id);
            var createdBy = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == zipfile.CreatedByUserId);
            var changedBy = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == zipfile.ChangedByUserId);

            var category = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == zipfile.CategoryId);


            if (data == null)
            {
                data = new SqlRepository.ZipFile();
                isNew = true;
            }

            data.Zip = zipfile.Name;
            data.Description = zipfile.Description;
            data.Path = zipfile.Path;
            data.IsCheck = zipfile.IsCheck;
            // Users is the creating user and Users1 the changing user. A user id with no match
            // sets that reference to null.
            data.Users = createdBy;
            data.Users1 = changedBy;
            data.Category = category;
            data.HashCode = zipfile.HashCode;

            data.IsDeleted = zipfile.IsDeleted;
            data.CreatedOn = zipfile.CreatedOn;
            data.ChangedOn = zipfile.ChangedOn;

            if (isNew)
                _installationReportingEntities.AddToZipFile(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            // The generated zip Id has to be copied back before the loop, because each link's
            // ZipFileId is set from it. The loop reads zipfile.LinkAddresses, so that collection
            // must not be null. Each SaveLinkAddress call commits separately.
            zipfile.Id = data.Id;
            foreach (var linkAddress in zipfile.LinkAddresses)
            {
                linkAddress.ZipFileId = zipfile.Id;
                SaveLinkAddress(linkAddress);
            }
        }

        /// <summary>
        /// Just saving the Hash code information.
        /// </summary>
        /// <param name="zipfile"></param>

        public void SaveZipFileHashCodeOnly(ZipFile zipfile)
        {
            // Expects the zip row to exist. Only HashCode and ChangedOn are written, and every
            // other column stays untouched.
            var zipdata = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == zipfile.Id);

            zipdata.HashCode = zipfile.HashCode;
            zipdata.ChangedOn = zipfile.ChangedOn;


            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Upserts one content entry keyed on the pair (AdFileId, ZipId). The same ad file id
        /// inside a different zip is a separate row. The row's Id is written back on success.
        /// </summary>
        public void SaveZipFileContents(ZipFileContent zipfileContents)
        {
            var isNew = false;
            var zipcontents = _installationReportingEntities.ZipFileContents.FirstOrDefault(z => z.AdFileId == zipfileContents.AdFileId && z.ZipFile.Id == zipfileContents.ZipId);
            var zipdata  = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == zipfileContents.ZipId);

            if (zipcontents == null)
            {
                zipcontents = new SqlRepository.ZipFileContents();
                isNew = true;
            }
            zipcontents.Name = zipfileContents.AdFileName;
            zipcontents.AdFileId = zipfileContents.AdFileId;
            zipcontents.RemovalDate= zipfileContents.RemovalDate;
            zipcontents.StartDate = zipfileContents.StartDate;
            zipcontents.EndDate = zipfileContents.EndDate;
            zipcontents.ZipFile = zipdata;
            zipcontents.IsRemoved = zipfileContents.IsRemoved;
            zipcontents.LastPublished = zipfileContents.LastPublished;

            if (isNew)
                _installationReportingEntities.AddToZipFileContents(zipcontents);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            zipfileContents.Id = zipcontents.Id;
        }



        /// <summary>
        /// Projects every server category's id, code and value, with no ordering.
        /// </summary>
        public IQueryable<ServerCategory> GetServerCategory()
        {
         
            return _installationReportingEntities.ServerCategory.Select(s => new ServerCategory
                {
                    Id = s.Id,
                    Code = s.Code,
                    Value = s.Value
                    
                });
        }

        /// <summary>
        /// ParentId and ParentName come from the parent category (Category2). Null FTP user and
        /// password columns become empty strings. Results are sorted by name.
        /// </summary>
        public IQueryable<Category> GetCategories()
        {
            return _installationReportingEntities.Category.Select(c => new Category
                {
                    Id = c.Id,
                    Name = c.Name,
                    ParentId = c.Category2.Id,
                    ParentName = c.Category2.Name,
                    FTPUsername = c.FtpUser ?? string.Empty,
                    FTPPassword = c.FtpPassword ?? string.Empty
                }).OrderBy(x => x.Name);
        }

        public void DeleteZipFile(ZipFile zipFile)
        {
            // Removes everything that references the zip before removing the zip itself: link
            // addresses, queued releases, contents and live reports. Every query is turned into a
            // list first, so deletions do not happen while the query is still being read. One
            // SaveChanges then commits all the deletions together.
            try
            {
                // slet linkaddress fra zipfile med samme id
                foreach (var linkAddress in _installationReportingEntities.LinkAddresses.Where(l => l.ZipFile.Id == zipFile.Id).ToList())
                {
                    _installationReportingEntities.DeleteObject(linkAddress);
                }

                foreach (var queuedDownloadRelease in _installationReportingEntities.QueuedDownloadRelease.Where(q => q.ZipFile.Id == zipFile.Id).ToList())
                {
                    _installationReportingEntities.DeleteObject(queuedDownloadRelease);

                }

                foreach (var zipFileCont in _installationReportingEntities.ZipFileContents.Where(zc => zc.ZipFile.Id == zipFile.Id).ToList())
                {
                    _installationReportingEntities.DeleteObject(zipFileCont);
                }

                foreach (var liveReport in
                    _installationReportingEntities.ReportsLive.Where(l => l.ZipFile.Id == zipFile.Id).ToList())
                {
                    _installationReportingEntities.DeleteObject(liveReport);
                }

                // The zip row is deleted after its dependents are marked. Because all deletions go
                // out in a single SaveChanges, a failure commits none of them.
                var zf = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == zipFile.Id);
                _installationReportingEntities.DeleteObject(zf);

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

        }


        /// <summary>
        /// Deletes every download-group link that points at the given download, committing each
        /// deletion with its own SaveChanges.
        /// </summary>
        private void DeleteDownloadGroup_DownloadsWithDownloadId(int downloadId)
        {
            foreach (var dlGroup in _installationReportingEntities.DownloadGroups_Download.Where(dgd => dgd.Downloads.Id == downloadId).ToList())
            {
                if (dlGroup != null)
                {
                    try
                    {
                        _installationReportingEntities.DeleteObject(dlGroup);
                        _installationReportingEntities.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// We need to remove all the references before we can remove the top level object
        /// </summary>
        /// <param name="download"></param>
        public void DeleteDownload(Download download)
        {


            // Deletes in dependency order: release rows, then queued releases, then group links,
            // and finally the download. Each deletion is saved on its own, so if a later save
            // fails the earlier deletions stay committed.
            foreach (var downloadRelease in _installationReportingEntities.DownloadRelease.Where(dr => dr.Downloads.Id == download.Id).ToList())
            {
                _installationReportingEntities.DeleteObject(downloadRelease);
                try
                {
                    _installationReportingEntities.SaveChanges();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
            }

            foreach (var queueDownloadRelease in _installationReportingEntities.QueuedDownloadRelease.Where(qd => qd.Downloads.Id == download.Id).ToList())
            {
                _installationReportingEntities.DeleteObject(queueDownloadRelease);
                try
                {
                    _installationReportingEntities.SaveChanges();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
            }

            // Group links must be gone before the download row is deleted, because they reference
            // it.
            DeleteDownloadGroup_DownloadsWithDownloadId(download.Id);

            var dl = _installationReportingEntities.Downloads.FirstOrDefault(d => d.Id == download.Id);
            

            // A download id with no row skips the final delete without error, after any dependent
            // rows have already been removed.
            if (dl !=null)
            {
                _installationReportingEntities.DeleteObject(dl);
                try
                {
                    _installationReportingEntities.SaveChanges();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
            }
        
        }

        public void DeleteZipFileContents(ZipFileContent zipFileContents)
        {
              try
                  {
                        // The match needs all three of AdFileId, ZipId and a case-insensitive file
                        // name to agree. The content name is compared after ToLower on both sides.
                        var zipfilecontents = _installationReportingEntities.ZipFileContents.FirstOrDefault(z => z.AdFileId == zipFileContents.AdFileId && z.ZipFile.Id == zipFileContents.ZipId && z.Name.ToLower().Equals(zipFileContents.AdFileName.ToLower()));

                        _installationReportingEntities.DeleteObject(zipfilecontents);

                        _installationReportingEntities.SaveChanges();
                    }
              catch (Exception ex)
                  {
                      throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                  };
        }

        /// <summary>
        /// Upserts a queued release keyed on the same (download, client, zip) triple as
        /// SaveDownloadRelease. It stores no priority or user, and does not write the Id back to
        /// the model.
        /// </summary>
        public void SaveQueuedDownloadRelease(QueuedDownloadRelease queuedDownloadRelease)
        {
            var isNew = false;
            var download = _installationReportingEntities.QueuedDownloadRelease.FirstOrDefault(dr => dr.Downloads.Id == queuedDownloadRelease.DownloadId &&
                                                          dr.Clients.Id == queuedDownloadRelease.ClientId &&
                                                          dr.ZipFile.Id == queuedDownloadRelease.ZipFileId);
            if (download == null)
            {
                download = new SqlRepository.QueuedDownloadRelease();
                isNew = true;
            }

            var dl = _installationReportingEntities.Downloads.FirstOrDefault(d => d.Id == queuedDownloadRelease.DownloadId);
            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == queuedDownloadRelease.ClientId);
            var zip = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == queuedDownloadRelease.ZipFileId);

            download.Downloads = dl;
            download.Clients = client;
            download.ZipFile = zip;
            download.IsDownloaded = queuedDownloadRelease.IsDownloaded;
            download.LastDownloaded = queuedDownloadRelease.LastDownloaded;
            download.IsCheck = queuedDownloadRelease.IsCheck;

            if (isNew)

                _installationReportingEntities.AddToQueuedDownloadRelease(download);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }
        /// <summary>
        /// AdFileName is trimmed of surrounding whitespace as it is read, so callers never see
        /// padding stored in the Name column.
        /// </summary>
        public IQueryable<ZipFileContent> GetZipFileContents()
        {
            return _installationReportingEntities.ZipFileContents.Select(z => new ZipFileContent
            {
                Id = z.Id,
                AdFileName = z.Name.Trim(),
                AdFileId = z.AdFileId,
                ZipId = z.ZipFile.Id,
                RemovalDate = z.RemovalDate,
                StartDate = z.StartDate,
                EndDate = z.EndDate,
                IsRemoved = z.IsRemoved,
                LastPublished = z.LastPublished

            });
        }
        /// <summary>
        /// Fills only Id, the trimmed name and RemovalDate.
        /// </summary>
        public IQueryable<ZipFileContent> GetZipFileContentsShort()
        {
            return _installationReportingEntities.ZipFileContents.Select(z => new ZipFileContent
            {
                Id = z.Id,
                AdFileName = z.Name.Trim(),
                RemovalDate = z.RemovalDate

            });
        }

        /// <summary>
        /// Same as the short projection, plus the owning ZipId.
        /// </summary>
        public IQueryable<ZipFileContent> GetZipFileContentsShortWithZipInfo()
        {
            return _installationReportingEntities.ZipFileContents.Select(z => new ZipFileContent
            {
                Id = z.Id,
                AdFileName = z.Name.Trim(),
                RemovalDate = z.RemovalDate,
                ZipId = z.ZipFile.Id

            });
        }

        /// <summary>
        /// Upserts the download row, then writes release rows for it from
        /// download.DownloadReleaseDetails through SaveDownloadRelease. download.DownloadRelease
        /// works as one reusable buffer: each detail's values are copied into it before each save.
        /// Both DownloadRelease and DownloadReleaseDetails must be non-null.
        /// </summary>
        public void SaveDownload(Download download)
        {
            var isNew = false;
            var data = _installationReportingEntities.Downloads.FirstOrDefault(d => d.Id == download.Id);
            var createdBy = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == download.CreatedByUserId);
            var changedBy = _installationReportingEntities.Users.FirstOrDefault(u => u.Id == download.ChangedByUserId);

            var category = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == download.CategoryId);
            


            // The DownloadType entity is matched by the model's DownloadType id. An unmatched id
            // clears the reference.
            var downloadType = _installationReportingEntities.DownloadType.FirstOrDefault(c => c.Id == download.DownloadType);


            if (data == null)
            {
                data = new Downloads();
                isNew = true;
            }

            data.Name = download.Name;
            data.Priority = download.Priority;
            data.Prerequisite = download.IsPrerequisite;
            data.Enabled = download.IsEnable;
            
                    
            // Users is the creating user and Users1 the changing user, the same convention that
            // GetDownloads reads back.
            data.Users = createdBy;
            data.Users1 = changedBy;

            data.Category = category;


            data.CreatedOn = download.CreatedOn;
            data.ChangedOn = download.ChangedOn;
            data.ScheduleDateFrom = download.ScheduleDateFrom;
            data.ScheduleDateTo = download.ScheduleDateTo;
            data.ScheduleTimeFrom = download.ScheduleTimeFrom;
            data.ScheduleTimeTo = download.ScheduleTimeTo;
            data.IsSchema = download.IsSchedule;
            data.IsAdfileTool = download.IsAdFileTool;
            data.OverrideActiveForDownload = download.IsOverrideActiveForDownload;
            data.DownloadType = downloadType;


            if (isNew)
                _installationReportingEntities.AddToDownloads(data);

            // The Id is written back only on success. The release rows below need it, and a failed
            // save rethrows the original exception unchanged.
            try
            {
                _installationReportingEntities.SaveChanges();
                download.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw;
            }


            // Every release saved below belongs to the download that was just stored.
            download.DownloadRelease.DownloadId = download.Id;

            // The buffer's fields are overwritten on every iteration, and SaveDownloadRelease also
            // overwrites its Id. Values from one detail never leak into the next, because each
            // field is assigned again before saving.
            foreach (var downloaddetails in download.DownloadReleaseDetails)
            {
                download.DownloadRelease.ZipFileId = downloaddetails.ZipFileId;
                download.DownloadRelease.IsDownloaded = downloaddetails.IsDownloaded;
                download.DownloadRelease.LastDownloaded = downloaddetails.LastDownloaded;
                download.DownloadRelease.IsCheck = downloaddetails.IsCheck;
                download.DownloadRelease.Priority = downloaddetails.Priority;
                download.DownloadRelease.ChangedByUserId = downloaddetails.ChangedByUserId;

                // A non-zero ClientId targets one client directly. A ClientId of 0 means the
                // detail applies to every client in DownloadRelease.ListClient.
                if (downloaddetails.ClientId != 0)
                {

                    download.DownloadRelease.ClientId = downloaddetails.ClientId;
                                    SaveDownloadRelease(download.DownloadRelease);
                }
                else
                {
                    foreach (var client in download.DownloadRelease.ListClient)
                    {
                        // A client is skipped when the details already hold an explicit entry for
                        // it with the same zip, and nothing is saved for zip id 0. Example:
                        // details {client 0, zip 5} and {client 7, zip 5} with ListClient [7, 8].
                        // The first detail saves only client 8, because 7 has its own entry, and
                        // the second detail then saves client 7 with its own values.
                        if (
                            download.DownloadReleaseDetails.Where(
                                x => x.ClientId == client.Id && x.ZipFileId == downloaddetails.ZipFileId)
                                    .FirstOrDefault() == null && downloaddetails.ZipFileId != 0)
                        {
                            download.DownloadRelease.ClientId = client.Id;
                            SaveDownloadRelease(download.DownloadRelease);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one Versions row per client: the lookup uses only the client id. A new version
        /// type or number for the same client overwrites that row instead of adding another.
        /// </summary>
        public void SaveVersion(Version version)
        {
            var isNew = false;
            var data = _installationReportingEntities.Versions.FirstOrDefault(v => v.Clients.Id == version.ClientId);

            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == version.ClientId);
            var versionType = _installationReportingEntities.VersionType.FirstOrDefault(vt => vt.Id == version.VersionTypeId);

         
            if (data == null)
            {
                data = new Versions();
                isNew = true;
            }

            data.Clients = client;
            data.Version = version.VersionNumber;
            data.LastModified = version.LastModified;
            data.VersionType = versionType;

          
            if (isNew)
                _installationReportingEntities.AddToVersions(data);

            try
            {
                _installationReportingEntities.SaveChanges();
                // The Id is written back only on success; on failure the original exception is
                // rethrown unchanged.
                version.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Projects each server-to-category link with category name, server address, enable flag
        /// and priority.
        /// </summary>
        public IQueryable<ServerAddressCategory> GetServerAddressCategory()
        {
            return _installationReportingEntities.Server_Category.Select(sc => new ServerAddressCategory
            {
                Id = sc.Id,
                CategoryName = sc.Category.Name,
                CategoryId = sc.Category.Id,
                ServerAddress = sc.Server.Address,
                ServerId = sc.Server.Id,
                Enable = sc.Enable,
                Priority = sc.Priority
            });
        }

        /// <summary>
        /// Upserts a category by Id and sets its parent from ParentId. When no category has that
        /// ParentId, Category2 becomes null and the category is stored as top-level.
        /// </summary>
        public void SaveCategory(Category category)
        {

            var isNew = false;
            var data = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == category.Id);
            var catlevel = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == category.ParentId);

            if (data == null)
            {
               data = new SqlRepository.Category();
                isNew = true;
            }

            data.Name = category.Name;
           data.Category2 = catlevel;

            if (isNew)
                _installationReportingEntities.AddToCategory(data);

            try
            {
                _installationReportingEntities.SaveChanges();
                // The generated Id is written back only on success, so a new category can be used
                // as a parent right afterwards.
                category.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        public void SaveServerAddressCategory(ServerAddressCategory serverAddressCategory)
        {
            var isNew = false;
            // An existing row is reused only when both its Id and its CategoryId match. Example:
            // Id 4 sent with a different CategoryId finds nothing, so a new row is inserted
            // instead of moving row 4.
            var data = _installationReportingEntities.Server_Category.FirstOrDefault(s => s.Id == serverAddressCategory.Id && s.Category.Id == serverAddressCategory.CategoryId);

            if (data == null)
            {
                data = new Server_Category();
                isNew = true;
            }

            var server = _installationReportingEntities.Server.FirstOrDefault(s => s.Id == serverAddressCategory.ServerId);
            var category = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == serverAddressCategory.CategoryId);

            data.Server = server;
            data.Category = category;
            data.Priority = serverAddressCategory.Priority;
            data.Enable = serverAddressCategory.Enable;

            if (isNew)
                _installationReportingEntities.AddToServer_Category(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// A null VersionType becomes 0 and a null Version or RealName becomes an empty string.
        /// IsServer is read through .Value.
        /// </summary>
        public IQueryable<TempMachine> GetTempMachines()
        {
            return _installationReportingEntities.TempMachine.Select(tm => new TempMachine
                {
                    Id = tm.Id,
                    Name = tm.Name,
                    IsServer = tm.IsServer.Value,
                    TeamViewerID = tm.TeamViewerId,
                    Version = tm.Version ?? string.Empty,
                    VersionType = tm.VersionType != null ? tm.VersionType.Value : 0,
                    DateTime = tm.Date,
                    RealName = tm.RealName ?? string.Empty
               
                });
        }

        /// <summary>
        /// Fills only Id and Name.
        /// </summary>
        public IQueryable<TempMachine> GetTempMachinesShort()
        {
            return _installationReportingEntities.TempMachine.Select(tm => new TempMachine
                {
                    Id = tm.Id,
                    Name = tm.Name,
                });
        }

        /// <summary>
        /// Deletes the temporary machine with the given Id. Any failure is rethrown with the
        /// innermost message.
        /// </summary>
        public void DeleteTempMachine(TempMachine tempMachine)
        {
            try
            {
                var tm = _installationReportingEntities.TempMachine.FirstOrDefault(tm1 => tm1.Id == tempMachine.Id);
                _installationReportingEntities.DeleteObject(tm);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

        }

        /// <summary>
        /// Projects the id, zip id and server category code of each disabled-zip entry.
        /// </summary>
        public IQueryable<DisabledZipInfo> GetDisabledZipInfo()
        {
            return _installationReportingEntities.DisabledZipsInfo.Select(dzip => new DisabledZipInfo
                {
                    Id = dzip.Id,
                    ZipId = dzip.ZipId,
                    ServerCategoryCode = dzip.ServerCategoryCode
                });
        }

        /// <summary>
        /// Updates an existing store's name and store number. The SAP id is replaced only when
        /// sapId is non-empty, so passing null or "" keeps the stored value.
        /// </summary>
        public void SaveStoreNameOnly(int id,string name, string storeId, string sapId)
        {
            try
            {
                var store = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == id);
                store.Name = name;
                store.StoreId = storeId;

                if (!string.IsNullOrEmpty(sapId))
                {
                    store.SapId = sapId;
                }

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Renames an existing client. An unknown id fails inside the try and is reported as a
        /// rethrown exception.
        /// </summary>
        public void SaveClientNameOnly(int id, string name)
        {
            try
            {
                var client = _installationReportingEntities.Clients.FirstOrDefault(s => s.Id == id);
                client.Name = name;
               

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Upserts by Id only, so an Id of 0 or any unmatched Id always inserts a new entry. ZipId
        /// and ServerCategoryCode are stored as plain values.
        /// </summary>
        public void SaveDisabledZipInfo(DisabledZipInfo disabledZipInfo)
        {
            var isNew = false;
            var data = _installationReportingEntities.DisabledZipsInfo.FirstOrDefault(dzip => dzip.Id == disabledZipInfo.Id);

            if (data == null)
            {
                data = new DisabledZipsInfo();
                isNew = true;
            }

            data.ZipId = disabledZipInfo.ZipId;
            data.ServerCategoryCode = disabledZipInfo.ServerCategoryCode;
       
            if (isNew)
                _installationReportingEntities.AddToDisabledZipsInfo(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Deletes the entry with the given Id and rethrows any failure with the innermost message.
        /// </summary>
        public void DeleteDisabledZipInfo(DisabledZipInfo disabledZipInfo)
        {
            try
            {
                var dzip = _installationReportingEntities.DisabledZipsInfo.FirstOrDefault(dzip1 => dzip1.Id == disabledZipInfo.Id);
                _installationReportingEntities.DeleteObject(dzip);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        /// <summary>
        /// Upserts a client, matching either by Id or by a case-insensitive name. On success the
        /// row's Id is copied back onto client.Id.
        /// </summary>
        public void SaveClient(Client client)
        {
            var isNew = false;
            // The OR means a new model (Id 0) whose name already exists updates that existing
            // client instead of adding a duplicate name. "PC01" and "pc01" count as the same
            // client.
            var data = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == client.Id || c.Name.ToLower().Equals(client.Name.ToLower()));
            

            if (data == null)
            {
                data = new SqlRepository.Clients();
                isNew = true;
            }

            var store = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == client.StoreId);
            var vendor = _installationReportingEntities.Vendors.FirstOrDefault(s => s.Id == client.VendorId);
            // When CreatedByUserId has no value, the creator reference is set to null, which
            // clears it on an existing client.
            var createdBy = client.CreatedByUserId.HasValue ? _installationReportingEntities.Users.FirstOrDefault(u => u.Id == client.CreatedByUserId) : null;
            var category = _installationReportingEntities.Category.FirstOrDefault(c => c.Id == client.CategoryId);
   
            data.Name = client.Name;
            data.Stores = store;
            data.Vendors = vendor;
     
            data.IsServer = client.IsServer;
            data.CreatedOn = client.CreatedOn;
            data.Users = createdBy;
            data.Category = category;
            data.IsVendorCategory = client.IsVendorCategory;
            data.MELRANIAUpdaterServiceInstalledonServer = client.MELRANIAUpdaterServiceInstalled;

            // TeamViewerID and RealName overwrite stored values only when non-empty, so a save
            // without them keeps what is already stored.
            if (!string.IsNullOrEmpty(client.TeamViewerID))
            {
                data.TeamViewerId = client.TeamViewerID;

            }

            if (!string.IsNullOrEmpty(client.RealName))
            {
                data.RealName = client.RealName;
            }
            if (isNew)
                _installationReportingEntities.AddToClients(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            client.Id = data.Id;
        }

        /// <summary>
        /// Upserts a store by Id or case-insensitive name, the same matching rule as SaveClient,
        /// and copies the row's Id back on success.
        /// </summary>
        public void SaveStore(Store store)
        {
            var isNew = false;
            var data = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == store.Id || s.Name.ToLower().Equals(store.Name.ToLower()));
            

            if (data == null)
            {
                data = new SqlRepository.Stores();
                isNew = true;
            }


            // An absent CreatedByUserId clears the creator reference instead of keeping the old
            // one.
            var createdBy = store.CreatedByUserId.HasValue ? _installationReportingEntities.Users.FirstOrDefault(u => u.Id == store.CreatedByUserId) : null;

            data.Name = store.Name;
            data.StoreId = store.StoreId;
            data.Users = createdBy;
            data.CreatedOn = store.CreatedOn;
            data.ContactPerson = store.ContactPerson;
            data.ContactNumber = store.ContactNumber;
            data.ActiveForDownload = store.IsActiveForDownload;

            if (isNew)
                _installationReportingEntities.AddToStores(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            store.Id = data.Id;
        }

        /// <summary>
        /// Same matching as SaveStore, but only name, store number, creator and the web-shop
        /// auto-login fields are written. Contact details and ActiveForDownload are left as stored.
        /// </summary>
        public void SaveWebShopAutoLoginStore(Store store)
        {
            var isNew = false;
            var data = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == store.Id || s.Name.ToLower().Equals(store.Name.ToLower()));


            if (data == null)
            {
                data = new SqlRepository.Stores();
                isNew = true;
            }


            var createdBy = store.CreatedByUserId.HasValue ? _installationReportingEntities.Users.FirstOrDefault(u => u.Id == store.CreatedByUserId) : null;

            data.Name = store.Name;
            data.StoreId = store.StoreId;
            data.Users = createdBy;
            data.ActivateWebShopAutoLogin = store.ActivateWebShopAutoLogin;
            data.VismaCustomerNumber = store.VismaCustomerNumber;

            if (isNew)
                _installationReportingEntities.AddToStores(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            store.Id = data.Id;
        }

        /// <summary>
        /// Updates an existing store found by Id or case-insensitive name, and never inserts. It
        /// writes the store number, creator, current SAP id and old SAP id.
        /// </summary>
        public void SaveLanmetroStore(Store store)
        {

            var data = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == store.Id || s.Name.ToLower().Equals(store.Name.ToLower()));


            var createdBy = store.CreatedByUserId.HasValue ? _installationReportingEntities.Users.FirstOrDefault(u => u.Id == store.CreatedByUserId) : null;

            data.StoreId = store.StoreId;
            data.Users = createdBy;
            data.OldSAPId = store.OldSapId;
            data.SapId = store.SapId;

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            store.Id = data.Id;
        }

        /// <summary>
        /// Upserts a store-group link, matching either by Id or by the (store, group) pair. Linking
        /// the same store and group twice therefore reuses one row.
        /// </summary>
        public void SaveStoreGroup(StoreGroup storegroup)
        {
            var isNew = false;
            var data = _installationReportingEntities.StoresGroups.FirstOrDefault(sg => sg.Id == storegroup.Id || (sg.Stores.Id == storegroup.StoreId && sg.Groups.Id == storegroup.GroupId));


            if (data == null)
            {
                data = new SqlRepository.StoresGroups();
                isNew = true;
            }

            var store = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == storegroup.StoreId);
            var group = _installationReportingEntities.Groups.FirstOrDefault(g => g.Id == storegroup.GroupId);

            data.Stores = store;
            data.Groups = group;

            if (isNew)
                _installationReportingEntities.AddToStoresGroups(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }

            // The existing or generated Id is copied back only on success.
            storegroup.Id = data.Id;
        }

        /// <summary>
        /// Upserts an entry keyed on case-insensitive host name plus path. The same path on another
        /// host is a separate row.
        /// </summary>
        public void SaveInformation(InformationTable informationTable)
        {
            var isNew = false;
            var data = _installationReportingEntities.Information.FirstOrDefault(i => i.Hostname.ToLower().Equals(informationTable.HostName.ToLower()) && i.Path.ToLower().Equals(informationTable.Path.ToLower()));


            if (data == null)
            {
                data = new SqlRepository.Information();
                isNew = true;
            }

            data.Hostname = informationTable.HostName;
            data.Path = informationTable.Path;
            data.IsFolder = informationTable.IsFolder;
            data.LastModified = informationTable.ModifiedDateTime;

            if (isNew)
                _installationReportingEntities.AddToInformation(data);

            try
            {
                _installationReportingEntities.SaveChanges();

        
            }
            catch (Exception ex)
            {
              
                throw;
            }

        }

        /// <summary>
        /// Upserts store information keyed on case-insensitive machine id plus store name,
        /// overwriting every stored field.
        /// </summary>
        public void SaveStoreInformation(Model.StoreInformation storeInformation)
        {
            var isNew = false;
            var data = _installationReportingEntities.StoreInformation.FirstOrDefault(i => i.MachineId.ToLower().Equals(storeInformation.MachineId.ToLower()) && i.Storename.ToLower().Equals(storeInformation.StoreName.ToLower()));


            if (data == null)
            {
                data = new SqlRepository.StoreInformation();
                isNew = true;
            }

            data.MachineId = storeInformation.MachineId;
            data.Storename = storeInformation.StoreName;
            data.ImportFilePath = storeInformation.ImportFilePath;
            data.HtId = storeInformation.HtId;
            data.Comport = storeInformation.Comport;
            data.Paper = storeInformation.Papers;
            data.DateStamp = storeInformation.DateStamp;
            data.Status = storeInformation.Status;

            if (isNew)
                _installationReportingEntities.AddToStoreInformation(data);

            try
            {
                _installationReportingEntities.SaveChanges();


            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// Nullable scope ids (client, vendor, profile, group, store) are read through .Value in
        /// the projection.
        /// </summary>
        public IQueryable<Model.DownloadSetting> GetDownloadSetting()
        {
            return _installationReportingEntities.DownloadSetting.Select(ds => new Model.DownloadSetting
                {
                    Id = ds.Id,
                    Name = ds.Name,
                    Value = ds.Value,
                    ClientId = ds.ClientId.Value,
                    SettingTypeId = ds.DownloadSettingType.Id,
                    SettingTypeName = ds.DownloadSettingType.Name,
                    VendorId = ds.VendorId.Value,
                    ProfileId = ds.ProfileId.Value,
                    GroupId = ds.GroupId.Value,
                    StoreId = ds.StoreId.Value
                });
        }

        /// <summary>
        /// A reduced projection that carries only the name, value, client and store of each
        /// setting.
        /// </summary>
        public IQueryable<Model.DownloadSetting> GetDownloadSettingForDigitalSignage()
        {
            return _installationReportingEntities.DownloadSetting.Select(ds => new Model.DownloadSetting
                {
                    Id = ds.Id,
                    Name = ds.Name,
                    Value = ds.Value,
                    ClientId = ds.ClientId.Value,
                    StoreId = ds.StoreId.Value
                });
        }

        /// <summary>
        /// Each detail row links one client to one setting. ClientId is the detail's own client,
        /// while SettingClientId is the client id stored on the parent setting.
        /// </summary>
        public IQueryable<Model.DownloadSettingDetails> GetDownloadSettingDetails()
        {
            return _installationReportingEntities.DownloadSettingDetails.Select(ds => new Model.DownloadSettingDetails()
                {
                    Id = ds.Id,
                    Name =ds.DownloadSetting.Name,
                    SettingValue = ds.DownloadSetting.Value,
                    ClientId = ds.Clients.Id,
                    SettingClientId = ds.DownloadSetting.ClientId.Value,
                    SettingType = ds.DownloadSetting.DownloadSettingType.Id,
                    VendorId = ds.DownloadSetting.VendorId.Value,
                    ProfileId = ds.DownloadSetting.ProfileId.Value,
                    GroupId = ds.DownloadSetting.GroupId.Value,
                    StoreId = ds.DownloadSetting.StoreId.Value,
                    DownloadSettingId =ds.DownloadSetting.Id,
                    IsUpdated = ds.IsUpdated
                });
        }

        /// <summary>
        /// Upserts a setting by Id, then saves every entry of ListDownloadSettingDetails against
        /// it. The setting must be committed first so the details can use its Id, and
        /// ListDownloadSettingDetails must not be null.
        /// </summary>
        public void SaveDownloadSetting(Model.DownloadSetting downloadSetting)
        {
            var isNew = false;
            var data =
                _installationReportingEntities.DownloadSetting.FirstOrDefault(ds => ds.Id == downloadSetting.Id);
           

            if (data == null)
            {
                data = new SqlRepository.DownloadSetting();
                isNew = true;
            }

            var downloadSettingType = _installationReportingEntities.DownloadSettingType.FirstOrDefault(st => st.Id == downloadSetting.SettingTypeId);

            data.ClientId = downloadSetting.ClientId;
            data.VendorId = downloadSetting.VendorId;
            data.ProfileId = downloadSetting.ProfileId;
            data.GroupId = downloadSetting.GroupId;
            data.StoreId = downloadSetting.StoreId;
            data.DownloadSettingType = downloadSettingType;
            data.Name = downloadSetting.Name;

            data.Value = downloadSetting.Value;

            if (isNew)
                _installationReportingEntities.AddToDownloadSetting(data);

            try
            {
                _installationReportingEntities.SaveChanges();
                downloadSetting.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw;
            }

            // Each detail is marked as not updated before saving. Re-saving a setting therefore
            // resets IsUpdated to false for every client listed.
            foreach (var details in downloadSetting.ListDownloadSettingDetails)
            {
                details.DownloadSettingId = downloadSetting.Id;
                details.IsUpdated = false;
                SaveDownloadSettingDetails(details);
            }

        }

        public void SaveDownloadSettingDetails(Model.DownloadSettingDetails downloadSettingDetails)
        {
            var isNew = false;
            // The key is the (setting, client) pair, so each client has at most one detail row per
            // setting.
            var data =
                _installationReportingEntities.DownloadSettingDetails.FirstOrDefault(
                    ds => ds.DownloadSetting.Id == downloadSettingDetails.DownloadSettingId &&
                          ds.Clients.Id == downloadSettingDetails.ClientId);

            var downloadSetting = _installationReportingEntities.DownloadSetting.FirstOrDefault(ds => ds.Id == downloadSettingDetails.DownloadSettingId);
            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == downloadSettingDetails.ClientId);

            if (data == null)
            {
                data = new SqlRepository.DownloadSettingDetails();
                isNew = true;
            }

            data.DownloadSetting = downloadSetting;
            data.IsUpdated = downloadSettingDetails.IsUpdated;
            data.LastUpdated = downloadSettingDetails.LastUpdated;
            data.Clients = client;

            if (isNew)
                _installationReportingEntities.AddToDownloadSettingDetails(data);

            try
            {
                _installationReportingEntities.SaveChanges();
                downloadSettingDetails.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Upserts daily statistics for one client. The key is the calendar date of
        /// LastModifiedDate (its Date part, with the time set to midnight) together with a
        /// case-insensitive client name.
        /// </summary>
        public void SaveStatistics(Model.Statistics statistics)
        {
            var isNew = false;
            var data =
                _installationReportingEntities.Statistics.FirstOrDefault(
                    s => (s.Date == statistics.LastModifiedDate.Date && s.Clients.Name.ToLower().Equals(statistics.ClientName.ToLower())));
          
            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Name.ToLower().Equals(statistics.ClientName.ToLower()));
            if (data == null)
            {
                data = new SqlRepository.Statistics();
                isNew = true;
            }
            data.Clients = client;
            data.Logins = statistics.Logins;
            data.OpenPrintHistory = statistics.OpenPrintHistory;
            data.PrintsFromCampaigns = statistics.PrintsFromCampaigns;
            data.PrintsFromProductChange = statistics.PrintsFromProductChange;
            data.PrintsFromSigns = statistics.PrintsFromSigns;
            data.PrintsLarge = statistics.PrintsLarge;
            data.PrintsSmall = statistics.PrintsSmall;
            data.ProductSearch = statistics.ProductSearch;
            data.Date = statistics.LastModifiedDate;
            data.Week = statistics.Week;
            data.LastUpdated = statistics.LastUpdated;
            if (isNew)
                _installationReportingEntities.AddToStatistics(data);

            try
            {
                _installationReportingEntities.SaveChanges();
                // The Id is written back so SaveFormatStatistics can use it as ParentId for this
                // statistics row.
                statistics.Id = data.Id;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills only the Id of each statistics row.
        /// </summary>
        public IQueryable<Model.Statistics> GetStatistics()
        {
            return _installationReportingEntities.Statistics.Select(ds => new Model.Statistics
            {
                Id = ds.Id
            });
        }

        /// <summary>
        /// Upserts one format total under a statistics row, keyed on ParentId and FormatName. The
        /// parent row must already exist, for example after SaveStatistics.
        /// </summary>
        public void SaveFormatStatistics(Model.FormatStatistics formatStatistics)
        {
            var isNew = false;
            var data =
                _installationReportingEntities.FormatStatistics.FirstOrDefault(
                    s => (s.Statistics.Id == formatStatistics.ParentId && s.FormatName == formatStatistics.FormatName));

            var statistics = _installationReportingEntities.Statistics.FirstOrDefault(s => s.Id == formatStatistics.ParentId);
            if (data == null)
            {
                data = new SqlRepository.FormatStatistics();
                isNew = true;
            }
            data.FormatHtId = formatStatistics.FormatHtId;
            data.FormatName = formatStatistics.FormatName;
            data.TotalPrints = formatStatistics.TotalPrints;
            data.Statistics = statistics;

            if (isNew)
                _installationReportingEntities.AddToFormatStatistics(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Upserts campaign print totals keyed on CampaignId and a case-insensitive client name, so
        /// each campaign has one row per client.
        /// </summary>
        public void SaveAdFileStatistics(Model.AdFileStatistics adFileStatistics)
        {
            var isNew = false;
            var data =
                _installationReportingEntities.AdFileStatistics.FirstOrDefault(
                    s => (s.CampaignId == adFileStatistics.CampaignId && s.Clients.Name.ToLower().Equals(adFileStatistics.ClientName.ToLower())));


            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Name.ToLower().Equals(adFileStatistics.ClientName.ToLower()));
            if (data == null)
            {
                data = new SqlRepository.AdFileStatistics();
                isNew = true;
            }
            data.CampaignId = adFileStatistics.CampaignId;
            data.CampaignName = adFileStatistics.CampaignName;
            data.TotalPrints = adFileStatistics.TotalPrints;
            data.StartDate = adFileStatistics.StartDate;
            data.EndDate = adFileStatistics.EndDate;
            data.TotalRows = adFileStatistics.TotalRows;
            data.LastUpdated = adFileStatistics.LastUpdated;
            data.Clients = client;

            if (isNew)
                _installationReportingEntities.AddToAdFileStatistics(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

     
        /// <summary>
        /// Maps the stored Version column to AppliedVersion and IsServer to isServer.
        /// </summary>
        public IQueryable<DownloadHelper> GetDownloadHelper()
        {
            return _installationReportingEntities.DownloadHelper.Select(dh => new DownloadHelper
            {
                Id = dh.Id,
                DownloadGroupId = dh.DownloadGroupId,
                isServer = dh.IsServer,
                AppliedVersion = dh.Version
            });
        }

        /// <summary>
        /// Returns only the group and download ids of each download-group link.
        /// </summary>
        public IQueryable<DownloadGroup_Download> GetDownloadGroups()
        {
            return _installationReportingEntities.DownloadGroups_Download.Select(dg => new DownloadGroup_Download
                {
                    DownloadGroupId = dg.DownloadGroups.Id,
                    DownloadId = dg.Downloads.Id
                });
        }

        /// <summary>
        /// Projects each client's auto-sync download link, with the client id, download id and
        /// DownloadType.
        /// </summary>
        public IQueryable<ClientAutoSyncDownload> GetClientAutoSyncDownload()
        {
            return _installationReportingEntities.ClientAutoSyncDownload.Select(cd => new ClientAutoSyncDownload
                {
                    Id = cd.Id,
                    ClientId = cd.Clients.Id,
                    DownloadId = cd.Downloads.Id,
                    DownloadType = cd.DownloadType
                });
        }

        /// <summary>
        /// ErrorMSG and OriginalErrorMSG both start with the same stored message.
        /// </summary>
        public IQueryable<ReportsLive> GetReportsLive()
        {
            return _installationReportingEntities.ReportsLive.Select(rl => new ReportsLive
                {
                    Id = rl.Id,
                    ClientID = rl.Clients.Id,
                    ZipId = rl.ZipFile.Id,
                    DateStamp = rl.DateStamp,
                    FirstError = rl.FirstError,
                    Solved = rl.Solved,
                    ErrorMSG = rl.ErrorMSG,
                    OriginalErrorMSG = rl.ErrorMSG
                });
        }

        public void SaveReportsLive(ReportsLive reportsLive)
        {
            bool isNew = false;
            // A live report is identified by client and a case-insensitive error message. A repeat
            // of the same error for a client updates that row, including its zip, date and Solved
            // flag.
            var report = _installationReportingEntities.ReportsLive.FirstOrDefault(rl => rl.Clients.Id == reportsLive.ClientID && rl.ErrorMSG.ToLower().Equals(reportsLive.ErrorMSG.ToLower()));

            var client = _installationReportingEntities.Clients.FirstOrDefault(c => c.Id == reportsLive.ClientID);
            var zip = _installationReportingEntities.ZipFile.FirstOrDefault(z => z.Id == reportsLive.ZipId);

            if (report == null)
            {
                report = new SqlRepository.ReportsLive();
                isNew = true;
            }

            report.Clients = client;
            report.DateStamp = reportsLive.DateStamp;
            report.ErrorMSG = reportsLive.ErrorMSG;
            report.FirstError = reportsLive.FirstError;
            report.ZipFile = zip;
            report.Solved = reportsLive.Solved;
            
            if (isNew)
                _installationReportingEntities.AddToReportsLive(report);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the live report or reports with the given Id in one SaveChanges. An Id with no
        /// match leaves nothing to delete.
        /// </summary>
        public void DeleteReportsLive(ReportsLive reportsLive)
        {
            try
            {
                foreach (var liveReport in
                    _installationReportingEntities.ReportsLive.Where(l => l.Id == reportsLive.Id).ToList())
                {
                    _installationReportingEntities.DeleteObject(liveReport);
                }

                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        public IQueryable<Report> GetReports()
        {
            // Message is cut before the first occurrence of "från", dropping the word and the one
            // character in front of it. Example: "Installed 2.1 från host" has "från" at index 14,
            // so Substring(0, 13) gives "Installed 2.1". Results are sorted by Id, highest first.
            return _installationReportingEntities.Reports.Select(r => new Report
                {
                    Id = r.Id,
                    DateStamp = r.DateStamp,
                    Message = r.Message.IndexOf("från") != -1 ? r.Message.Substring(0, r.Message.IndexOf("från") - 1) : r.Message,
                    Version = r.Version,
                    StatusId = r.InstallationStatus.Code,
                    Comments =r.Bugs.Comments,
                    MachineName = r.Clients.Name,
                    MachineId = r.Clients.Id,
                    BugStatusId = r.Bugs.BugStatus.Id,
                    StatusName = r.InstallationStatus.Value

                }).OrderByDescending(x => x.Id);


        }

        /// <summary>
        /// A setting with no type is reported with SettingType 0.
        /// </summary>
        public IQueryable<Setting> GetSettings()
        {
            return _installationReportingEntities.Setting.Select(s => new Setting
            {
                Id = s.Id,
                SettingType = s.SettingType != null ? s.SettingType.Id : 0,
                Name = s.Name,
                Description = s.Description,
                Value = s.Value 

            });
        }

        /// <summary>
        /// Fills a DORTELORReports entity from the report and links the Status row matched by
        /// StatusId.
        /// </summary>
        public void SaveDORTELORReport(DORTELORReport dortelorReport)
        {
            var isNew = false;
            var data = new SqlRepository.DORTELORReports();

            var status = _installationReportingEntities.Status.FirstOrDefault(s => s.Id == dortelorReport.StatusId);

            data.ClientName = dortelorReport.ClientName;
            data.Message = dortelorReport.Message;
            data.Updated = dortelorReport.Updated;
            data.Status = status;

            if (isNew)
                _installationReportingEntities.AddToDORTELORReports(data);

            try
            {
                _installationReportingEntities.SaveChanges();


            }
            catch (Exception ex)
            {

                throw;
            }
        }
        public void SavePrinterTrayInformation(EasyDisplayPrinterAndTray printerTray)
        {
            var isNew = false;
            // A printer tray is identified by four case-insensitive fields: printer name, tray
            // name, store name and host name. The same tray on another host is a separate row.
            var data = _installationReportingEntities.EasyDisplayPrinterAndTray.FirstOrDefault(pt => pt.Name.ToLower().Equals(printerTray.Name.ToLower()) && pt.TrayName.ToLower().Equals(printerTray.TrayName.ToLower())
                && pt.StoreName.ToLower().Equals(printerTray.StoreName.ToLower()) && pt.HostName.ToLower().Equals(printerTray.HostName.ToLower()));


            if (data == null)
            {
                data = new SqlRepository.EasyDisplayPrinterAndTray();
                isNew = true;
            }

            data.Name = printerTray.Name;
            data.HostName = printerTray.HostName;
            data.ColorInfo = printerTray.ColorInfo;
            data.Driver = printerTray.Driver;
            data.IsDefault = printerTray.IsDefault;
            data.IsHidden = printerTray.IsHidden;
            data.IsInstalled = printerTray.IsInstalled;
            data.IsLocalPrinter = printerTray.IsLocalPrinter;
            data.IsPdfPrinter = printerTray.IsPdfPrinter;
            data.IsServerPrinter = printerTray.IsServerPrinter;
            data.IsVirtual = printerTray.IsVirtual;
            data.LastUpdated = printerTray.LastUpdated;
            data.Location = printerTray.Location;
            data.PsfOptionName = printerTray.PsfOptionName;
            data.Port = printerTray.Port;
            data.TrayName = printerTray.TrayName;
            data.StoreName = printerTray.StoreName;
            // The model's ServerName is stored in the StoreServerName column.
            data.StoreServerName = printerTray.ServerName;

            if (isNew)
                _installationReportingEntities.AddToEasyDisplayPrinterAndTray(data);

            try
            {
                _installationReportingEntities.SaveChanges();


            }
            catch (Exception ex)
            {

                throw;
            }
        }

        public void SaveCleanUpData(CleanUpData cleanUpData)
        {
            var isNew = false;
            // Upserts clean-up data keyed on CampaignId alone, so each campaign has a single row.
            var data =
                _installationReportingEntities.CleanUpData.FirstOrDefault(
                    cd => cd.CampaignId == cleanUpData.CampaignId);


            if (data == null)
            {
                data = new SqlRepository.CleanUpData();
                isNew = true;
            }

            data.CampaignId = cleanUpData.CampaignId;
            data.CreatedDateTime = cleanUpData.CreatedDateTime;
            data.ZipId = cleanUpData.ZipId;
            data.Finished = cleanUpData.Finished;
            data.LastUpdatedDateTime = cleanUpData.LastUpdatedDateTime;


            if (isNew)
                _installationReportingEntities.AddToCleanUpData(data);




            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Projects every clean-up row with its campaign, zip, finished flag and timestamps.
        /// </summary>
        public IQueryable<CleanUpData> GetCleanUpData()
        {
            return _installationReportingEntities.CleanUpData.Select(cd => new CleanUpData
                {
                    Id = cd.Id,
                    CampaignId = cd.CampaignId,
                    CreatedDateTime = cd.CreatedDateTime,
                    Finished = cd.Finished,
                    LastUpdatedDateTime = cd.LastUpdatedDateTime,
                    ZipId = cd.ZipId
                });
        }

        /// <summary>
        /// Deletes the clean-up row with the given Id and rethrows any failure with the innermost
        /// message.
        /// </summary>
        public void DeleteCleanUpData(int id)
        {
            try
            {
                var cleanUpData = _installationReportingEntities.CleanUpData.FirstOrDefault(cd => cd.Id == id);
                _installationReportingEntities.DeleteObject(cleanUpData);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }

        public int IsDownloadExists(string computerName, bool isDownloadEnabled)
        {
            // Calls the context's IsDownloadExists function with the computer name and flag, and
            // returns the Id of the first row it yields. It expects at least one row to come back.
            return _installationReportingEntities.IsDownloadExists(computerName, isDownloadEnabled).FirstOrDefault().Id;
        }

        public void SaveScreenStatus(DigitalScreenStatus digitalScreenStatus)
        {
            var isNew = false;
            // Screens are identified by case-insensitive screen name only. Token and store are
            // updated on the matched row rather than being part of the key.
            var data = _installationReportingEntities.DigitalScreensStatus.FirstOrDefault(ds => ds.ScreenName.ToLower().Equals(digitalScreenStatus.ScreenName.ToLower()));


            var store = _installationReportingEntities.Stores.FirstOrDefault(s => s.Id == digitalScreenStatus.StoreId);

            // New screens start with Hidden false. Updates do not touch Hidden or Comments, so
            // values set through SaveScreenHiddenStatusOnly stay in place across status saves.
            if (data == null)
            {
                data = new SqlRepository.DigitalScreensStatus();
                data.Hidden = false;
                isNew = true;
            }
            data.ScreenName = digitalScreenStatus.ScreenName;
            data.OfflineAt = digitalScreenStatus.OfflineAt;
            data.OnlineAt = digitalScreenStatus.OnlineAt;
            data.Stores = store;
            data.StoreName = digitalScreenStatus.StoreName;
            data.Token = digitalScreenStatus.Token;
            
            if (isNew)
                _installationReportingEntities.AddToDigitalScreensStatus(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void SaveScreenHiddenStatusOnly(DigitalScreenStatus digitalScreenStatus)
        {
            var isNew = false;
            // Expects an existing screen matching both token and screen name, case-insensitively.
            // Only Comments and Hidden are changed.
            var data = _installationReportingEntities.DigitalScreensStatus.FirstOrDefault(ds => ds.Token.ToLower().Equals(digitalScreenStatus.Token.ToLower())
                && ds.ScreenName.ToLower().Equals(digitalScreenStatus.ScreenName.ToLower()));

            data.Comments = digitalScreenStatus.Comments;
            data.Hidden = digitalScreenStatus.Hidden;
            

            if (isNew)
                _installationReportingEntities.AddToDigitalScreensStatus(data);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IQueryable<DigitalScreenStatus> GetDigitalScreenStatus()
        {
            // Hidden is read through .Value, and a null Token becomes an empty string.
            return _installationReportingEntities.DigitalScreensStatus.Select(ds => new DigitalScreenStatus
                {
                    Id = ds.Id,
                    ScreenName = ds.ScreenName,
                    OnlineAt = ds.OnlineAt,
                    OfflineAt = ds.OfflineAt,
                    Comments= ds.Comments,
                    Hidden = ds.Hidden.Value,
                    StoreId = ds.Stores.Id,
                    StoreName = ds.StoreName,
                    Token = ds.Token ?? string.Empty
                });
        }

        public void DeleteDigitalScreen(int Id)
        {
            try
            {
                // Deletes the screen with the given Id and rethrows any failure with the innermost
                // message.
                var digiScreen = _installationReportingEntities.DigitalScreensStatus.FirstOrDefault(ds => ds.Id == Id);
                _installationReportingEntities.DeleteObject(digiScreen);
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }
    }
}
