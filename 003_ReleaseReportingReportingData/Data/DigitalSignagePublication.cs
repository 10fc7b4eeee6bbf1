/*
 * Plain, untracked holder with the same eleven property names and types as the SqlRepository
 * DigitalSignagePublications entity, so values can be copied field for field; nothing here checks
 * the date or time ranges.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DigitalSignagePublication
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Guid SignDigitalPublicationId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public string WeekDays { get; set; }
        public bool Visible { get; set; }
        public string ImageName { get; set; }
        public DateTime Updated { get; set; }
    }
}
