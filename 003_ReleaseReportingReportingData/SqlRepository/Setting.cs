/*
 * Maps the Model entity Setting to a record tracked by the Entity Framework object context: an
 * integer key, three nullable strings (Name, Value and Description) and a single link to a
 * SettingType. Every setter calls ReportPropertyChanging before it writes the backing field and
 * ReportPropertyChanged after it, so edits to a tracked instance are saved. The navigation
 * property keeps no field and goes through the relationship manager.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes data-contract serialization write a shared object once and refer to
    /// it afterwards, so reference cycles through navigation properties do not recurse.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Setting")]
    public class Setting : EntityObject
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
                // Changing must be raised before the write so the tracker can still record the
                // original value; for an entity already attached as unchanged or modified, the
                // framework refuses a change to a key property at this point.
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
                // The true argument lets null through, because Name is declared nullable; with
                // false, a null would be rejected.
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
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Setting_SettingType", "SettingType")]
        public SettingType SettingType
        {
            get
            {
                // The association and role names must match the Model's FK_Setting_SettingType
                // exactly; Value is null when no SettingType is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SettingType>("Model.FK_Setting_SettingType", "SettingType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SettingType>("Model.FK_Setting_SettingType", "SettingType").Value = value;
            }
        }

        #endregion

    }
}
