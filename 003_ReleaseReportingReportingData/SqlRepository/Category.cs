/*
 * Maps one row of the Model.Category entity set onto an Entity Framework EntityObject, so that an
 * ObjectContext can track, load and save it. Each scalar setter passes its value through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, which
 * lets the change tracker record the old value before the field is overwritten. Navigation
 * properties keep no fields of their own. Each one asks the RelationshipManager for the collection
 * or reference named by a relationship and a role, so related objects follow the context's view of
 * the foreign keys. The FK_Category_Category relationship links categories to each other, with
 * Category1 as its many end and Category2 as its single end.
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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Category")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Category : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Category object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Category CreateCategory(global::System.Int32 id, global::System.String name)
        {
            // Values are assigned through the properties rather than the fields, so change
            // reporting runs here too.
            Category category = new Category();
            category.Id = id;
            // Name rejects null in its setter, so calling the factory with a null name throws
            // instead of returning a category.
            category.Name = name;
            return category;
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
                // This is reported before the write so the state manager can capture the original
                // key. On an entity a context already tracks, changing a key property this way is
                // refused with an exception.
                this.ReportPropertyChanging("Id");
                // For an Int32, SetValidValue returns the value unchanged, so any int is stored,
                // including zero and negative numbers.
                this._Id = StructuralObject.SetValidValue(value);
                // This is raised after the field is written, so the tracker can mark the entry
                // Modified and any listeners see the new value.
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// The getter reads this backing field directly. Writing to the field itself skips change
        /// reporting.
        /// </summary>
        private global::System.Int32 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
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
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as not nullable: a null value throws a
                // ConstraintException and nothing is stored, while an empty string is accepted.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// This stays null until the setter or the factory assigns it.
        /// </summary>
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FtpUser
        {
            get
            {
                return _FtpUser;
            }
            set
            {
                this.ReportPropertyChanging("FtpUser");
                // The true argument allows null, so FtpUser can be cleared. No length or format
                // check is made here.
                this._FtpUser = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FtpUser");
            }
        }
        private global::System.String _FtpUser;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String FtpPassword
        {
            get
            {
                return _FtpPassword;
            }
            set
            {
                this.ReportPropertyChanging("FtpPassword");
                // Follows the same rule as FtpUser: null is allowed and is stored as given.
                this._FtpPassword = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FtpPassword");
            }
        }
        private global::System.String _FtpPassword;
    
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Category_Category", "Category1")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Category> Category1
        {
            get
            {
                // Returns the live collection of categories on the Category1 role of
                // FK_Category_Category. Adding or removing items in it changes the relationship
                // itself, not a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Category>("Model.FK_Category_Category", "Category1");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. A
                // non-null collection is only accepted by InitializeRelatedCollection when it is
                // not yet tied to another owner; otherwise it throws.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Category>("Model.FK_Category_Category", "Category1", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Category_Category", "Category")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Category Category2
        {
            get
            {
                // Reads the single related category through the Category role. Value is null when
                // no category is set or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Category_Category", "Category").Value;
            }
            // Assigning Value updates the relationship, and assigning null removes it. This
            // differs from the collection setters, which ignore null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Category_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> Category2Reference
        {
            get
            {
                // Exposes the EntityReference itself, which the Category2 property hides, for uses
                // such as Load or reading its EntityKey. Browsable(false) keeps it out of property
                // grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Model.FK_Category_Category", "Category");
            }
            set
            {
                // Null is ignored here as well. A non-null reference replaces the one held by the
                // relationship manager only when InitializeRelatedReference accepts it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Model.FK_Category_Category", "Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Category", "Downloads")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Downloads> Downloads
        {
            get
            {
                // Returns the Downloads rows tied to this category through FK_Downloads_Category,
                // using the same live-collection pattern as Category1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Downloads>("Model.FK_Downloads_Category", "Downloads");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Downloads>("Model.FK_Downloads_Category", "Downloads", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Server_Category_Category", "Server_Category")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Server_Category> Server_Category
        {
            get
            {
                // Returns the Server_Category rows tied to this category through
                // FK_Server_Category_Category.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Server_Category>("Model.FK_Server_Category_Category", "Server_Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Server_Category>("Model.FK_Server_Category_Category", "Server_Category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Category", "ZipFile")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<ZipFile> ZipFile
        {
            get
            {
                // Returns the ZipFile rows linked through FK_ZipFile_Category. Items that have not
                // been loaded are not in the collection yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZipFile>("Model.FK_ZipFile_Category", "ZipFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZipFile>("Model.FK_ZipFile_Category", "ZipFile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Category", "Clients")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Clients> Clients
        {
            get
            {
                // Returns the Clients rows linked through FK_Clients_Category. As with the other
                // collections, a null assignment leaves it untouched.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Clients>("Model.FK_Clients_Category", "Clients");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Clients>("Model.FK_Clients_Category", "Clients", value);
                }
            }
        }

        #endregion
    }
}
