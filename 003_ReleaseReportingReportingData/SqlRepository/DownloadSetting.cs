/*
 * Entity Framework object for a DownloadSetting row: a name/value string pair, five optional
 * integer scopes and a reference to its DownloadSettingType. Scalar setters notify the change
 * tracker around each field write. The navigation property keeps no field of its own. It reads and
 * writes through the relationship manager under the FK_DownloadSetting_DownloadSettingType
 * association, so the related type lives in the context's relationship state rather than on this
 * object.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DownloadSetting")]
    public class DownloadSetting : EntityObject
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
                // Null is allowed because the second SetValidValue argument is true. An empty
                // string is passed through unchanged and stays distinct from null.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ClientId
        {
            get
            {
                return _ClientId;
            }
            set
            {
                // Nullable int, so null means no scope and passes through SetValidValue unchanged.
                // The same holds for VendorId, ProfileId, GroupId and StoreId below, and nothing
                // in this class limits how many of them are set at once.
                this.ReportPropertyChanging("ClientId");
                _ClientId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ClientId");
            }
        }
        private Nullable<global::System.Int32> _ClientId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> VendorId
        {
            get
            {
                return _VendorId;
            }
            set
            {
                this.ReportPropertyChanging("VendorId");
                _VendorId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VendorId");
            }
        }
        private Nullable<global::System.Int32> _VendorId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ProfileId
        {
            get
            {
                return _ProfileId;
            }
            set
            {
                this.ReportPropertyChanging("ProfileId");
                _ProfileId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProfileId");
            }
        }
        private Nullable<global::System.Int32> _ProfileId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                this.ReportPropertyChanging("GroupId");
                _GroupId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GroupId");
            }
        }
        private Nullable<global::System.Int32> _GroupId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> StoreId
        {
            get
            {
                return _StoreId;
            }
            set
            {
                this.ReportPropertyChanging("StoreId");
                _StoreId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StoreId");
            }
        }
        private Nullable<global::System.Int32> _StoreId;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore stop XML and SOAP serializers from walking the relationship,
        /// while DataMember keeps it for the data-contract serializer. There, IsReference=true on
        /// the class lets a shared or cyclic reference be written once and then referenced, instead
        /// of being repeated.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DownloadSetting_DownloadSettingType", "DownloadSettingType")]
        public DownloadSettingType DownloadSettingType
        {
            get
            {
                // Returns null when no DownloadSettingType is attached or loaded for this entity.
                // The association and role strings must match those declared in the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadSettingType>("Model.FK_DownloadSetting_DownloadSettingType", "DownloadSettingType").Value;
            }
            // Assigning an entity links the two through the relationship manager, and assigning
            // null removes the link. This class has no foreign-key scalar to keep in step.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadSettingType>("Model.FK_DownloadSetting_DownloadSettingType", "DownloadSettingType").Value = value;
            }
        }

        #endregion

    }
}
