/*
 * Holds one row of the DownloadSettingDetails entity in an Entity Framework ObjectContext model:
 * an integer key, a required update flag, an optional timestamp and references to one
 * DownloadSetting and one Clients entity. Each scalar setter calls ReportPropertyChanging, then
 * SetValidValue, then ReportPropertyChanged, so the owning context's change tracker sees the old
 * and new values in that order. The navigation properties store nothing in the object. They read
 * and write through the RelationshipManager by association and role name, so those strings must
 * match the model metadata exactly.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DownloadSettingDetails")]
    public class DownloadSettingDetails : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DownloadSettingDetails object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="isUpdated">Initial value of the IsUpdated property.</param>
        public static DownloadSettingDetails CreateDownloadSettingDetails(global::System.Int32 id, global::System.Boolean isUpdated)
        {
            // Only the two non-nullable scalars are set, so LastUpdated stays null and both
            // references stay empty until assigned or loaded; for example
            // CreateDownloadSettingDetails(5, false) gives Id 5, IsUpdated false and LastUpdated
            // null.
            DownloadSettingDetails downloadSettingDetails = new DownloadSettingDetails();
            downloadSettingDetails.Id = id;
            downloadSettingDetails.IsUpdated = isUpdated;
            return downloadSettingDetails;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key the context uses to identify this object.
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
                // The change has to be reported before the field is written so the tracker can
                // capture the original value; the Changed call afterwards marks the property as
                // modified.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsUpdated
        {
            get
            {
                return _IsUpdated;
            }
            set
            {
                this.ReportPropertyChanging("IsUpdated");
                this._IsUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsUpdated");
            }
        }
        private global::System.Boolean _IsUpdated;
    
        /// <summary>
        /// This is the only scalar here that accepts null, and a null value is stored as a database
        /// null.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.DateTime> LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdated");
                this._LastUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdated");
            }
        }
        private Nullable<global::System.DateTime> _LastUpdated;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP serialization from following this
        /// reference, while DataMember still includes it in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting")]
        public DownloadSetting DownloadSetting
        {
            get
            {
                // This getter never loads anything, so Value is null when the related
                // DownloadSetting has not been loaded or no relationship exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadSetting>("Model.FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadSetting>("Model.FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference itself so callers can load it or read its key;
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<DownloadSetting> DownloadSettingReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadSetting>("Model.FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place, while a
                // non-null one is adopted through InitializeRelatedReference, the route a
                // deserializer takes to restore it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DownloadSetting>("Model.FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting", value);
                }
            }
        }
        /// <summary>
        /// This follows the same pattern as DownloadSetting, but for the Clients association, and
        /// its association and role strings must match that end of the model.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DownloadSettingDetails_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_DownloadSettingDetails_Clients", "Clients").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_DownloadSettingDetails_Clients", "Clients").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Clients> ClientsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_DownloadSettingDetails_Clients", "Clients");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Clients>("Model.FK_DownloadSettingDetails_Clients", "Clients", value);
                }
            }
        }

        #endregion
    }
}
