/*
 * Minimal user shape holding only an id and a name.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class UserOut
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
