/*
 * Tracks one Model.CleanUpData entity: a campaign Guid, an integer ZipId, a completion flag and
 * its creation and last-update times. Each setter brackets its field write with
 * ReportPropertyChanging and ReportPropertyChanged, so the Entity Framework tracker marks the
 * column as modified. The class has no navigation properties, so CampaignId and ZipId are plain
 * values and no related entity can be reached through it.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="CleanUpData")]
    public class CleanUpData : EntityObject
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
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Guid CampaignId
        {
            get
            {
                return _CampaignId;
            }
            set
            {
                this.ReportPropertyChanging("CampaignId");
                _CampaignId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CampaignId");
            }
        }
        private global::System.Guid _CampaignId;
    
        /// <summary>
        /// CreatedDateTime is required, and a new instance holds default(DateTime) until a caller
        /// assigns it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedDateTime
        {
            get
            {
                return _CreatedDateTime;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDateTime");
                _CreatedDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDateTime");
            }
        }
        private global::System.DateTime _CreatedDateTime;
    
        /// <summary>
        /// ZipId is a required int, so zero is stored when nothing has been assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ZipId
        {
            get
            {
                return _ZipId;
            }
            set
            {
                this.ReportPropertyChanging("ZipId");
                _ZipId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZipId");
            }
        }
        private global::System.Int32 _ZipId;
    
        /// <summary>
        /// Finished is a required bool that starts as false and changes only when a caller assigns
        /// it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Finished
        {
            get
            {
                return _Finished;
            }
            set
            {
                this.ReportPropertyChanging("Finished");
                _Finished = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Finished");
            }
        }
        private global::System.Boolean _Finished;
    
        /// <summary>
        /// LastUpdatedDateTime is the only nullable scalar here, so null means no value has been
        /// stored, whereas CreatedDateTime always holds a date.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastUpdatedDateTime
        {
            get
            {
                return _LastUpdatedDateTime;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdatedDateTime");
                // The Nullable overload of SetValidValue passes null through unchanged.
                _LastUpdatedDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdatedDateTime");
            }
        }
        private Nullable<global::System.DateTime> _LastUpdatedDateTime;

        #endregion

    }
}
