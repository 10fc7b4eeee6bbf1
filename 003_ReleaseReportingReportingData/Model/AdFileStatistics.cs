/*
 * Plain, untracked counterpart of the SqlRepository AdFileStatistics entity: it carries ClientName
 * as text in place of that entity's Id key and Clients link. Code that imports both namespaces
 * must qualify the shared class name.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
	#region AdFile Statistics
	/// <summary>
	/// Class for getting individual AdFile (campaign) statistics
	/// </summary>
	public class AdFileStatistics
    {
        public string ClientName { get; set; }

        public Guid CampaignId { get; set; }

        public string CampaignName { get; set; }

        public int TotalPrints { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int TotalRows { get; set; }

        public DateTime LastUpdated { get; set; }
    }
	#endregion
}
