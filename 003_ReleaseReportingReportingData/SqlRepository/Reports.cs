/*
 * Maps one row of the Reports entity set in the Entity Framework model named Model to an object
 * that an ObjectContext tracks. Each scalar setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the tracker sees both the old and the new
 * value. The four navigation properties hold no fields: they read and write a single related
 * entity through the RelationshipManager, keyed by the association names. Id is the entity key,
 * and every other scalar accepts null.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each object once and point back to
    /// it, so a report and its related entities can refer to each other without endless nesting.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Reports")]
    public class Reports : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key. Changing it on an entity already attached to a context raises an
        /// exception, so set it before attaching.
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
                // Changing must fire before the field is overwritten so the tracker can capture
                // the original value. Changed comes after, so the property is then marked
                // modified.
                this.ReportPropertyChanging("Id");
                // For a value type, SetValidValue returns the value as given.
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                this.ReportPropertyChanging("Version");
                // The second argument true lets a null string through; with false, a null would
                // throw instead of being stored.
                _Version = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Version");
            }
        }
        private global::System.String _Version;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DateStamp
        {
            get
            {
                return _DateStamp;
            }
            set
            {
                this.ReportPropertyChanging("DateStamp");
                // A null DateStamp is stored as an empty column, not as a default date.
                _DateStamp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateStamp");
            }
        }
        private Nullable<global::System.DateTime> _DateStamp;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ReportIdentifier
        {
            get
            {
                return _ReportIdentifier;
            }
            set
            {
                this.ReportPropertyChanging("ReportIdentifier");
                // ReportIdentifier is a separate nullable Guid and is not the entity key, so it
                // may repeat or be missing.
                _ReportIdentifier = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportIdentifier");
            }
        }
        private Nullable<global::System.Guid> _ReportIdentifier;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String IPAddress
        {
            get
            {
                return _IPAddress;
            }
            set
            {
                this.ReportPropertyChanging("IPAddress");
                // The address is stored as free text; nothing here checks its format.
                _IPAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IPAddress");
            }
        }
        private global::System.String _IPAddress;
    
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP output, while
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Report_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                // The association name and the role name must match the model exactly. Value is
                // the related Clients entity, or null when none is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_Report_Clients", "Clients").Value;
            }
            // Assigning Value re-points the association, and assigning null removes it. The
            // relationship manager, not a field of this class, holds that state.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_Report_Clients", "Clients").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Reports_InstallationStatus", "InstallationStatus")]
        public InstallationStatus InstallationStatus
        {
            get
            {
                // Works like Clients, but through the FK_Reports_InstallationStatus association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InstallationStatus>("Model.FK_Reports_InstallationStatus", "InstallationStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InstallationStatus>("Model.FK_Reports_InstallationStatus", "InstallationStatus").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Reports_Updates", "Updates")]
        public Updates Updates
        {
            get
            {
                // Works like Clients, but through the FK_Reports_Updates association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Updates>("Model.FK_Reports_Updates", "Updates").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Updates>("Model.FK_Reports_Updates", "Updates").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Report_Bug", "Bugs")]
        public Bugs Bugs
        {
            get
            {
                // The association is named FK_Report_Bug while the role is Bugs; both strings must
                // stay exactly as written in the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bugs>("Model.FK_Report_Bug", "Bugs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bugs>("Model.FK_Report_Bug", "Bugs").Value = value;
            }
        }

        #endregion

    }
}
