/*
 * Describes one ad file within a zip, with its start, end and removal dates, removal state and
 * last publication, marked for data contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class ZipFileContent
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid AdFileId { get; set; }

        [DataMember]
        public string AdFileName { get; set; }

        [DataMember]
        public int ZipId { get; set; }

        [DataMember]
        public DateTime RemovalDate { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public bool IsRemoved { get; set; }

        [DataMember]
        public DateTime? LastPublished { get; set; }

        /// <summary>
        /// A public field rather than a property, yet DataMember still makes the serializer include
        /// it.
        /// </summary>
        [DataMember]
        public ZipFileContentsStatus ChangedStatus;
    }
}
