/*
 * Implements part of the release reporting service. Every method builds a new
 * ReleaseReportingEntities context from _connectionString, passes it to the shared _sqlDataAccess
 * with SetEntityContext before any data call, and disposes it when the using block ends, so
 * SetEntityContext must come first in each method. The store lookups match a store by its id
 * padded to four digits and return a cleaned string. SwitchStoreOwnerShip moves a store's names to
 * its replacement store and client. The remaining methods each wrap one data-layer call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrania.ReleaseReporting.Core;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingData.SqlRepository;

namespace Melrania.ReleaseReporting.ReportingService.ServiceData
{
    public partial class ReleaseReportingService : IReleaseReportingService
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Example: storeId 7 becomes "0007" and is compared exactly with Store.StoreId. PadLeft
        /// never truncates, so 12345 stays "12345". If no store matches, or its SapId is null, the
        /// result is an empty string.
        /// </summary>
        public string GetSapId(int storeId)
        {
            string sapId = "";
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                string storeIdTemp = storeId.ToString().PadLeft(4, '0');
                _sqlDataAccess.SetEntityContext(context);
                Store currentStore=_sqlDataAccess.GetStoresLanmetro().Where(x => x.StoreId == storeIdTemp).FirstOrDefault();
                if (currentStore != null)
                {
                    sapId = currentStore.SapId != null ? currentStore.SapId : "";
                    // Removes every space and CR/LF line break, so " 12 34\r\n" becomes "1234". A
                    // lone carriage return or a tab is left in place.
                    sapId = sapId.Replace(" ", "").Replace(Environment.NewLine, "").Replace(" ", "").Replace("\r\n", "").Replace("\n", "");
                }
            }
            return sapId;
        }

        public string GetPrintApiToken(int storeId)
        {
            string token = "";
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                string storeIdTemp = storeId.ToString().PadLeft(4, '0');
                _sqlDataAccess.SetEntityContext(context);
                Store currentStore = _sqlDataAccess.GetStoresLanmetro().Where(x => x.StoreId == storeIdTemp).FirstOrDefault();
                if (currentStore != null)
                {
                    token = currentStore.PrintApiToken != null ? currentStore.PrintApiToken : "";
                    token = token.Replace(" ", "").Replace(Environment.NewLine, "").Replace(" ", "").Replace("\r\n", "").Replace("\n", "");                 
                }
            }
            return token;
        }

        /// <summary>
        /// Works on two in-memory lists, with each lookup taking the first match. Example: store
        /// "0042", named North with ReplacementStoreId 9, leads to store Id 9 becoming North/"0042"
        /// with the original FutureSapId, and the original becoming North_old/"0042_old" with an
        /// empty FutureSapId. The clients linked to the two stores are renamed the same way.
        /// </summary>
        public bool SwitchStoreOwnerShip(int storeId, string clientName)
        {
            bool status = false;
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                string storeIdTemp = storeId.ToString().PadLeft(4, '0');
                _sqlDataAccess.SetEntityContext(context);

                // Both lists are loaded in full before filtering, and every later lookup searches
                // them in memory instead of querying again.
                IList<Store> storeList = _sqlDataAccess.GetStoresLanmetro().ToList();
                IList<Client> clientsList = _sqlDataAccess.GetClientsNameOnly().ToList();

                Store originalStore = storeList.Where(x => x.StoreId == storeIdTemp)
                                               .FirstOrDefault();
                if (originalStore != null)
                {
                    if (originalStore.ReplacementStoreId != null)
                    {
                        Store newStore = storeList.Where(x => x.Id == originalStore.ReplacementStoreId).FirstOrDefault();
                        if (newStore != null)
                        {
                            Client originalClient = clientsList.Where(x => x.StoreId == originalStore.Id).FirstOrDefault();
                            if (originalClient != null)
                            {
                                Client newClient = clientsList.Where(x => x.StoreId == originalStore.ReplacementStoreId).FirstOrDefault();
                                if (newClient != null)
                                {
                                    //Change the client "storeId"
                                    _sqlDataAccess.SaveClientNameOnly(newClient.Id, originalClient.Name);
                                    // The new client is saved with the original name before this
                                    // suffix is added to the same originalClient object; reversing
                                    // the steps would give the new client the _old name.
                                    originalClient.Name = originalClient.Name + "_old";
                                    _sqlDataAccess.SaveClientNameOnly(originalClient.Id, originalClient.Name);

                                    //Change the store ids with names and futureSap
                                    _sqlDataAccess.SaveStoreNameOnly(newStore.Id, originalStore.Name, originalStore.StoreId, originalStore.FutureSapId);
                                    // As with the clients, the new store is saved with the
                                    // original name, StoreId and FutureSapId before the original
                                    // object gets its suffixes.
                                    originalStore.Name = originalStore.Name + "_old";
                                    originalStore.StoreId = originalStore.StoreId + "_old";
                                    _sqlDataAccess.SaveStoreNameOnly(originalStore.Id, originalStore.Name, originalStore.StoreId, "");
                                    // The result becomes true only here, after all four saves; a
                                    // missing store, replacement store or client leaves it false
                                    // with nothing saved.
                                    status = true;
                                }
                            }
                        }
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// This and each method after it opens its own context, binds it, and makes exactly one
        /// _sqlDataAccess call.
        /// </summary>
        public void SaveCleanUpData(Melrania.ReleaseReporting.ReportingData.Data.CleanUpData cleanUpData)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveCleanUpData(cleanUpData);
            }
        }

        public IList<Melrania.ReleaseReporting.ReportingData.Data.CleanUpData> GetCleanUpData()
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // ToList runs the query inside the using block, before the context is disposed, so
                // the caller gets the loaded rows rather than a pending query.
                return _sqlDataAccess.GetCleanUpData().ToList();
            }
        }

        public void DeleteCleanUpData(int id)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.DeleteCleanUpData(id);
            }
        }
        public int IsDownloadExists(string computerName, bool isDownloadExists)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                // Returns the data layer's int without changing or checking it.
                return _sqlDataAccess.IsDownloadExists(computerName, isDownloadExists);
            }
        }

        public void SaveScreenStatus(DigitalScreenStatus digitalScreenStatus)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveScreenStatus(digitalScreenStatus);
            }
        }

        public IList<DigitalScreenStatus> GetDigitalScreenStatus()
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                return _sqlDataAccess.GetDigitalScreenStatus().ToList();
            }
        }

        public void SaveScreenHiddenStatusOnly(DigitalScreenStatus digitalScreenStatus)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.SaveScreenHiddenStatusOnly(digitalScreenStatus);
            }
        }

        public void DeleteDigitalScreen(int Id)
        {
            using (ReleaseReportingEntities context = new ReleaseReportingEntities(_connectionString))
            {
                _sqlDataAccess.SetEntityContext(context);
                _sqlDataAccess.DeleteDigitalScreen(Id);
            }
        }
    }
}
