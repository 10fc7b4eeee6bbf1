/*
 * Tracks one Model.Address entity: an Id key, a set of optional text fields for contact and postal
 * details, and three single-valued links to AddressType, Stores and Orders. Each scalar setter
 * reports the change to the Entity Framework tracker before and after it writes its backing field;
 * this is how SaveChanges learns which columns to update. The links hold no fields of their own
 * and read and write the related entity through the relationship manager, so what they return
 * depends on what the context has loaded.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Because of the three navigation links, the same object can appear more than once in a
    /// serialized graph; IsReference=true writes it once and refers back to it after that.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Address")]
    public class Address : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the key the object context uses to identify this address; for an entity tracked as
        /// unchanged or modified, the tracker rejects a new value when ReportPropertyChanging runs.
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
        /// Address1, like every string property in this class, is declared IsNullable=true, so null
        /// is a valid stored value and readers must handle it.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                this.ReportPropertyChanging("Address1");
                // Passing true to SetValidValue is what allows null here; passing false would make
                // a null assignment throw ConstraintException before the field changes.
                _Address1 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address1");
            }
        }
        private global::System.String _Address1;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                this.ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address2");
            }
        }
        private global::System.String _Address2;
    
        /// <summary>
        /// OrderedBy is free text with no relationship behind it, unlike the Orders link further
        /// down.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String OrderedBy
        {
            get
            {
                return _OrderedBy;
            }
            set
            {
                this.ReportPropertyChanging("OrderedBy");
                _OrderedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OrderedBy");
            }
        }
        private global::System.String _OrderedBy;
    
        /// <summary>
        /// Email is stored exactly as assigned; nothing here checks its format.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String PostCity
        {
            get
            {
                return _PostCity;
            }
            set
            {
                this.ReportPropertyChanging("PostCity");
                _PostCity = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostCity");
            }
        }
        private global::System.String _PostCity;
    
        /// <summary>
        /// PostNumber is text, not a number, so leading zeros and letters are kept exactly as
        /// assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String PostNumber
        {
            get
            {
                return _PostNumber;
            }
            set
            {
                this.ReportPropertyChanging("PostNumber");
                _PostNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostNumber");
            }
        }
        private global::System.String _PostNumber;
    
        /// <summary>
        /// TelephoneNo is also text, so spaces, plus signs and leading zeros are kept unchanged.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String TelephoneNo
        {
            get
            {
                return _TelephoneNo;
            }
            set
            {
                this.ReportPropertyChanging("TelephoneNo");
                _TelephoneNo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TelephoneNo");
            }
        }
        private global::System.String _TelephoneNo;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private global::System.String _Country;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                _CompanyName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// All three links use GetRelatedReference, so each points to at most one entity; this
        /// class requires none of them, so any of them may be null.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Address_AddressType", "AddressType")]
        public AddressType AddressType
        {
            get
            {
                // The relationship name Model.FK_Address_AddressType and the role name AddressType
                // must match the attribute above and the model for the relationship manager to
                // find the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("Model.FK_Address_AddressType", "AddressType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AddressType>("Model.FK_Address_AddressType", "AddressType").Value = value;
            }
        }
    
        /// <summary>
        /// Stores and Orders are both single references, so one address can be tied to a store, an
        /// order, both or neither.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Address_Stores", "Stores")]
        public Stores Stores
        {
            get
            {
                // A null result can mean either that no store is related or that the related store
                // has not yet been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Address_Stores", "Stores").Value;
            }
            // Assigning null clears the link to the store; assigning a store changes which row the
            // foreign key points to when the changes are saved.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Address_Stores", "Stores").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Address_Orders", "Orders")]
        public Orders Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Orders>("Model.FK_Address_Orders", "Orders").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Orders>("Model.FK_Address_Orders", "Orders").Value = value;
            }
        }

        #endregion

    }
}
