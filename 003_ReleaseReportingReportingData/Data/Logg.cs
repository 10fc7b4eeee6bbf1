/*
 * One log entry: a message, a method name, a date, an integer level and the client as text.
 */
using System;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class Logg
    {
        public int Id { get; set; }
        public string Message { get; set; }
        public string Method { get; set; }
        public DateTime Date { get; set; }
        public int Level { get; set; }
        public string Client { get; set; }

    }
}
