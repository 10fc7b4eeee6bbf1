/*
 * Public-field record that ties a campaign Guid and a zip id to created and updated times and a
 * finished flag.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class CleanUpData
    {
        public int Id;
        public Guid CampaignId;
        public int ZipId;
        public DateTime CreatedDateTime;
        public DateTime? LastUpdatedDateTime;
        public bool Finished;
    }
}
