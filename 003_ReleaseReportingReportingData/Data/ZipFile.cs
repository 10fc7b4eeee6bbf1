/*
 * Zip file with its link addresses, contents, category, hash and audit fields. Only Id, Name,
 * ZipFileContents, CategoryId and CategoryName are DataMembers, so LinkAddresses, Path, HashCode
 * and the audit fields are not serialized. The constructor creates both lists empty, so callers
 * can add addresses or contents without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class ZipFile
    {
        public ZipFile()
        {
            LinkAddresses = new List<LinkAddress>();
            ZipFileContents = new List<ZipFileContent>();
        }

        /// <summary>
        /// Backing field for IsCheck; the property adds no logic.
        /// </summary>
        private bool _isCheck;
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        public List<LinkAddress> LinkAddresses { get; set; }

        [DataMember]
        public List<ZipFileContent> ZipFileContents { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public bool IsCheck
        {
            get { return _isCheck; }
            set { _isCheck = value; }
        }
        public string ParentCategory { get; set; }
        public int? CreatedByUserId { get; set; }
        public int? ChangedByUserId { get; set; }
        public string CreatedByUserName { get; set; }
        public string ChangedByUserName { get; set; }
        /// <summary>
        /// Kept separately from Path and Name, so it must be set on its own when either changes.
        /// </summary>
        public string PathWithName { get; set; }
        [DataMember]
        public int CategoryId { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        public string HashCode { get; set; }
        public bool? IsDeleted { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? ChangedOn { get; set; }
        public int Priority { get; set; }

    }
}
