/*
 * Serialized screen entry. DigitalSignagePublicationOut lists these, and every property is a
 * DataMember, so the Selected and Removed flags travel with each screen.
 */
using System.Runtime.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class ScreenOut
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int StoreId { get; set; }
        [DataMember]
        public string StoreID { get; set; }
        [DataMember]
        public bool Selected { get; set; }
        [DataMember]
        public bool Removed { get; set; }
    }
}
