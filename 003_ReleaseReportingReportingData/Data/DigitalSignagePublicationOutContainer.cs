/*
 * Data-contract tree for sending digital signage publications. The container holds a list of
 * publications, and each publication has one settings object and a list of ScreenOut entries. The
 * constructors create these lists and the settings object, so a newly built object serializes
 * empty lists rather than nulls. DataContractSerializer does not run constructors when it
 * deserializes, so received objects can still hold null where a member was absent.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Melrania.ReleaseReporting.ReportingData.Data
{
    [DataContract]
    public class DigitalSignagePublicationOutContainer
    {
        [DataMember]
        public List<DigitalSignagePublicationOut> ListDigitalSignagePublicationOut;
        /// <summary>
        /// Starts with an empty list so callers can add publications at once.
        /// </summary>
        public DigitalSignagePublicationOutContainer()
        {
            ListDigitalSignagePublicationOut = new List<DigitalSignagePublicationOut>();
        }
    }

    [DataContract]
    public class DigitalSignagePublicationOut
    {
        /// <summary>
        /// Creates the settings object and an empty screen list up front, so code that sets
        /// StartDate or adds screens needs no null check.
        /// </summary>
        public DigitalSignagePublicationOut()
        {
            DigitalSignagePublicationSettingsOut = new DigitalSignagePublicationSettingsOut();
            ListScreenOut = new List<ScreenOut>();
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public Guid SignDigitalPublicationId { get; set; }
        [DataMember]
        public DigitalSignagePublicationSettingsOut DigitalSignagePublicationSettingsOut;
        [DataMember]
        public List<ScreenOut> ListScreenOut;  
    }

    [DataContract]
    public class DigitalSignagePublicationSettingsOut
    {
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public TimeSpan StartTime { get; set; }
        [DataMember]
        public TimeSpan EndTime { get; set; }
        [DataMember]
        public string WeekDays { get; set; }
    }
}
