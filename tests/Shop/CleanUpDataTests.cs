/*
 * Checks that clean-up data is kept once per campaign: a second save for the same CampaignId
 * leaves a single record carrying the later values, and DeleteCleanUpData removes it by id.
 */
using System;
using System.Linq;
using Melrania.ReleaseReporting.ReportingData.Data;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class CleanUpDataTests
    {
        [Fact]
        public void CleanUpDataIsKeptPerCampaignAndDeletedById()
        {
            var service = new ReleaseReportingService();
            var campaign = Guid.NewGuid();
            var created = new DateTime(2024, 3, 1, 10, 0, 0);

            service.SaveCleanUpData(new CleanUpData { CampaignId = campaign, ZipId = 7, CreatedDateTime = created });
            // This second save for the same campaign differs in ZipId, Finished and
            // LastUpdatedDateTime, and those are the values read back.
            service.SaveCleanUpData(new CleanUpData { CampaignId = campaign, ZipId = 8, CreatedDateTime = created, Finished = true, LastUpdatedDateTime = created.AddDays(1) });

            var saved = Assert.Single(service.GetCleanUpData().Where(x => x.CampaignId == campaign));
            Assert.Equal(new object[] { 8, true, created, created.AddDays(1) },
                new object[] { saved.ZipId, saved.Finished, saved.CreatedDateTime, saved.LastUpdatedDateTime });

            service.DeleteCleanUpData(saved.Id);

            Assert.DoesNotContain(service.GetCleanUpData(), x => x.CampaignId == campaign);
        }
    }
}
