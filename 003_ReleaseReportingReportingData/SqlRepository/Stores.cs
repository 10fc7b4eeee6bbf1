/*
 * Maps the Model entity Stores: a key, names and contact details, download and auto-login flags,
 * external identifiers with current, future and old variants, two API tokens, a replacement store
 * number and a link to a Users entity. Each scalar setter reports the change to the tracker before
 * and after it stores the value, which is how edits on a tracked instance reach the database on
 * save. Required columns use plain value types, while optional ones use Nullable<T> or strings
 * that accept null. The class ties none of the paired current, future and old fields together;
 * each is an independent column.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true lets the Users link and any other shared object in the graph serialize
    /// once, by reference.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Stores")]
    public class Stores : EntityObject
    {
        #region Primitive Properties
    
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
        /// Name may be null; no uniqueness or emptiness rule is applied here.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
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
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// StoreId is a string column, separate from the integer key Id; this class does not keep
        /// the two in step.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String StoreId
        {
            get
            {
                return _StoreId;
            }
            set
            {
                this.ReportPropertyChanging("StoreId");
                _StoreId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StoreId");
            }
        }
        private global::System.String _StoreId;
    
        /// <summary>
        /// ActiveForDownload is a required bool, so a new instance holds false until it is
        /// assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean ActiveForDownload
        {
            get
            {
                return _ActiveForDownload;
            }
            set
            {
                // Both notifications run even when the new value equals the old one, because the
                // setter makes no equality check first.
                this.ReportPropertyChanging("ActiveForDownload");
                _ActiveForDownload = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActiveForDownload");
            }
        }
        private global::System.Boolean _ActiveForDownload;
    
        /// <summary>
        /// CreatedOn is nullable and is never filled in by this class, so it stays null on a new
        /// instance until it is assigned.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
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
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ContactPerson
        {
            get
            {
                return _ContactPerson;
            }
            set
            {
                this.ReportPropertyChanging("ContactPerson");
                _ContactPerson = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactPerson");
            }
        }
        private global::System.String _ContactPerson;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ContactNumber
        {
            get
            {
                return _ContactNumber;
            }
            set
            {
                this.ReportPropertyChanging("ContactNumber");
                _ContactNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactNumber");
            }
        }
        private global::System.String _ContactNumber;
    
        /// <summary>
        /// Three-state flag: null means no choice is stored, which differs from false;
        /// GetValueOrDefault() turns null into false.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> ActivateWebShopAutoLogin
        {
            get
            {
                return _ActivateWebShopAutoLogin;
            }
            set
            {
                this.ReportPropertyChanging("ActivateWebShopAutoLogin");
                _ActivateWebShopAutoLogin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivateWebShopAutoLogin");
            }
        }
        private Nullable<global::System.Boolean> _ActivateWebShopAutoLogin;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String VismaCustomerNumber
        {
            get
            {
                return _VismaCustomerNumber;
            }
            set
            {
                this.ReportPropertyChanging("VismaCustomerNumber");
                _VismaCustomerNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VismaCustomerNumber");
            }
        }
        private global::System.String _VismaCustomerNumber;
    
        /// <summary>
        /// SapId, FutureSAPId, OldSAPId and FutureSapIdValidFrom are four independent columns;
        /// setting FutureSAPId neither moves SapId into OldSAPId nor changes any of the others.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String SapId
        {
            get
            {
                return _SapId;
            }
            set
            {
                this.ReportPropertyChanging("SapId");
                _SapId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SapId");
            }
        }
        private global::System.String _SapId;
    
        /// <summary>
        /// PrintApiToken and FuturePrintApiToken are separate string columns; like every string
        /// here they accept null, and the class checks neither format nor length.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String PrintApiToken
        {
            get
            {
                return _PrintApiToken;
            }
            set
            {
                this.ReportPropertyChanging("PrintApiToken");
                _PrintApiToken = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PrintApiToken");
            }
        }
        private global::System.String _PrintApiToken;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String FuturePrintApiToken
        {
            get
            {
                return _FuturePrintApiToken;
            }
            set
            {
                this.ReportPropertyChanging("FuturePrintApiToken");
                _FuturePrintApiToken = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FuturePrintApiToken");
            }
        }
        private global::System.String _FuturePrintApiToken;
    
        /// <summary>
        /// Nullable date: null means no valid-from date is stored; this class compares it with
        /// nothing, so whether FutureSAPId applies is not decided here.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> FutureSapIdValidFrom
        {
            get
            {
                return _FutureSapIdValidFrom;
            }
            set
            {
                this.ReportPropertyChanging("FutureSapIdValidFrom");
                _FutureSapIdValidFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FutureSapIdValidFrom");
            }
        }
        private Nullable<global::System.DateTime> _FutureSapIdValidFrom;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String FutureSAPId
        {
            get
            {
                return _FutureSAPId;
            }
            set
            {
                this.ReportPropertyChanging("FutureSAPId");
                _FutureSAPId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FutureSAPId");
            }
        }
        private global::System.String _FutureSAPId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String OldSAPId
        {
            get
            {
                return _OldSAPId;
            }
            set
            {
                this.ReportPropertyChanging("OldSAPId");
                _OldSAPId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OldSAPId");
            }
        }
        private global::System.String _OldSAPId;
    
        /// <summary>
        /// IsProfileChange is a required bool, unlike the nullable ActivateWebShopAutoLogin, so it
        /// cannot hold null and starts as false.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsProfileChange
        {
            get
            {
                return _IsProfileChange;
            }
            set
            {
                this.ReportPropertyChanging("IsProfileChange");
                _IsProfileChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsProfileChange");
            }
        }
        private global::System.Boolean _IsProfileChange;
    
        /// <summary>
        /// ReplacementStoreId is a plain nullable int, not a navigation property, so no related
        /// entity is loaded or kept consistent through it.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ReplacementStoreId
        {
            get
            {
                return _ReplacementStoreId;
            }
            set
            {
                this.ReportPropertyChanging("ReplacementStoreId");
                // For Nullable<int>, the value passes through unchanged, null included; assigning
                // 42 stores 42 and marks the column modified.
                _ReplacementStoreId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReplacementStoreId");
            }
        }
        private Nullable<global::System.Int32> _ReplacementStoreId;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Ignored by XML and SOAP serializers but still a data member; both accessors resolve the
        /// single Users reference through the association Model.FK_Stores_Users.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Stores_Users", "Users")]
        public Users Users
        {
            get
            {
                // Value is null when no Users entity is linked or loaded for this store; assigning
                // null breaks the link and assigning an entity sets it, with the change written on
                // save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Stores_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_Stores_Users", "Users").Value = value;
            }
        }

        #endregion

    }
}
