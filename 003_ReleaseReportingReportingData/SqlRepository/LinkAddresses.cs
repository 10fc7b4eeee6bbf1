/*
 * Entity Framework entity for one link-address row: an Id key, the IsPrimary and Priority flags,
 * an optional Enable flag and Path, and links to one Server and one ZipFile. Each scalar setter
 * reports the change to the entity's change tracker before and after storing the value, so a
 * context holding the object can detect edits and persist them. The Server and ZipFile properties
 * hold no fields of their own. They read and write through the relationship manager under the
 * association names "Model.FK_LinkAddresses_Server" and "Model.FK_LinkAddresses_ZipFile".
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so a Server or
    /// ZipFile shared by several links is written once and cycles do not recurse endlessly.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="LinkAddresses")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LinkAddresses : EntityObject
    {
        /// <summary>
        /// Sets only the three non-nullable columns, going through the property setters. Enable and
        /// Path stay null, and no Server or ZipFile is attached, so callers must set those
        /// separately.
        /// </summary>
        public static LinkAddresses CreateLinkAddresses(int id, bool isPrimary, int priority)
        {
            LinkAddresses linkAddresses = new LinkAddresses();
            linkAddresses.Id = id;
            linkAddresses.IsPrimary = isPrimary;
            linkAddresses.Priority = priority;
            return linkAddresses;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The changing and changed calls must bracket the assignment; without them the
                // change tracker would not see the new value, and a save would skip this column.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsPrimary
        {
            get
            {
                return _IsPrimary;
            }
            set
            {
                this.ReportPropertyChanging("IsPrimary");
                this._IsPrimary = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsPrimary");
            }
        }
        private bool _IsPrimary;
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                this._Priority = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Priority");
            }
        }
        private int _Priority;
        /// <summary>
        /// Without IsNullable=false this column may hold null, so null means "not set" rather than
        /// false.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<bool> Enable
        {
            get
            {
                return _Enable;
            }
            set
            {
                this.ReportPropertyChanging("Enable");
                this._Enable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Enable");
            }
        }
        private Nullable<bool> _Enable;
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                this.ReportPropertyChanging("Path");
                // The second argument allows null, matching the nullable Path column; passing
                // false would reject null here.
                this._Path = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Path");
            }
        }
        private string _Path;
        /// <summary>
        /// Ignored by XML and SOAP serialization so the related object graph is not written that
        /// way, though data contract serialization still includes it.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LinkAddresses_Server", "Server")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Server Server
        {
            get
            {
                // Returns null when no Server is related or the reference has not been loaded into
                // this object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Server>("Model.FK_LinkAddresses_Server", "Server").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Server>("Model.FK_LinkAddresses_Server", "Server").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, which callers use to load the related Server or
        /// inspect its key without reading the entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Server> ServerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Server>("Model.FK_LinkAddresses_Server", "Server");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; to
                // unlink the Server, set the Server property to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Server>("Model.FK_LinkAddresses_Server", "Server", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LinkAddresses_ZipFile", "ZipFile")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ZipFile ZipFile
        {
            get
            {
                // Like Server, this returns null if the ZipFile is not related or not yet loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_LinkAddresses_ZipFile", "ZipFile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_LinkAddresses_ZipFile", "ZipFile").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ZipFile> ZipFileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_LinkAddresses_ZipFile", "ZipFile");
            }
            set
            {
                // As with ServerReference, null is ignored, and a non-null reference is attached
                // to this entity's relationship manager under the ZipFile association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZipFile>("Model.FK_LinkAddresses_ZipFile", "ZipFile", value);
                }
            }
        }
    }
}
