/*
 * Entity Framework object for one FormatStatistics row: a key, a format number and name, a print
 * count, and a link to its parent Statistics entity through the FK_FormatStatistics_Statistics
 * association. Scalar properties notify the change tracker around each write. The Statistics
 * property delegates entirely to the relationship manager, so the link lives in the context's
 * relationship state rather than in a field of this class.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="FormatStatistics")]
    public class FormatStatistics : EntityObject
    {
        #region Primitive Properties
    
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
        public global::System.Int32 FormatHtId
        {
            get
            {
                return _FormatHtId;
            }
            set
            {
                this.ReportPropertyChanging("FormatHtId");
                _FormatHtId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FormatHtId");
            }
        }
        private global::System.Int32 _FormatHtId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String FormatName
        {
            get
            {
                return _FormatName;
            }
            set
            {
                this.ReportPropertyChanging("FormatName");
                _FormatName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FormatName");
            }
        }
        private global::System.String _FormatName;
    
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
                // A plain non-nullable int with no range check, so negative values are accepted.
                // Incrementing it is a read followed by a separate write, so this class does not
                // combine concurrent updates to the same row.
                this.ReportPropertyChanging("TotalPrints");
                _TotalPrints = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalPrints");
            }
        }
        private global::System.Int32 _TotalPrints;

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_FormatStatistics_Statistics", "Statistics")]
        public Statistics Statistics
        {
            get
            {
                // Yields null if the parent Statistics has not been loaded or attached for this
                // entity, so check it before dereferencing.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Statistics>("Model.FK_FormatStatistics_Statistics", "Statistics").Value;
            }
            // Setting null removes the link; setting another entity moves this row to that parent
            // in the relationship state.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Statistics>("Model.FK_FormatStatistics_Statistics", "Statistics").Value = value;
            }
        }

        #endregion

    }
}
