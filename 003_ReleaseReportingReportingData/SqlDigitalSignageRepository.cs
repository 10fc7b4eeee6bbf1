/*
 * Reads, inserts, updates and deletes screens, digital signage publications and the links between
 * them through an Entity Framework object context that the caller supplies. The repository holds
 * no context of its own: SetEntityContext must run before any other method, and every method then
 * works on that one shared context. Get methods return deferred projections into the Data types,
 * and Save methods update a matching row or add a new one before saving. Save and Delete methods
 * rethrow any save failure as a plain Exception carrying only a message.
 */
using System;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;

namespace Melrania.ReleaseReporting.ReportingData
{
    /// <summary>
    /// Exception that keeps its text in its own Message property.
    /// </summary>
    public class BlockException : Exception
    {
        /// <summary>
        /// This property is separate from Exception.Message. The constructor's text is stored only
        /// here, so it is seen only through a reference typed as BlockException.
        /// </summary>
        public string Message { get; set; }

        public BlockException(string message)
        {
            Message = message;
        }
    }
    public class SqlDigitalSignageRepository : ISqlDigitalSignageRepository
    {
        /// <summary>
        /// Every method reads this field, and the queries from the Get methods stay tied to
        /// whichever context it held when they were built.
        /// </summary>
        public SqlRepository.ReleaseReportingEntities _installationReportingEntities;

        public SqlDigitalSignageRepository()
        {
            // Starts without a context, so any data call made before SetEntityContext throws a
            // NullReferenceException.
            _installationReportingEntities = null; 
        }

        #region DigitalSignage  //--------------------------------

        public IQueryable<Data.Screen> GetScreens()
        {
            // Returns a query, not a list, so the database is read only when the caller enumerates
            // it. StoreId takes the store row's key and StoreID takes that store's own StoreId
            // column.
            return _installationReportingEntities.Screens.Select(s => new Data.Screen()
            {
                Id = s.Id,
                Name = s.Name,
                StoreId = s.Stores.Id,
                StoreID = s.Stores.StoreId,
            });
        }

        /// <summary>
        /// Updates the screen whose key equals screen.Id or adds a new one, then copies the saved
        /// entity's Id back onto the caller's object.
        /// </summary>
        public void SaveScreen(Data.Screen screen)
        {
            var isAdded = false;
            var screenContext = _installationReportingEntities.Screens.Where(s => s.Id == screen.Id).FirstOrDefault();
            // If no store has key screen.StoreId, storeContext is null and the screen is saved
            // with no store.
            var storeContext = _installationReportingEntities.Stores.Where(s => s.Id == screen.StoreId).FirstOrDefault();
            
            if (screenContext == null)
            {
                screenContext = new SqlRepository.Screens();
                isAdded = true;
            }
            screenContext.Name = screen.Name;
            screenContext.Stores = storeContext;

            // Only new entities are attached; a row found by the query is already tracked by the
            // context, so setting its properties is enough.
            if (isAdded)
                _installationReportingEntities.AddToScreens(screenContext);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                // Only one level of inner exception is read, and the original exception is not
                // attached, so callers lose its type and stack trace.
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            // Runs only after a successful save, so on failure the caller's Id stays unchanged.
            screen.Id = screenContext.Id;
        }

