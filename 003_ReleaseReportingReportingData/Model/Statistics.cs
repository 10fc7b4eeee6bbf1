using System;
using System.Collections.Generic;
using System.Linq;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
	#region Statistics
	/// <summary>
	/// Class for getting Individual Statistics for a client
	/// </summary>
	public class Statistics
    {
        /// <summary>
        /// The Id returned from stored proc
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the client
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// No longer used - left here for backward compatabilty
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// When file was last updated
        /// </summary>
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// number of small product prints this week
        /// </summary>
        public int? PrintsSmall { get; set; }

        /// <summary>
        /// number of large product prints this week
        /// </summary>
        public int? PrintsLarge { get; set; }

        /// <summary>
        /// number of prints from digital signs this week
        /// </summary>
        public int? PrintsFromSigns { get; set; }

        /// <summary>
        /// number of prints from campaigns this week
        /// </summary>
        public int? PrintsFromCampaigns { get; set; }

        /// <summary>
        /// number of prints from product change this week
        /// </summary>
        public int? PrintsFromProductChange { get; set; }

        /// <summary>
        /// number of user logins this week
        /// </summary>
        public int? Logins { get;set; }

        /// <summary>
        /// number of product searchs this week
        /// </summary>
        public int? ProductSearch { get; set; }

        /// <summary>
        /// number of times open print history was called
        /// </summary>
        public int? OpenPrintHistory { get; set; }

        /// <summary>
        /// The Year and week number (201609) 2016 week 9
        /// </summary>
        public string Week { get; set; }
       
        /// <summary>
        /// This class never creates the list, so it stays null until a caller assigns it. Check for
        /// null before iterating. Each entry's ParentId ties it back to a parent row.
        /// </summary>
        public List<FormatStatistics> FormatStatistics { get; set; }

        /// <summary>
        /// This list is also left null by the class. Callers must assign it or check for null
        /// before use.
        /// </summary>
        public List<AdFileStatistics> AdFileStatistics { get; set; }
    }
	#endregion
}
