/*
 * Checks that client statistics are saved once per client and day. A repeat save on the same day
 * overwrites the day's row and the campaign rows under it, and format statistics under a
 * statistics row are also replaced by the last save. Statistics for a name with no client are
 * refused with a FaultException and written to the log.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingData.Model;
using Melrania.ReleaseReporting.ReportingService.ServiceData;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 13: statistics.</summary>
    public class StatisticsTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        readonly ReleaseReportingService business = new ReleaseReportingService();

        [Fact]
        public void StatisticsAreKeptPerClientAndDayWithTheirWeek()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Srv");
            // Registers only a server, which then acts as the reporting client.
            Seed.StoreWithServerAndClient(service, store, client, "", null, "1");
            var campaign = Guid.NewGuid();
            var statistics = new Statistics
            {
                ClientName = client, LastModifiedDate = new DateTime(2026, 1, 1, 15, 30, 0), PrintsSmall = 3, Logins = 1,
                AdFileStatistics = new List<AdFileStatistics> { new AdFileStatistics { CampaignId = campaign, CampaignName = "Spring", TotalPrints = 5, TotalRows = 2, StartDate = new DateTime(2026, 1, 1), EndDate = new DateTime(2026, 2, 1) } }
            };
            // The first save is at 15:30 on 2026-01-01.
            service.SaveStatistics(statistics);
            statistics.LastModifiedDate = new DateTime(2026, 1, 1, 18, 0, 0);
            statistics.PrintsSmall = 4;
            statistics.AdFileStatistics[0].TotalPrints = 6;
            // A second save later on the same day with changed counts must update the existing
            // rows.
            service.SaveStatistics(statistics);

            int clientId = Seed.ClientId(client);
            // The row must hold only the date part, the week as the two-digit text "01", and the
            // second save's PrintsSmall of 4.
            int id = Database.Id("SELECT \"Id\" FROM \"Statistics\" WHERE \"ClientId\" = @p0 AND \"Date\" = '2026-01-01' AND \"Week\" = '01' AND \"PrintsSmall\" = 4 AND \"Logins\" = 1", clientId);
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Statistics\" WHERE \"ClientId\" = @p0", clientId));
            // The campaign row under the client is updated from 5 to 6 total prints.
            Assert.Equal(6, Database.Scalar("SELECT \"TotalPrints\" FROM \"AdFileStatistics\" WHERE \"ClientId\" = @p0 AND \"CampaignId\" = @p1 AND \"CampaignName\" = 'Spring'", clientId, campaign));
            Assert.Contains(business.GetStatistics(), s => s.Id == id);

            business.SaveFormatStatistics(new FormatStatistics { ParentId = id, FormatName = "A4", FormatHtId = 7, TotalPrints = 2 });
            business.SaveFormatStatistics(new FormatStatistics { ParentId = id, FormatName = "A4", FormatHtId = 7, TotalPrints = 9 });
            // string_agg would give "2,9" if both saves were kept; "9" shows the second save
            // replaced the first for the same parent, format name and id.
            Assert.Equal("9", Database.Scalar("SELECT string_agg(\"TotalPrints\"::text, ',') FROM \"FormatStatistics\" WHERE \"StatisticsId\" = @p0 AND \"FormatName\" = 'A4' AND \"FormatHtId\" = 7", id));
        }

        [Fact]
        public void StatisticsOfAnUnknownClientAreRefusedAndLogged()
        {
            string unknown = Database.Unique("Nobody");
            // The service throws a FaultException whose message names the missing client.
            var fault = Assert.Throws<FaultException>(() => service.SaveStatistics(new Statistics { ClientName = unknown, LastModifiedDate = DateTime.Today }));
            Assert.Equal("Client:" + unknown + " doesn't exists in Manager.", fault.Message);
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM \"Statistics\" s JOIN \"Clients\" c ON c.\"Id\" = s.\"ClientId\" WHERE c.\"Name\" = @p0", unknown));
            // The check uses at least one, since the service may write more than one log line for
            // the refusal.
            Assert.True((long)Database.Scalar("SELECT count(*) FROM \"Logg\" WHERE \"Client\" = @p0 AND \"Method\" = 'SaveStatistics' AND \"Message\" = 'Client doesn''t exists in Manager.'", unknown) >= 1);
        }
    }
}
