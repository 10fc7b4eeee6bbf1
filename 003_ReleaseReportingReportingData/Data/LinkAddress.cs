/*
 * One address from which a zip file can be fetched, with a priority, primary and enable flags, a
 * server id and a path. ZipFile keeps a list of these.
 */
namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class LinkAddress
    {
        /// <summary>
        /// Backing fields for IsPrimary and IsEnable; the properties add no logic.
        /// </summary>
        private bool _isPrimary;
        private bool _isEnable;
        public int Id { get; set; }
        public string FtpAddress { get; set; }
        public int ZipFileId { get; set; }
        public int Priority { get; set; }
        public bool IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; }
        }
        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }
        public int ServerId { get; set; }
        public string Path { get; set; }
    }
}
