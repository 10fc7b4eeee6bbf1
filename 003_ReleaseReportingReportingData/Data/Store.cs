/*
 * Store record with contact details, customer numbers and web shop login settings. It holds the
 * current SapId and PrintApiToken next to future values, and FutureSapIdValidFrom gives the date
 * from which those future values apply. OldSapId and the nullable ReplacementStoreId link the
 * store to earlier and replacement identities. Id is the int key, while StoreId is a string code.
 */
using System;
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{

    [DataContract]
    public class Store
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string StoreId { get; set; }
        public string Name { get; set; }
        public bool IsActiveForDownload { get; set; }
        public string ContactPerson { get; set; }
        public string ContactNumber { get; set; }
        public string VismaCustomerNumber { get; set; }
        public bool ActivateWebShopAutoLogin { get; set; }
        public int? CreatedByUserId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string SapId { get; set; }
        public string PrintApiToken { get; set; }
		public string FutureSapId { get; set; }
        public string FuturePrintApiToken { get; set; }
        public DateTime? FutureSapIdValidFrom { get; set; }
        public bool IsProfileChange { get; set; }
        public string OldSapId { get; set; }
        public int? ReplacementStoreId { get; set; }
    }
}