        /// <summary>
        /// Deletes by key; when no screen matches, nothing is deleted and SaveChanges is not
        /// called.
        /// </summary>
        public void DeleteScreen(Data.Screen screen)
        {
            var screenContext = _installationReportingEntities.Screens.Where(s => s.Id == screen.Id).FirstOrDefault();
            if (screenContext != null)
            {
                _installationReportingEntities.DeleteObject(screenContext);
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

        public IQueryable<Data.DigitalSignagePublication> GetDigitalSignagePublication()
        {

            return _installationReportingEntities.DigitalSignagePublications.Select(ds => new Data.DigitalSignagePublication()
            {
                Id = ds.Id,
                Name = ds.Name,
                SignDigitalPublicationId = ds.SignDigitalPublicationId,
                EndDate = ds.EndDate,
                StartDate = ds.StartDate,
                StartTime = ds.StartTime,
                EndTime = ds.EndTime,
                Updated = ds.Updated,
                WeekDays = ds.WeekDays,
                Visible = ds.Visible,
                ImageName = ds.ImageName
            });
        }

        /// <summary>
        /// Upserts keyed on SignDigitalPublicationId, not Id. If two rows share that value,
        /// FirstOrDefault with no ordering picks either one.
        /// </summary>
        public void SaveDigitalSignagePublication(Data.DigitalSignagePublication digitalSignagePublication)
        {
            var isAdded = false;
            var dsContext = _installationReportingEntities.DigitalSignagePublications.Where(s => s.SignDigitalPublicationId == digitalSignagePublication.SignDigitalPublicationId).FirstOrDefault();
            
            if (dsContext == null)
            {
                dsContext = new SqlRepository.DigitalSignagePublications();
                isAdded = true;
            }
            
            dsContext.Name = digitalSignagePublication.Name;
            dsContext.ImageName = digitalSignagePublication.ImageName;
            // Reassigning the lookup key matters only for a new entity; for a found row it already
            // holds this value.
            dsContext.SignDigitalPublicationId = digitalSignagePublication.SignDigitalPublicationId;
            dsContext.StartDate = digitalSignagePublication.StartDate;
            dsContext.EndDate = digitalSignagePublication.EndDate;
            dsContext.StartTime = digitalSignagePublication.StartTime;
            dsContext.EndTime = digitalSignagePublication.EndTime;
            dsContext.Updated = digitalSignagePublication.Updated;
            dsContext.WeekDays = digitalSignagePublication.WeekDays;
            dsContext.Visible = digitalSignagePublication.Visible;
            dsContext.Updated = digitalSignagePublication.Updated;

            if (isAdded)
                _installationReportingEntities.AddToDigitalSignagePublications(dsContext);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            digitalSignagePublication.Id = dsContext.Id;
        }

        /// <summary>
        /// Uses the same SignDigitalPublicationId match as the save, so the caller's Id is ignored
        /// here.
        /// </summary>
        public void DeleteDigitalSignagePublication(Data.DigitalSignagePublication digitalSignagePublication)
        {
            var dsContext = _installationReportingEntities.DigitalSignagePublications.Where(ds => ds.SignDigitalPublicationId == digitalSignagePublication.SignDigitalPublicationId).FirstOrDefault();
            if (dsContext != null)
            {
                _installationReportingEntities.DeleteObject(dsContext);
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

        public IQueryable<ScreenDigitalSignagePublication> GetScreenDigitalSignagePublication()
        {
             return _installationReportingEntities.ScreensDigitalSignagePublications.Select(sd => new Data.ScreenDigitalSignagePublication()
            {
                Id = sd.Id,
                DigitalSignagePublicationsId = sd.DigitalSignagePublications.Id,
                ScreenId = sd.Screens.Id,
                StoreId = sd.Screens.Stores.Id,
                StoreID = sd.Screens.Stores.StoreId,
                ScreenName = sd.Screens.Name,
                Removed = sd.Removed?? false
            });
        }

        /// <summary>
        /// Keyed on the pair of screen and publication. For example, if screen 5 is already linked
        /// to publication 9, saving 5/9 with Removed true updates that link's flag instead of
        /// adding a second link.
        /// </summary>
        public void SaveScreenDigitalSignagePublication(Data.ScreenDigitalSignagePublication screenDigitalSignagePublication)
        {
            var isAdded = false;
            var screenDsContext = _installationReportingEntities.ScreensDigitalSignagePublications.Where(s => s.Screens.Id == screenDigitalSignagePublication.ScreenId &&
                                                                                                               s.DigitalSignagePublications.Id == screenDigitalSignagePublication.DigitalSignagePublicationsId).FirstOrDefault();
            var screenContext = _installationReportingEntities.Screens.Where(s => s.Id == screenDigitalSignagePublication.ScreenId).FirstOrDefault();
            // Either lookup may find nothing; the link is then saved with that side set to null.
            var dsContext = _installationReportingEntities.DigitalSignagePublications.Where(s => s.Id == screenDigitalSignagePublication.DigitalSignagePublicationsId).FirstOrDefault();

            if (screenDsContext == null)
            {
                screenDsContext = new SqlRepository.ScreensDigitalSignagePublications();
                isAdded = true;
            }

            screenDsContext.DigitalSignagePublications = dsContext;
            screenDsContext.Screens = screenContext;
            // Removed is stored as given on both update and insert, so the link row stays and only
            // its flag records removal.
            screenDsContext.Removed = screenDigitalSignagePublication.Removed;

            if (isAdded)
                _installationReportingEntities.AddToScreensDigitalSignagePublications(screenDsContext);

            try
            {
                _installationReportingEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
            screenDigitalSignagePublication.Id = screenDsContext.Id;
        }

        public void DeleteScreenDigitalSignagePublication(Data.ScreenDigitalSignagePublication screenDigitalSignagePublication)
        {
            // Both the link Id and the publication key must match. A caller whose
            // DigitalSignagePublicationsId disagrees with the stored link deletes nothing.
            var screenDsContext = _installationReportingEntities.ScreensDigitalSignagePublications.Where(ds => ds.Id == screenDigitalSignagePublication.Id && ds.DigitalSignagePublications.Id == screenDigitalSignagePublication.DigitalSignagePublicationsId).FirstOrDefault();
            if (screenDsContext != null)
            {
                _installationReportingEntities.DeleteObject(screenDsContext);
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

        /// <summary>
        /// Must be called before any other method, and it can be called again to swap in a new
        /// context. Queries returned earlier keep the context they were built on.
        /// </summary>
        public void SetEntityContext(SqlRepository.ReleaseReportingEntities releaseReportingEntities)
        {
            _installationReportingEntities = releaseReportingEntities;
        }

        #endregion
    }
}
