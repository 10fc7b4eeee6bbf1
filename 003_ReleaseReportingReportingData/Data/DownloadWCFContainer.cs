/*
 * Serialized reply tree sent to a client: the container holds downloads, each download holds zips,
 * and each zip holds its link URLs and a hash string. Two flags, IsClientBlocked and
 * IsServerChanged, travel with the list. Every member is a DataMember. Each constructor creates
 * its child list, so a freshly built tree has empty lists rather than nulls.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class DownloadWCFContainer
    {
        public DownloadWCFContainer()
        {
            // Empty list by default, so a container with no downloads serializes an empty list.
            ListDownloadWCF = new List<DownloadWCF>();
        }

        [DataMember]
        public List<DownloadWCF> ListDownloadWCF { get; set; }

        [DataMember]
        public bool IsClientBlocked { get; set; }

        [DataMember]
        public bool IsServerChanged { get; set; }

    }

    [DataContract]
    public class DownloadWCF
    {
        public DownloadWCF()
        {
            // Created empty so zips can be added right after construction.
            ListZip = new List<ZipWCF>();
        }

        [DataMember]
        public List<ZipWCF> ListZip { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Id { get; set; }
    }

    [DataContract]
    public class ZipWCF
    {
        public ZipWCF()
        {
            // Each zip starts with no URLs; callers add one LinkWCF per address.
            Urls = new List<LinkWCF>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<LinkWCF> Urls { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string HashCode { get; set; }
    }

    [DataContract]
    public class LinkWCF
    {
        [DataMember]
        public string Link { get; set; }
    }
}
