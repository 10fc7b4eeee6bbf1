/*
 * Pairs a vendor with a category, with a flag that says whether the category is a vendor category.
 */
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    public class VendorProfileCategory
    {
        [DataMember]
        public int VendorId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int CategoryId { get; set; }
        [DataMember]
        public string CategoryName { get; set; }
        [DataMember]
        public bool IsVendorCategory { get; set; }
    }
}
