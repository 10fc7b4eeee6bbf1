/*
 * Represents a Server entity with a required name and address, an integer Type and an IsEnableFTP
 * switch. It is related to LinkAddresses and Server_Category through collections and to one
 * ServerCategory through a reference. Server_Category and ServerCategory use different association
 * names, FK_Server_Category_Server and FK_Server_ServerCategory, so they are separate
 * relationships and changing one does not affect the other. All access to related data goes
 * through the RelationshipManager, and scalar setters notify the tracker around each store.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Server")]
    public class Server : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Server object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="address">Initial value of the Address property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="isEnableFTP">Initial value of the IsEnableFTP property.</param>
        public static Server CreateServer(global::System.Int32 id, global::System.String name, global::System.String address, global::System.Int32 type, global::System.Boolean isEnableFTP)
        {
            // Name and Address both go through non-nullable string setters, so a null for either
            // throws a ConstraintException. Name is assigned first.
            Server server = new Server();
            server.Id = id;
            server.Name = name;
            server.Address = address;
            server.Type = type;
            server.IsEnableFTP = isEnableFTP;
            return server;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// The key used by the context for identity; changing it on a tracked entity is rejected by
        /// the tracker.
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
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// SetValidValue with false rejects null but allows an empty string.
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
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// Required like Name; its format is not checked here.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Address");
            }
        }
        private global::System.String _Address;
    
        /// <summary>
        /// A plain Int32 with no validation in the setter; any integer is stored.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Type");
            }
        }
        private global::System.Int32 _Type;
    
        /// <summary>
        /// A non-nullable bool, so every server has an explicit true or false.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsEnableFTP
        {
            get
            {
                return _IsEnableFTP;
            }
            set
            {
                this.ReportPropertyChanging("IsEnableFTP");
                _IsEnableFTP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsEnableFTP");
            }
        }
        private global::System.Boolean _IsEnableFTP;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Many-side of FK_LinkAddresses_Server. The getter returns the live collection, which may
        /// be empty if it has not been loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_LinkAddresses_Server", "LinkAddresses")]
        public EntityCollection<LinkAddresses> LinkAddresses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LinkAddresses>("Model.FK_LinkAddresses_Server", "LinkAddresses");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is bound as this server's
                // end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LinkAddresses>("Model.FK_LinkAddresses_Server", "LinkAddresses", value);
                }
            }
        }
    
        /// <summary>
        /// A collection of Server_Category rows, distinct from the single ServerCategory reference
        /// below.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Server_Category_Server", "Server_Category")]
        public EntityCollection<Server_Category> Server_Category
        {
            get
            {
                // Returns the tracked collection itself, so adding or removing items changes
                // relationships in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Server_Category>("Model.FK_Server_Category_Server", "Server_Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Server_Category>("Model.FK_Server_Category_Server", "Server_Category", value);
                }
            }
        }
    
        /// <summary>
        /// The single ServerCategory for this server over FK_Server_ServerCategory. Null when unset
        /// or not loaded, and assigning null removes the link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Server_ServerCategory", "ServerCategory")]
        public ServerCategory ServerCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ServerCategory>("Model.FK_Server_ServerCategory", "ServerCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ServerCategory>("Model.FK_Server_ServerCategory", "ServerCategory").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference so callers can call Load or read EntityKey for the category.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ServerCategory> ServerCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ServerCategory>("Model.FK_Server_ServerCategory", "ServerCategory");
            }
            set
            {
                // Skips null, so a null assignment never clears the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ServerCategory>("Model.FK_Server_ServerCategory", "ServerCategory", value);
                }
            }
        }

        #endregion

    }
}
