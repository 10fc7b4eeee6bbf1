/*
 * Entity Framework object for a Groups row: a name, a download code, an optional download-group
 * number and an MSI version string, plus a reference to its Profiles entity through
 * FK_Groups_Profiles. Scalars are tracked by reporting each change around the field write. The
 * Profiles link is read and written only through the relationship manager, and this class keeps no
 * field for it.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Groups")]
    public class Groups : EntityObject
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
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String DownloadCode
        {
            get
            {
                return _DownloadCode;
            }
            set
            {
                this.ReportPropertyChanging("DownloadCode");
                _DownloadCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DownloadCode");
            }
        }
        private global::System.String _DownloadCode;
    
        /// <summary>
        /// Nullable here, whereas DownloadHelper declares a DownloadGroupId that cannot be null.
        /// Null stands for no group number and is passed through unchanged.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> DownloadGroupId
        {
            get
            {
                return _DownloadGroupId;
            }
            set
            {
                this.ReportPropertyChanging("DownloadGroupId");
                _DownloadGroupId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DownloadGroupId");
            }
        }
        private Nullable<global::System.Int32> _DownloadGroupId;
    
        /// <summary>
        /// Held as a string; this class does no parsing or ordering of versions.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String MsiVersion
        {
            get
            {
                return _MsiVersion;
            }
            set
            {
                this.ReportPropertyChanging("MsiVersion");
                _MsiVersion = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MsiVersion");
            }
        }
        private global::System.String _MsiVersion;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for data contracts. With
        /// IsReference=true on the class, a Profiles object shared by several groups is written
        /// once and then referenced.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Groups_Profiles", "Profiles")]
        public Profiles Profiles
        {
            get
            {
                // Returns null when no Profiles entity is attached or loaded for this group.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profiles>("Model.FK_Groups_Profiles", "Profiles").Value;
            }
            // Assigning a Profiles entity sets the relationship, and null removes it. This class
            // has no scalar foreign key to update alongside it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profiles>("Model.FK_Groups_Profiles", "Profiles").Value = value;
            }
        }

        #endregion

    }
}
