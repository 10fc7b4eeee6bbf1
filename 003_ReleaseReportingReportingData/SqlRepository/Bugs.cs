/*
 * Maps the "Bugs" entity type of the "Model" namespace onto an Entity Framework EntityObject, and
 * turns off the missing-XML-comment warning for its public members. The scalar properties Id and
 * Comments send every write through ReportPropertyChanging, SetValidValue and
 * ReportPropertyChanged, so the change tracker records each edit. The navigation properties keep
 * no fields of their own. Each one reads and writes through the RelationshipManager by
 * relationship name and target role, giving a single BugStatus, a single Users and a Reports
 * collection.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Bugs")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Bugs : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Bugs object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Bugs CreateBugs(global::System.Int32 id)
        {
            // Only the key is set here: Comments stays null and no related entities are attached
            // until the caller assigns them.
            return new Bugs
            {
                Id = id
            };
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
                // The changing notice has to come before the field is assigned so the tracker can
                // capture the old value, and the changed notice follows so it can record the new
                // one.
                this.ReportPropertyChanging("Id");
                // Id is flagged as the entity key and as not nullable, so SetValidValue simply
                // passes the Int32 through.
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.ReportPropertyChanging("Comments");
                // The true argument lets the value be null, so clearing Comments stores null
                // instead of throwing.
                this._Comments = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comments");
            }
        }
        private global::System.String _Comments;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Bug_BugStatus", "BugStatus")]
        public BugStatus BugStatus
        {
            get
            {
                // Value reads only what is already in the context, and returns null when the
                // status was neither loaded nor assigned. Setting it moves this end of
                // FK_Bug_BugStatus to the given status, and setting null removes the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BugStatus>("Model.FK_Bug_BugStatus", "BugStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BugStatus>("Model.FK_Bug_BugStatus", "BugStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BugStatus> BugStatusReference
        {
            get
            {
                // The reference object gives access to Load and the related EntityKey, which the
                // plain BugStatus property does not.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BugStatus>("Model.FK_Bug_BugStatus", "BugStatus");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BugStatus>("Model.FK_Bug_BugStatus", "BugStatus", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Bug_Users", "Users")]
        public Users Users
        {
            get
            {
                // Behaves like BugStatus but over FK_Bug_Users: it returns null until the user is
                // loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Bug_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Bug_Users", "Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Bug_Users", "Users");
            }
            set
            {
                // As with BugStatusReference, a null value leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_Bug_Users", "Users", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Report_Bug", "Reports")]
        public EntityCollection<Reports> Reports
        {
            get
            {
                // Reports is the many side of FK_Report_Bug, so the collection stays empty until
                // it is loaded or reports are added to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Reports>("Model.FK_Report_Bug", "Reports");
            }
            set
            {
                // A null collection is ignored, and otherwise the given collection is attached as
                // this entity's Reports end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Reports>("Model.FK_Report_Bug", "Reports", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
