/*
 * Tracks one Model.DORTELORReports entity: an Id key, optional client and message text, a required
 * Updated time and a single link to a Status entity. Scalar setters notify the Entity Framework
 * tracker around each field write, and the Status link is read and written through the
 * relationship manager under Model.FK_DORTELORReports_Status.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DORTELORReports")]
    public class DORTELORReports : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key; the change tracker rejects a new value for an entity it tracks as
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
    
        /// <summary>
        /// ClientName is stored text and not a link; no relationship ties it to a client row.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ClientName
        {
            get
            {
                return _ClientName;
            }
            set
            {
                this.ReportPropertyChanging("ClientName");
                _ClientName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ClientName");
            }
        }
        private global::System.String _ClientName;
    
        /// <summary>
        /// Message accepts null, and nothing in this class limits its length or content.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Message");
            }
        }
        private global::System.String _Message;
    
        /// <summary>
        /// Updated is required and never set automatically; it keeps whatever value the caller
        /// assigns.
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Status is left out of XML and SOAP serialization but included in DataContract output
        /// because of DataMember.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DORTELORReports_Status", "Status")]
        public Status Status
        {
            get
            {
                // Returns null when no status is related or the related status has not been loaded
                // into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Status>("Model.FK_DORTELORReports_Status", "Status").Value;
            }
            // Assigning a Status replaces the relationship, and the key written at save comes from
            // the assigned entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Status>("Model.FK_DORTELORReports_Status", "Status").Value = value;
            }
        }

        #endregion

    }
}
