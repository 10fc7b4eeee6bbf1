/*
 * Represents one Model.ClientAutoSyncDownload entity, which ties a Clients entity to a Downloads
 * entity and stores an integer DownloadType on that link. Its two scalars use the same
 * change-reporting pattern as the other entities in this namespace. Each of its two single-valued
 * links appears twice: once as the related object and once as the EntityReference that holds the
 * key and the loading state. The RelationshipManager resolves both forms by relationship and role
 * name, so the strings used in each pair must match exactly.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="ClientAutoSyncDownload")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ClientAutoSyncDownload : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ClientAutoSyncDownload object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="downloadType">Initial value of the DownloadType property.</param>
        public static ClientAutoSyncDownload CreateClientAutoSyncDownload(global::System.Int32 id, global::System.Int32 downloadType)
        {
            // The factory sets only the two non-nullable scalars. Both relationships are left
            // unset, and can be filled later through Downloads and Clients or their references.
            ClientAutoSyncDownload clientAutoSyncDownload = new ClientAutoSyncDownload();
            clientAutoSyncDownload.Id = id;
            clientAutoSyncDownload.DownloadType = downloadType;
            return clientAutoSyncDownload;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The change is reported before the key is written. Once a context tracks the
                // entity, an attempt to change Id this way throws instead of updating the key.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DownloadType
        {
            get
            {
                return _DownloadType;
            }
            set
            {
                this.ReportPropertyChanging("DownloadType");
                // Any Int32 is accepted here because no range is checked. The meaning of each
                // number is not defined in this class.
                this._DownloadType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DownloadType");
            }
        }
        private global::System.Int32 _DownloadType;
    
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ClientAutoSyncDownload_Downloads", "Downloads")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Downloads Downloads
        {
            get
            {
                // Value is null when no Downloads entity is attached or the reference has not been
                // loaded yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_ClientAutoSyncDownload_Downloads", "Downloads").Value;
            }
            // Assigning through Value changes the FK_ClientAutoSyncDownload_Downloads
            // relationship, and assigning null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_ClientAutoSyncDownload_Downloads", "Downloads").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Downloads> DownloadsReference
        {
            get
            {
                // Returns the same reference object that the Downloads property reads from.
                // Callers use it to load the related entity or to read its key without loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_ClientAutoSyncDownload_Downloads", "Downloads");
            }
            set
            {
                // A null value is ignored, so the current reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Downloads>("Model.FK_ClientAutoSyncDownload_Downloads", "Downloads", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ClientAutoSyncDownload_Clients", "Clients")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Clients Clients
        {
            get
            {
                // Reads the related Clients entity through the Clients role. The result is null
                // when no entity is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ClientAutoSyncDownload_Clients", "Clients").Value;
            }
            // Setting null removes the link to the client. Setting an entity replaces the previous
            // one, because this end holds a single value.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ClientAutoSyncDownload_Clients", "Clients").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Clients> ClientsReference
        {
            get
            {
                // Gives access to the reference for FK_ClientAutoSyncDownload_Clients, including
                // its EntityKey and its Load method.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ClientAutoSyncDownload_Clients", "Clients");
            }
            set
            {
                // Only a non-null reference is passed on, and InitializeRelatedReference throws if
                // the reference is already tied to another owner.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Clients>("Model.FK_ClientAutoSyncDownload_Clients", "Clients", value);
                }
            }
        }

        #endregion
    }
}
