namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// There are no comments for Downloads in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Downloads")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Downloads : EntityObject
    {
        /// <summary>
        /// Create a new Downloads object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="prerequisite">Initial value of the Prerequisite property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="priority">Initial value of the Priority property.</param>
        /// <param name="isAdfileTool">Initial value of the IsAdfileTool property.</param>
        /// <param name="overrideActiveForDownload">Initial value of the OverrideActiveForDownload property.</param>
        /// <param name="isAutoSync">Initial value of the IsAutoSync property.</param>
        public static Downloads CreateDownloads(global::System.Int32 id, global::System.String name, global::System.Boolean prerequisite, global::System.Boolean enabled, global::System.Int32 priority, global::System.Boolean isAdfileTool, global::System.Boolean overrideActiveForDownload, global::System.Boolean isAutoSync)
        {
            // The object initializer runs each property setter, so a null name throws
            // ConstraintException. The nullable members (IsDeleted, dates, schedule times,
            // IsSchema) and all navigation properties start as null or empty.
            return new Downloads() { Id = id, Name = name, Prerequisite = prerequisite, Enabled = enabled, Priority = priority, IsAdfileTool = isAdfileTool, OverrideActiveForDownload = overrideActiveForDownload, IsAutoSync = isAutoSync };
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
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
                // Entity key. Once attached and not in the Added state, the tracker rejects
                // changes to it, so set it before attaching.
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Report before writing so the tracker can capture the old value; the same order
                // holds in every setter of this class.
                this.ReportPropertyChanging("Name");
                // Name is required: false makes a null value throw instead of being stored.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// There are no comments for Property Prerequisite in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Prerequisite
        {
            get
            {
                return _Prerequisite;
            }
            set
            {
                this.ReportPropertyChanging("Prerequisite");
                _Prerequisite = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Prerequisite");
            }
        }
        private global::System.Boolean _Prerequisite;
    
        /// <summary>
        /// There are no comments for Property Enabled in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                this.ReportPropertyChanging("Enabled");
                _Enabled = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Enabled");
            }
        }
        private global::System.Boolean _Enabled;
    
        /// <summary>
        /// There are no comments for Property Priority in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                // No range check happens here; any Int32, including zero or a negative number, is
                // stored as given.
                _Priority = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Priority");
            }
        }
        private global::System.Int32 _Priority;
    
        /// <summary>
        /// There are no comments for Property IsDeleted in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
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
                // Three states: null is distinct from false, so callers have to decide how to
                // treat a missing value.
                _IsDeleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private Nullable<global::System.Boolean> _IsDeleted;
    
        /// <summary>
        /// There are no comments for Property CreatedOn in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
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
                _CreatedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedOn");
            }
        }
        private Nullable<global::System.DateTime> _CreatedOn;
    
        /// <summary>
        /// There are no comments for Property ChangedOn in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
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
                _ChangedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ChangedOn");
            }
        }
        private Nullable<global::System.DateTime> _ChangedOn;
    
        /// <summary>
        /// There are no comments for Property ScheduleDateFrom in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleDateFrom
        {
            get
            {
                return _ScheduleDateFrom;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleDateFrom");
                // No check here that ScheduleDateFrom is not later than ScheduleDateTo; either may
                // be null on its own.
                _ScheduleDateFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduleDateFrom");
            }
        }
        private Nullable<global::System.DateTime> _ScheduleDateFrom;
    
        /// <summary>
        /// There are no comments for Property ScheduleDateTo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleDateTo
        {
            get
            {
                return _ScheduleDateTo;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleDateTo");
                _ScheduleDateTo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduleDateTo");
            }
        }
        private Nullable<global::System.DateTime> _ScheduleDateTo;
    
        /// <summary>
        /// There are no comments for Property ScheduleTimeFrom in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ScheduleTimeFrom
        {
            get
            {
                return _ScheduleTimeFrom;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleTimeFrom");
                // Stored as a plain string, null allowed. Nothing here parses or checks its
                // format, or compares it with ScheduleTimeTo.
                _ScheduleTimeFrom = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScheduleTimeFrom");
            }
        }
        private global::System.String _ScheduleTimeFrom;
    
        /// <summary>
        /// There are no comments for Property ScheduleTimeTo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ScheduleTimeTo
        {
            get
            {
                return _ScheduleTimeTo;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleTimeTo");
                _ScheduleTimeTo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScheduleTimeTo");
            }
        }
        private global::System.String _ScheduleTimeTo;
    
        /// <summary>
        /// There are no comments for Property IsSchema in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSchema
        {
            get
            {
                return _IsSchema;
            }
            set
            {
                this.ReportPropertyChanging("IsSchema");
                _IsSchema = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsSchema");
            }
        }
        private Nullable<global::System.Boolean> _IsSchema;
    
        /// <summary>
        /// There are no comments for Property IsAdfileTool in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsAdfileTool
        {
            get
            {
                return _IsAdfileTool;
            }
            set
            {
                this.ReportPropertyChanging("IsAdfileTool");
                // Non-nullable, so a row without a value cannot round-trip. The factory requires
                // callers to choose it.
                _IsAdfileTool = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAdfileTool");
            }
        }
        private global::System.Boolean _IsAdfileTool;
    
        /// <summary>
        /// There are no comments for Property OverrideActiveForDownload in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OverrideActiveForDownload
        {
            get
            {
                return _OverrideActiveForDownload;
            }
            set
            {
                this.ReportPropertyChanging("OverrideActiveForDownload");
                _OverrideActiveForDownload = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OverrideActiveForDownload");
            }
        }
        private global::System.Boolean _OverrideActiveForDownload;
    
        /// <summary>
        /// There are no comments for Property IsAutoSync in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsAutoSync
        {
            get
            {
                return _IsAutoSync;
            }
            set
            {
                this.ReportPropertyChanging("IsAutoSync");
                _IsAutoSync = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAutoSync");
            }
        }
        private global::System.Boolean _IsAutoSync;
    
        /// <summary>
        /// There are no comments for Category in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Category", "Category")]
        public Category Category
        {
            get
            {
                // Null when Category is neither loaded nor assigned, as well as when no category
                // exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Downloads_Category", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Downloads_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Category in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Downloads_Category", "Category");
            }
            set
            {
                // A null assignment is ignored and the existing Category link stays. Clear it
                // through Category instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Model.FK_Downloads_Category", "Category", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for ClientAutoSyncDownload in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ClientAutoSyncDownload_Downloads", "ClientAutoSyncDownload")]
        public EntityCollection<ClientAutoSyncDownload> ClientAutoSyncDownload
        {
            get
            {
                // Returns the tracked collection, never null. It holds only rows that were loaded
                // or added, so an unloaded collection reads as empty.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ClientAutoSyncDownload>("Model.FK_ClientAutoSyncDownload_Downloads", "ClientAutoSyncDownload");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ClientAutoSyncDownload>("Model.FK_ClientAutoSyncDownload_Downloads", "ClientAutoSyncDownload", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DownloadGroups_Download in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadGroups_Download_Downloads", "DownloadGroups_Download")]
        public EntityCollection<DownloadGroups_Download> DownloadGroups_Download
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadGroups_Download>("Model.FK_DownloadGroups_Download_Downloads", "DownloadGroups_Download");
            }
            set
            {
                // A null collection is ignored; existing items are not removed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadGroups_Download>("Model.FK_DownloadGroups_Download_Downloads", "DownloadGroups_Download", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DownloadRelease in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadRelease_Downloads", "DownloadRelease")]
        public EntityCollection<DownloadRelease> DownloadRelease
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Downloads", "DownloadRelease");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Downloads", "DownloadRelease", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DownloadType in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_DownloadType", "DownloadType")]
        public DownloadType DownloadType
        {
            get
            {
                // The association name FK_Downloads_DownloadType has to match the model, and its
                // other end is the DownloadType entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadType>("Model.FK_Downloads_DownloadType", "DownloadType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadType>("Model.FK_Downloads_DownloadType", "DownloadType").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for DownloadType in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DownloadType> DownloadTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadType>("Model.FK_Downloads_DownloadType", "DownloadType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DownloadType>("Model.FK_Downloads_DownloadType", "DownloadType", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Users", "Users")]
        public Users Users
        {
            get
            {
                // Uses association FK_Downloads_Users. Users1 targets the same entity type through
                // another association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_Downloads_Users", "Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Users1 in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Users1", "Users")]
        public Users Users1
        {
            get
            {
                // The role name "Users" is the same as in the Users property. Only the association
                // name "Model.FK_Downloads_Users1" keeps the two links apart, so swapping the
                // strings would cross them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users1", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users1", "Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Users1 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> Users1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Downloads_Users1", "Users");
            }
            set
            {
                // Null is ignored, so assigning null never clears the Users1 link; set Users1 to
                // null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_Downloads_Users1", "Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for QueuedDownloadRelease in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_QueuedDownloadRelease_Downloads", "QueuedDownloadRelease")]
        public EntityCollection<QueuedDownloadRelease> QueuedDownloadRelease
        {
            get
            {
                // Like the other collections, this reflects only loaded or added rows of
                // QueuedDownloadRelease for this download.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_Downloads", "QueuedDownloadRelease");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_Downloads", "QueuedDownloadRelease", value);
                }
            }
        }
    }
}
