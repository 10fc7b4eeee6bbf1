/*
 * Holds one row of usage counts for the Model entity Statistics: a key, a required Date, eight
 * nullable integer counters, a Week string, a required LastUpdated stamp and a link to a Clients
 * entity. Each setter notifies the change tracker before and after it writes its backing field, so
 * a tracked instance records the original and current values and includes the column in the next
 * save. The counters are Nullable<int>, so a missing count stays distinct from zero. The Clients
 * link is held by the relationship manager, not by a field.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable covers binary serialization, while DataContract with IsReference=true lets the
    /// data-contract serializer write shared objects once, so following the Clients link neither
    /// duplicates objects nor loops.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Statistics")]
    public class Statistics : EntityObject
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
        /// Date is non-nullable, so an instance that never had Date assigned holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                // For value types, SetValidValue returns the value unchanged; the surrounding
                // notifications, not this call, are what make the edit visible to the tracker.
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// Nullable counter: null means no count was stored, which is not the same as a stored
        /// zero; C# lifted arithmetic makes Logins + 5 null when Logins is null, and 8 when Logins
        /// is 3.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Logins
        {
            get
            {
                return _Logins;
            }
            set
            {
                this.ReportPropertyChanging("Logins");
                // SetValidValue keeps null as null; assigning 3 stores 3, and
                // ReportPropertyChanged then marks the column modified.
                _Logins = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Logins");
            }
        }
        private Nullable<global::System.Int32> _Logins;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> OpenPrintHistory
        {
            get
            {
                return _OpenPrintHistory;
            }
            set
            {
                this.ReportPropertyChanging("OpenPrintHistory");
                _OpenPrintHistory = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OpenPrintHistory");
            }
        }
        private Nullable<global::System.Int32> _OpenPrintHistory;
    
        /// <summary>
        /// PrintsFromCampaigns, PrintsFromProductChange and PrintsFromSigns are separate nullable
        /// tallies; this class keeps no total and checks no relation among them or with PrintsLarge
        /// and PrintsSmall.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PrintsFromCampaigns
        {
            get
            {
                return _PrintsFromCampaigns;
            }
            set
            {
                this.ReportPropertyChanging("PrintsFromCampaigns");
                _PrintsFromCampaigns = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintsFromCampaigns");
            }
        }
        private Nullable<global::System.Int32> _PrintsFromCampaigns;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PrintsFromProductChange
        {
            get
            {
                return _PrintsFromProductChange;
            }
            set
            {
                this.ReportPropertyChanging("PrintsFromProductChange");
                _PrintsFromProductChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintsFromProductChange");
            }
        }
        private Nullable<global::System.Int32> _PrintsFromProductChange;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PrintsFromSigns
        {
            get
            {
                return _PrintsFromSigns;
            }
            set
            {
                this.ReportPropertyChanging("PrintsFromSigns");
                _PrintsFromSigns = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintsFromSigns");
            }
        }
        private Nullable<global::System.Int32> _PrintsFromSigns;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PrintsLarge
        {
            get
            {
                return _PrintsLarge;
            }
            set
            {
                this.ReportPropertyChanging("PrintsLarge");
                _PrintsLarge = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintsLarge");
            }
        }
        private Nullable<global::System.Int32> _PrintsLarge;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> PrintsSmall
        {
            get
            {
                return _PrintsSmall;
            }
            set
            {
                this.ReportPropertyChanging("PrintsSmall");
                _PrintsSmall = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintsSmall");
            }
        }
        private Nullable<global::System.Int32> _PrintsSmall;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> ProductSearch
        {
            get
            {
                return _ProductSearch;
            }
            set
            {
                this.ReportPropertyChanging("ProductSearch");
                _ProductSearch = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductSearch");
            }
        }
        private Nullable<global::System.Int32> _ProductSearch;
    
        /// <summary>
        /// Week is free text with no format check; the true argument accepts null, and any other
        /// string, the empty one included, is stored as given.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Week
        {
            get
            {
                return _Week;
            }
            set
            {
                this.ReportPropertyChanging("Week");
                _Week = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Week");
            }
        }
        private global::System.String _Week;
    
        /// <summary>
        /// LastUpdated is a separate required timestamp; the class never sets it itself, so it
        /// changes only when a caller assigns it.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastUpdated
        {
            get
            {
                return _LastUpdated;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdated");
                _LastUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdated");
            }
        }
        private global::System.DateTime _LastUpdated;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// The property is left out of XML and SOAP serialization but kept as a data member; it
        /// resolves the single Clients reference through the association
        /// Model.FK_Statistics_Clients.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Statistics_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                // Value is null when no Clients entity is linked or loaded; assigning null through
                // the setter removes the link, and the change is written on save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_Statistics_Clients", "Clients").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_Statistics_Clients", "Clients").Value = value;
            }
        }

        #endregion

    }
}
