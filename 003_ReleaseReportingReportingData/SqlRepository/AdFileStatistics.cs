/*
 * Maps one row of the Model.AdFileStatistics entity set for the Entity Framework ObjectContext
 * change tracker. Every scalar setter follows the same three steps: call ReportPropertyChanging,
 * store the value through StructuralObject.SetValidValue, then call ReportPropertyChanged. These
 * steps let the tracker record original and current values and mark the property as modified. The
 * one navigation property, Clients, has no backing field and reads and writes its target through
 * the relationship manager.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable allows binary serialization and DataContract allows WCF serialization;
    /// IsReference=true writes an object that is reached twice in the graph once and refers back to
    /// it instead of recursing.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="AdFileStatistics")]
    public class AdFileStatistics : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key; if the context already tracks this entity as unchanged or
        /// modified, the tracker rejects a new value while ReportPropertyChanging runs.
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
                // This must run before the field changes so that the tracker captures the old
                // value; without it the change is not recorded and SaveChanges does not write it.
                this.ReportPropertyChanging("Id");
                // For a non-nullable value type, SetValidValue returns the value as given, so any
                // int, including zero or a negative number, is stored.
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
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String CampaignName
        {
            get
            {
                return _CampaignName;
            }
            set
            {
                this.ReportPropertyChanging("CampaignName");
                // The second argument, true, lets SetValidValue accept null, which matches
                // IsNullable=true above; with false, assigning null would raise a
                // ConstraintException.
                _CampaignName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CampaignName");
            }
        }
        private global::System.String _CampaignName;
    
        /// <summary>
        /// TotalPrints and TotalRows are separate counters; nothing here derives one from the other
        /// or checks that they are non-negative.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TotalPrints
        {
            get
            {
                return _TotalPrints;
            }
            set
            {
                this.ReportPropertyChanging("TotalPrints");
                _TotalPrints = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalPrints");
            }
        }
        private global::System.Int32 _TotalPrints;
    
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
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 TotalRows
        {
            get
            {
                return _TotalRows;
            }
            set
            {
                this.ReportPropertyChanging("TotalRows");
                _TotalRows = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalRows");
            }
        }
        private global::System.Int32 _TotalRows;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                // LastUpdated changes only when a caller assigns it; nothing here stamps it on
                // save, and a new instance starts at default(DateTime).
                this.ReportPropertyChanging("LastUpdated");
                _LastUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdated");
            }
        }
        private global::System.DateTime _LastUpdated;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep Clients out of XML and SOAP output, while DataMember keeps
        /// it in DataContract output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_AdFileStatistics_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                // Value is the related Clients entity, or null when no client is related or it has
                // not been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_AdFileStatistics_Clients", "Clients").Value;
            }
            // Assigning here changes the relationship rather than a column on this class, and the
            // foreign key is taken from the assigned entity at save. The relationship name must
            // match the one in the attribute above.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_AdFileStatistics_Clients", "Clients").Value = value;
            }
        }

        #endregion

    }
}
