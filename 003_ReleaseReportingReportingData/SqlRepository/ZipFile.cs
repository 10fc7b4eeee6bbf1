/*
 * Maps one row of the ZipFile table in the "Model" conceptual model onto an object that an Entity
 * Framework ObjectContext can track, serialize and relate to other entities. Each scalar setter
 * wraps the store in ReportPropertyChanging and ReportPropertyChanged calls, so the context's
 * state manager records the old and new value and can mark the property modified before
 * SaveChanges. Each navigation property holds no field of its own. It asks the RelationshipManager
 * for the reference or collection with the named relationship and target role, so the context owns
 * all links to Category, Users, DownloadRelease, LinkAddresses, QueuedDownloadRelease, ReportsLive
 * and ZipFileContents.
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
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="ZipFile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ZipFile : EntityObject
    {
        #region Factory Methods
    
        /// <summary>
        /// Create a new ZipFile object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="zip">Initial value of the Zip property.</param>
        /// <param name="path">Initial value of the Path property.</param>
        /// <param name="isCheck">Initial value of the IsCheck property.</param>
        /// <param name="serverId">Initial value of the ServerId property.</param>
        public static ZipFile CreateZipFile(global::System.Int32 id, global::System.String zip, global::System.String path, global::System.Boolean isCheck, global::System.Int32 serverId)
        {
            // Assigns through the public setters, so each required value passes SetValidValue and
            // raises change notifications. A null zip or path is rejected there, because both
            // setters pass false for nullability. For example, CreateZipFile(5, "a.zip", "/x",
            // false, 2) gives Id 5 and ServerId 2, while Description, HashCode, IsDeleted,
            // ChangedOn and CreatedOn stay null until set.
            return new ZipFile() { Id = id, Zip = zip, Path = path, IsCheck = isCheck, ServerId = serverId };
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
                // Must run before the field changes, so the state manager can capture the original
                // value of the key.
                this.ReportPropertyChanging("Id");
                // For a value type SetValidValue returns the value unchanged; the call keeps every
                // setter in the same validate-then-store shape.
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Backing field for the entity key, marked EntityKeyProperty; it identifies this object to
        /// the context and to the foreign keys of related entities.
        /// </summary>
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                // The changing/changed pair brackets the assignment; leaving either out would stop
                // the context from seeing this edit as a modification.
                this.ReportPropertyChanging("Zip");
                // Passing false makes SetValidValue reject null, matching IsNullable=false on the
                // mapping, so Zip can never be stored as null.
                _Zip = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Zip");
            }
        }
        private global::System.String _Zip;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Passing true lets SetValidValue accept null, since Description is nullable in
                // the model.
                _Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Path
        {
            get
            {
                return _Path;
            }
            set
            {
                this.ReportPropertyChanging("Path");
                // Path is non-nullable like Zip: a null assignment fails here before the field or
                // the change notification is updated.
                _Path = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Path");
            }
        }
        private global::System.String _Path;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsCheck
        {
            get
            {
                return _IsCheck;
            }
            set
            {
                this.ReportPropertyChanging("IsCheck");
                // A bool cannot be null, so this only stores the value; false is a valid value and
                // is not treated as unset.
                _IsCheck = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsCheck");
            }
        }
        private global::System.Boolean _IsCheck;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ServerId
        {
            get
            {
                return _ServerId;
            }
            set
            {
                this.ReportPropertyChanging("ServerId");
                // Holds the foreign key value as a plain int; no relationship object is consulted
                // when it changes.
                _ServerId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ServerId");
            }
        }
        private global::System.Int32 _ServerId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HashCode
        {
            get
            {
                return _HashCode;
            }
            set
            {
                this.ReportPropertyChanging("HashCode");
                // HashCode accepts null, so a file without a hash can be saved; the string is
                // stored as given, with no check of length or format.
                _HashCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HashCode");
            }
        }
        private global::System.String _HashCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this.ReportPropertyChanging("IsDeleted");
                // Three states are possible here: true, false and null. Code that filters deleted
                // rows must decide how null is treated, since it is neither.
                _IsDeleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private Nullable<global::System.Boolean> _IsDeleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ChangedOn
        {
            get
            {
                return _ChangedOn;
            }
            set
            {
                this.ReportPropertyChanging("ChangedOn");
                // Stored exactly as assigned; nothing in this class fills ChangedOn automatically
                // when other properties change.
                _ChangedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ChangedOn");
            }
        }
        private Nullable<global::System.DateTime> _ChangedOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                this.ReportPropertyChanging("CreatedOn");
                // Like ChangedOn, CreatedOn stays null unless a caller sets it; the factory method
                // does not set it.
                _CreatedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedOn");
            }
        }
        private Nullable<global::System.DateTime> _CreatedOn;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Category", "Category")]
        public Category Category
        {
            get
            {
                // Reads the related Category through the FK_ZipFile_Category reference; Value is
                // null when no Category is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_ZipFile_Category", "Category").Value;
            }
            // Assigning null to Value removes the link to the Category, and assigning an entity
            // replaces it, through the same reference object the getter reads.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_ZipFile_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, so callers can call
                // Load or check IsLoaded before reading Category.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_ZipFile_Category", "Category");
            }
            set
            {
                // A null value is ignored, so a serializer that writes no reference leaves the
                // existing link as it is instead of clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Model.FK_ZipFile_Category", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadRelease_ZipFile", "DownloadRelease")]
        public EntityCollection<DownloadRelease> DownloadRelease
        {
            get
            {
                // The collection is taken from the RelationshipManager on every read, so repeated
                // reads see the same tracked set of DownloadRelease rows for this file.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_ZipFile", "DownloadRelease");
            }
            set
            {
                // Skipping null keeps the collection the relationship manager already holds;
                // InitializeRelatedCollection only runs when a real collection is supplied.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_ZipFile", "DownloadRelease", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LinkAddresses_ZipFile", "LinkAddresses")]
        public EntityCollection<LinkAddresses> LinkAddresses
        {
            get
            {
                // Same lookup pattern as DownloadRelease, keyed by FK_LinkAddresses_ZipFile;
                // adding to or removing from the returned collection changes which LinkAddresses
                // point at this file.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LinkAddresses>("Model.FK_LinkAddresses_ZipFile", "LinkAddresses");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LinkAddresses>("Model.FK_LinkAddresses_ZipFile", "LinkAddresses", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_QueuedDownloadRelease_ZipFile", "QueuedDownloadRelease")]
        public EntityCollection<QueuedDownloadRelease> QueuedDownloadRelease
        {
            get
            {
                // Uses the FK_QueuedDownloadRelease_ZipFile relationship, separate from
                // DownloadRelease, so queued and completed downloads are held in two different
                // collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_ZipFile", "QueuedDownloadRelease");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_ZipFile", "QueuedDownloadRelease", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ReportsLive_ZipFile", "ReportsLive")]
        public EntityCollection<ReportsLive> ReportsLive
        {
            get
            {
                // Lists ReportsLive rows linked through FK_ReportsLive_ZipFile; the collection is
                // empty, not null, when none are attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportsLive>("Model.FK_ReportsLive_ZipFile", "ReportsLive");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportsLive>("Model.FK_ReportsLive_ZipFile", "ReportsLive", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Users", "Users")]
        public Users Users
        {
            get
            {
                // The first of two links to Users. It goes through FK_ZipFile_Users, so it names a
                // different user than Users1 even though both use the role name "Users".
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                // Exposes the reference object for the Users link, so callers can load or inspect
                // it without touching Users1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users", "Users");
            }
            set
            {
                // As with CategoryReference, a null assignment leaves the Users link untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_ZipFile_Users", "Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Users1", "Users")]
        public Users Users1
        {
            get
            {
                // The relationship name FK_ZipFile_Users1 is the only thing that separates this
                // link from Users. Swapping the two strings would swap which user each property
                // returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users1", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users1", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> Users1Reference
        {
            get
            {
                // Reference object for the FK_ZipFile_Users1 link; it must use the same
                // relationship and role strings as Users1 so that both views stay in step.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_ZipFile_Users1", "Users");
            }
            set
            {
                // A null value is skipped here too, so only a non-null reference is put in place
                // for the Users1 link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_ZipFile_Users1", "Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFileContents_ZipFile", "ZipFileContents")]
        public EntityCollection<ZipFileContents> ZipFileContents
        {
            get
            {
                // Returns the ZipFileContents rows linked through FK_ZipFileContents_ZipFile; like
                // the other collections, it is owned by the relationship manager and not stored in
                // a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZipFileContents>("Model.FK_ZipFileContents_ZipFile", "ZipFileContents");
            }
            set
            {
                // Only a non-null collection is put in place, so deserializing without contents
                // leaves the current ZipFileContents collection in use.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZipFileContents>("Model.FK_ZipFileContents_ZipFile", "ZipFileContents", value);
                }
            }
        }

        #endregion
    }
}
