/*
 * Maps one row of the Clients entity set in the conceptual model named "Model" onto a
 * change-tracked object for the Entity Framework ObjectContext API. Each scalar property keeps its
 * value in a private backing field. Its setter tells the change tracker about the change both
 * before and after storing the value, so a later save knows which columns to write. Each
 * relationship property reads and writes through the entity's RelationshipManager, keyed by an
 * association name and a target role that must match the model, so related objects live in the
 * relationship graph rather than in fields. CreateClients builds an instance with only the three
 * required scalars filled in.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable plus a data contract with IsReference=true lets the object graph pass through
    /// binary and data-contract serializers. IsReference makes the serializer write a shared object
    /// once and refer back to it, which keeps a cycle such as Clients to Orders and back to the
    /// same Clients from recursing without end.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Clients")]
    public class Clients : EntityObject
    {
        /// <summary>
        /// Marked as the entity key and non-nullable, so a context identifies this object by this
        /// value; two Clients objects with the same Id cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            // Scalar getters only read the backing field; reading does not touch the change
            // tracker or the database.
            get
            {
                return _Id;
            }
            set
            {
                // Must run before the field changes, because the tracker reads the current value
                // at this point to keep as the original it later compares against.
                this.ReportPropertyChanging("Id");
                // For a non-nullable value type, SetValidValue returns the value as given, so any
                // int is stored.
                _Id = StructuralObject.SetValidValue(value);
                // Runs after the store: on an attached object it marks the property as modified so
                // a save includes it, and it raises PropertyChanged for anything bound to the
                // object.
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Holds the key; it is 0 until assigned, for example by CreateClients.
        /// </summary>
        private int _Id;

        /// <summary>
        /// Required in the model, which is enforced in the setter rather than by the attribute
        /// alone.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false makes SetValidValue reject null, so assigning null throws a
                // ConstraintException and leaves the old value in the field; an empty string is
                // not null and is accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Null only on an instance whose Name has never been assigned, since the setter refuses
        /// null.
        /// </summary>
        private string _Name;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ProcessorId
        {
            get
            {
                return _ProcessorId;
            }
            set
            {
                this.ReportPropertyChanging("ProcessorId");
                // Passing true lets null through, so the column can be cleared by assigning null.
                _ProcessorId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ProcessorId");
            }
        }
        private string _ProcessorId;

        /// <summary>
        /// Optional string; the getter and setter keep the value exactly as assigned, with no
        /// transformation either way.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Secret
        {
            get
            {
                return _Secret;
            }
            set
            {
                this.ReportPropertyChanging("Secret");
                // Null is accepted here in the same way as for ProcessorId.
                _Secret = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Secret");
            }
        }
        private string _Secret;

        /// <summary>
        /// Non-nullable, so it reads false until set; it is one of the three values CreateClients
        /// requires.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsServer
        {
            get
            {
                return _IsServer;
            }
            set
            {
                this.ReportPropertyChanging("IsServer");
                _IsServer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsServer");
            }
        }
        private bool _IsServer;

        /// <summary>
        /// Nullable in the model; nothing in this class fills it in, so a new instance reads null
        /// until a caller assigns a time.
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
                // Nullable<DateTime> passes through SetValidValue unchanged, including null.
                _CreatedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedOn");
            }
        }
        private Nullable<global::System.DateTime> _CreatedOn;

        /// <summary>
        /// Optional string column; null is allowed and stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string TeamViewerId
        {
            get
            {
                return _TeamViewerId;
            }
            set
            {
                this.ReportPropertyChanging("TeamViewerId");
                _TeamViewerId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TeamViewerId");
            }
        }
        private string _TeamViewerId;

        /// <summary>
        /// Optional string column, separate from the required Name property above.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string RealName
        {
            get
            {
                return _RealName;
            }
            set
            {
                this.ReportPropertyChanging("RealName");
                // Null is accepted because the flag passed here is true.
                _RealName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RealName");
            }
        }
        private string _RealName;

        /// <summary>
        /// Three states: null is distinct from false, so a caller testing it needs
        /// GetValueOrDefault or a comparison with true rather than a plain if.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsVendorCategory
        {
            get
            {
                return _IsVendorCategory;
            }
            set
            {
                this.ReportPropertyChanging("IsVendorCategory");
                // Stores null, true or false as given.
                _IsVendorCategory = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsVendorCategory");
            }
        }
        private Nullable<global::System.Boolean> _IsVendorCategory;

        /// <summary>
        /// Optional string; it is kept and returned exactly as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string TeamViewerPassword
        {
            get
            {
                return _TeamViewerPassword;
            }
            set
            {
                this.ReportPropertyChanging("TeamViewerPassword");
                _TeamViewerPassword = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TeamViewerPassword");
            }
        }
        private string _TeamViewerPassword;

        /// <summary>
        /// Three-state flag like IsVendorCategory; null means no value was recorded, which is not
        /// the same as false.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<bool> AutoSync
        {
            get
            {
                return _AutoSync;
            }
            set
            {
                this.ReportPropertyChanging("AutoSync");
                _AutoSync = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AutoSync");
            }
        }
        private Nullable<bool> _AutoSync;

        /// <summary>
        /// Another three-state flag; CreateClients leaves it null.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<bool> Downloads
        {
            get
            {
                return _Downloads;
            }
            set
            {
                this.ReportPropertyChanging("Downloads");
                _Downloads = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Downloads");
            }
        }
        private Nullable<bool> _Downloads;

        /// <summary>
        /// Nullable flag whose property name and the string passed to the change tracker must stay
        /// identical, or change notification reports a property that does not exist.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<bool> MELRANIAUpdaterServiceInstalledonServer
        {
            get
            {
                return _MELRANIAUpdaterServiceInstalledonServer;
            }
            set
            {
                this.ReportPropertyChanging("MELRANIAUpdaterServiceInstalledonServer");
                _MELRANIAUpdaterServiceInstalledonServer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MELRANIAUpdaterServiceInstalledonServer");
            }
        }
        private Nullable<bool> _MELRANIAUpdaterServiceInstalledonServer;

        /// <summary>
        /// Role "AdFileStatistics" on association FK_AdFileStatistics_Clients. XmlIgnore and
        /// SoapIgnore keep navigation properties out of XML and SOAP serialization, while
        /// DataMember keeps them in data-contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_AdFileStatistics_Clients", "AdFileStatistics")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<AdFileStatistics> AdFileStatistics
        {
            get
            {
                // Returns the collection the RelationshipManager tracks, not a copy: adding to it
                // links the child to this client, and it holds only related rows already loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AdFileStatistics>("Model.FK_AdFileStatistics_Clients", "AdFileStatistics");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays; a non-null one
                // is handed to the RelationshipManager through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AdFileStatistics>("Model.FK_AdFileStatistics_Clients", "AdFileStatistics", value);
                }
            }
        }

        /// <summary>
        /// Single-valued end of FK_Clients_Category; the property yields the related Category
        /// object itself.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Category", "Category")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Category Category
        {
            get
            {
                // Value is null when no Category is linked or none has been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Clients_Category", "Category").Value;
            }
            // Assigning through Value relinks this client to another Category; assigning null
            // removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Clients_Category", "Category").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, which gives access to Load, IsLoaded and the related
        /// key without fetching the Category; Browsable(false) hides it from property grids and
        /// designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                // Uses the same association and role strings as Category, so both properties
                // address the same end; changing one string without the other would split them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Clients_Category", "Category");
            }
            set
            {
                // Null is ignored here as in the collection setters; a non-null reference is
                // adopted through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Model.FK_Clients_Category", "Category", value);
                }
            }
        }

        /// <summary>
        /// Many-side collection for FK_ClientAutoSyncDownload_Clients, read and written only
        /// through the RelationshipManager.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ClientAutoSyncDownload_Clients", "ClientAutoSyncDownload")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<ClientAutoSyncDownload> ClientAutoSyncDownload
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ClientAutoSyncDownload>("Model.FK_ClientAutoSyncDownload_Clients", "ClientAutoSyncDownload");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ClientAutoSyncDownload>("Model.FK_ClientAutoSyncDownload_Clients", "ClientAutoSyncDownload", value);
                }
            }
        }

        /// <summary>
        /// Single Users object linked through FK_Clients_Users; null when unlinked or not loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Users", "Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Users Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Clients_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Clients_Users", "Users").Value = value;
            }
        }

        /// <summary>
        /// Raw reference for the Users end, for loading or reading the key without the object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Clients_Users", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_Clients_Users", "Users", value);
                }
            }
        }

        /// <summary>
        /// Single Vendors object linked through FK_Clients_Vendors; setting null removes the link.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Vendors", "Vendors")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Vendors Vendors
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_Clients_Vendors", "Vendors").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_Clients_Vendors", "Vendors").Value = value;
            }
        }

        /// <summary>
        /// Raw reference for the Vendors end, sharing its association and role strings with the
        /// Vendors property.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Vendors> VendorsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_Clients_Vendors", "Vendors");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vendors>("Model.FK_Clients_Vendors", "Vendors", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_DownloadRelease_Clients; contents reflect only what the context has
        /// loaded or attached.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadRelease_Clients", "DownloadRelease")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<DownloadRelease> DownloadRelease
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Clients", "DownloadRelease");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Clients", "DownloadRelease", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_DownloadSettingDetails_Clients, handled the same way as the other
        /// collections.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadSettingDetails_Clients", "DownloadSettingDetails")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<DownloadSettingDetails> DownloadSettingDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadSettingDetails>("Model.FK_DownloadSettingDetails_Clients", "DownloadSettingDetails");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadSettingDetails>("Model.FK_DownloadSettingDetails_Clients", "DownloadSettingDetails", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_Orders_Clients; an Orders object pointing back to this client
        /// shares it, which is why IsReference is set on the contract.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Orders_Clients", "Orders")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Orders> Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Orders>("Model.FK_Orders_Clients", "Orders");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Orders>("Model.FK_Orders_Clients", "Orders", value);
                }
            }
        }

        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_QueuedDownloadRelease_Clients", "QueuedDownloadRelease")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<QueuedDownloadRelease> QueuedDownloadRelease
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_Clients", "QueuedDownloadRelease");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QueuedDownloadRelease>("Model.FK_QueuedDownloadRelease_Clients", "QueuedDownloadRelease", value);
                }
            }
        }

        /// <summary>
        /// The association is named FK_Report_Clients while the role is Reports; these strings must
        /// match the model, not the property name.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Report_Clients", "Reports")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Reports> Reports
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Reports>("Model.FK_Report_Clients", "Reports");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Reports>("Model.FK_Report_Clients", "Reports", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_ReportsLive_Clients, separate from the Reports association.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ReportsLive_Clients", "ReportsLive")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<ReportsLive> ReportsLive
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportsLive>("Model.FK_ReportsLive_Clients", "ReportsLive");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportsLive>("Model.FK_ReportsLive_Clients", "ReportsLive", value);
                }
            }
        }

        /// <summary>
        /// Association FK_UpdateRelease_Clients uses the singular form, while the role
        /// UpdateReleases is plural; both come from the model.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateRelease_Clients", "UpdateReleases")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<UpdateReleases> UpdateReleases
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UpdateReleases>("Model.FK_UpdateRelease_Clients", "UpdateReleases");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UpdateReleases>("Model.FK_UpdateRelease_Clients", "UpdateReleases", value);
                }
            }
        }

        /// <summary>
        /// Association FK_Version_Clients with role Versions; as with Reports, the association name
        /// and property name differ.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Version_Clients", "Versions")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Versions> Versions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Versions>("Model.FK_Version_Clients", "Versions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Versions>("Model.FK_Version_Clients", "Versions", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_Statistics_Clients, distinct from the AdFileStatistics association.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Statistics_Clients", "Statistics")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Statistics> Statistics
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Statistics>("Model.FK_Statistics_Clients", "Statistics");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Statistics>("Model.FK_Statistics_Clients", "Statistics", value);
                }
            }
        }

        /// <summary>
        /// The association is FK_Clients_Store while the role and property are Stores; this is a
        /// single related object, not a collection.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Store", "Stores")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Stores Stores
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Clients_Store", "Stores").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Clients_Store", "Stores").Value = value;
            }
        }

        /// <summary>
        /// Raw reference for the Stores end, using the same two strings as the Stores property.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Stores> StoresReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Clients_Store", "Stores");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Stores>("Model.FK_Clients_Store", "Stores", value);
                }
            }
        }

        /// <summary>
        /// Takes exactly the three members declared non-nullable, so a caller cannot forget one.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static Clients CreateClients(int id, string name, bool isServer)
        {
            // The object initializer runs each setter, so Name still goes through the null check:
            // CreateClients(7, null, false) throws a ConstraintException, while CreateClients(7,
            // "Depot", true) returns a detached client with Id 7, Name "Depot", IsServer true,
            // every optional scalar null and every relationship empty.
            return new Clients
            {
                Id = id,
                Name = name,
                IsServer = isServer
            };
        }
    }
}
