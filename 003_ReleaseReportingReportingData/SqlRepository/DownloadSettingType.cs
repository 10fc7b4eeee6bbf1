/*
 * Models a named download setting type in the Entity Framework model, keyed by Id and carrying a
 * required Name and a SettingId integer. It is the one side of two associations and exposes
 * collections of DownloadSetting and EasyDisplaySetting entities that the RelationshipManager
 * owns. Scalar setters report the change before and after writing the field, which keeps the
 * owning context's change tracking consistent. Collection setters only adopt a non-null
 * collection.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DownloadSettingType")]
    public class DownloadSettingType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DownloadSettingType object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="settingId">Initial value of the SettingId property.</param>
        public static DownloadSettingType CreateDownloadSettingType(global::System.Int32 id, global::System.String name, global::System.Int32 settingId)
        {
            // All three non-nullable scalars are required here, and a null name makes the Name
            // setter throw before the object is returned.
            DownloadSettingType downloadSettingType = new DownloadSettingType();
            downloadSettingType.Id = id;
            downloadSettingType.Name = name;
            downloadSettingType.SettingId = settingId;
            return downloadSettingType;
        }

        #endregion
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
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// Name is required both in the model and in the setter below.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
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
                // The false argument tells SetValidValue that null is not allowed, so assigning
                // null raises an exception instead of storing it; an empty string is still
                // accepted.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// SettingId is stored as a plain integer, and no navigation property in this class
        /// resolves it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SettingId
        {
            get
            {
                return _SettingId;
            }
            set
            {
                this.ReportPropertyChanging("SettingId");
                this._SettingId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SettingId");
            }
        }
        private global::System.Int32 _SettingId;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// The RelationshipManager creates and owns this collection, so every get returns the same
        /// live EntityCollection, which holds items only after they are loaded or added.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DownloadSetting_DownloadSettingType", "DownloadSetting")]
        public EntityCollection<DownloadSetting> DownloadSetting
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadSetting>("Model.FK_DownloadSetting_DownloadSettingType", "DownloadSetting");
            }
            set
            {
                // Null is ignored so the managed collection is never cleared this way; a non-null
                // collection is adopted through InitializeRelatedCollection, the route used when
                // deserializing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadSetting>("Model.FK_DownloadSetting_DownloadSettingType", "DownloadSetting", value);
                }
            }
        }
        /// <summary>
        /// This is the second one-to-many side, for EasyDisplaySetting, and its association and
        /// role strings must match the model exactly, as with DownloadSetting.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_EasyDisplaySetting_DownloadSettingType", "EasyDisplaySetting")]
        public EntityCollection<EasyDisplaySetting> EasyDisplaySetting
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EasyDisplaySetting>("Model.FK_EasyDisplaySetting_DownloadSettingType", "EasyDisplaySetting");
            }
            set
            {
                // As above, a null assignment leaves the existing collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EasyDisplaySetting>("Model.FK_EasyDisplaySetting_DownloadSettingType", "EasyDisplaySetting", value);
                }
            }
        }

        #endregion
    }
}
