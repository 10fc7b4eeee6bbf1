/*
 * Plain data holder pairing a client name with a message, a numeric status id and the time it was
 * last updated.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Model
{
    public class DORTELORReport
    {
        public int Id { get; set; }

        public string ClientName { get; set; }

        public string Message { get; set; }

        public int StatusId { get; set; }

        public DateTime Updated { get; set; }
    }
}
