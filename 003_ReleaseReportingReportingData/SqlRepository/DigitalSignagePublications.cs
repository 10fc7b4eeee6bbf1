/*
 * Tracks one Model.DigitalSignagePublications entity that holds a date range, a daily time window,
 * weekday text and a visibility flag, along with its name, image name, publication Guid and update
 * time. Each setter reports the change to the Entity Framework tracker around the field write, and
 * the class has no navigation properties. Data.DigitalSignagePublication has the same property
 * names and types but does no tracking, so values can be copied between the two field for field.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DigitalSignagePublications")]
    public class DigitalSignagePublications : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key; the tracker rejects a new value once the entity is tracked as
        /// unchanged or modified.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// ImageName is only a name string; the image itself is neither stored nor loaded here.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ImageName
        {
            get
            {
                return _ImageName;
            }
            set
            {
                this.ReportPropertyChanging("ImageName");
                _ImageName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ImageName");
            }
        }
        private global::System.String _ImageName;
    
        /// <summary>
        /// SignDigitalPublicationId is a required Guid that is kept apart from the int Id and is
        /// not part of the entity key.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Guid SignDigitalPublicationId
        {
            get
            {
                return _SignDigitalPublicationId;
            }
            set
            {
                this.ReportPropertyChanging("SignDigitalPublicationId");
                _SignDigitalPublicationId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SignDigitalPublicationId");
            }
        }
        private global::System.Guid _SignDigitalPublicationId;
    
        /// <summary>
        /// StartDate and EndDate are full DateTime values; nothing here checks that StartDate comes
        /// before EndDate or removes the time part.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                this.ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartDate");
            }
        }
        private global::System.DateTime _StartDate;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                this.ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
            }
        }
        private global::System.DateTime _EndDate;
    
        /// <summary>
        /// StartTime and EndTime are TimeSpans with no date; for example, new TimeSpan(8, 30, 0) is
        /// stored as is and formats as 08:30:00.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.TimeSpan StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                this.ReportPropertyChanging("StartTime");
                _StartTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartTime");
            }
        }
        private global::System.TimeSpan _StartTime;
    
        /// <summary>
        /// Nothing here checks EndTime against StartTime, so a pair such as 22:00 and 02:00 is
        /// stored as given and its meaning is left to the code that reads it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.TimeSpan EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                this.ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndTime");
            }
        }
        private global::System.TimeSpan _EndTime;
    
        /// <summary>
        /// WeekDays is free text and may be null; this class does not parse or check its format.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String WeekDays
        {
            get
            {
                return _WeekDays;
            }
            set
            {
                this.ReportPropertyChanging("WeekDays");
                _WeekDays = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WeekDays");
            }
        }
        private global::System.String _WeekDays;
    
        /// <summary>
        /// Updated is required and changes only when a caller assigns it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Updated
        {
            get
            {
                return _Updated;
            }
            set
            {
                this.ReportPropertyChanging("Updated");
                _Updated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Updated");
            }
        }
        private global::System.DateTime _Updated;
    
        /// <summary>
        /// Visible is a required bool, so a new instance is false until it is assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                this.ReportPropertyChanging("Visible");
                _Visible = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Visible");
            }
        }
        private global::System.Boolean _Visible;

        #endregion

    }
}
