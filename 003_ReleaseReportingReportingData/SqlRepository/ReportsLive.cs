/*
 * Maps one row of the Entity Framework "Model" entity ReportsLive into a change-tracked object
 * with a key, a Solved flag, two timestamps and an optional error message. Every scalar setter
 * reports the change to the base EntityObject before and after it stores the value, so an attached
 * context can record the edit. The ZipFile and Clients navigation properties hold no fields of
 * their own. They read and write through the entity's RelationshipManager, using the association
 * names given in their attributes.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes data contract serialization keep object identity, so an entity
    /// reachable along two relationship paths is written once rather than duplicated or looped.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="ReportsLive")]
    public class ReportsLive : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportsLive object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="solved">Initial value of the Solved property.</param>
        /// <param name="dateStamp">Initial value of the DateStamp property.</param>
        /// <param name="firstError">Initial value of the FirstError property.</param>
        public static ReportsLive CreateReportsLive(global::System.Int32 id, global::System.Boolean solved, global::System.DateTime dateStamp, global::System.DateTime firstError)
        {
            // Each value goes through its property setter, so change notifications fire even here.
            // ErrorMSG is left null because it is the only nullable scalar.
            ReportsLive reportsLive = new ReportsLive();
            reportsLive.Id = id;
            reportsLive.Solved = solved;
            reportsLive.DateStamp = dateStamp;
            reportsLive.FirstError = firstError;
            return reportsLive;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty marks Id as the identity the context uses to track and look up this
        /// entity.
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
                // Changing must be reported before the field changes and Changed after it, because
                // the change tracker reads the old value between the two calls. Once a context
                // tracks the entity, it rejects a change to the key.
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// A non-nullable bool, so a row always has a definite solved or unsolved state.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Solved
        {
            get
            {
                return _Solved;
            }
            set
            {
                this.ReportPropertyChanging("Solved");
                _Solved = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Solved");
            }
        }
        private global::System.Boolean _Solved;
    
        /// <summary>
        /// Non-nullable; an instance built with new rather than the factory keeps default(DateTime)
        /// until a value is assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime DateStamp
        {
            get
            {
                return _DateStamp;
            }
            set
            {
                this.ReportPropertyChanging("DateStamp");
                _DateStamp = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateStamp");
            }
        }
        private global::System.DateTime _DateStamp;
    
        /// <summary>
        /// Stored independently of DateStamp; nothing here checks how the two dates relate.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime FirstError
        {
            get
            {
                return _FirstError;
            }
            set
            {
                this.ReportPropertyChanging("FirstError");
                _FirstError = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FirstError");
            }
        }
        private global::System.DateTime _FirstError;
    
        /// <summary>
        /// No IsNullable=false here, so the column may hold null.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public global::System.String ErrorMSG
        {
            get
            {
                return _ErrorMSG;
            }
            set
            {
                this.ReportPropertyChanging("ErrorMSG");
                // The true argument lets SetValidValue accept null. Passing false would make a
                // null assignment throw.
                _ErrorMSG = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ErrorMSG");
            }
        }
        private global::System.String _ErrorMSG;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related object out of XML and SOAP output, while
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ReportsLive_ZipFile", "ZipFile")]
        public ZipFile ZipFile
        {
            get
            {
                // Returns the reference's Value, which is null when no ZipFile is related or the
                // related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_ReportsLive_ZipFile", "ZipFile").Value;
            }
            // Setting null removes the relationship; setting an entity replaces any previous one
            // through the same EntityReference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_ReportsLive_ZipFile", "ZipFile").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference so callers can use Load, IsLoaded or EntityKey.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ZipFile> ZipFileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_ReportsLive_ZipFile", "ZipFile");
            }
            set
            {
                // A null assignment is ignored, so this setter can never clear the reference.
                // InitializeRelatedReference binds a reference object, such as one rebuilt by
                // deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZipFile>("Model.FK_ReportsLive_ZipFile", "ZipFile", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same pattern as ZipFile over the FK_ReportsLive_Clients association: a
        /// single related Clients entity, or null when none is set or loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ReportsLive_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ReportsLive_Clients", "Clients").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ReportsLive_Clients", "Clients").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the Clients end, used to load it explicitly or to read its key without
        /// loading.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Clients> ClientsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_ReportsLive_Clients", "Clients");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Clients>("Model.FK_ReportsLive_Clients", "Clients", value);
                }
            }
        }

        #endregion

    }
}
