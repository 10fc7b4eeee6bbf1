namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class DisabledZipInfo
    {
        public int Id { get; set; }
        public int ZipId { get; set; }
        /// <summary>
        /// Holds a server category code value rather than a row Id.
        /// </summary>
        public int ServerCategoryCode { get; set; }
    }
}
