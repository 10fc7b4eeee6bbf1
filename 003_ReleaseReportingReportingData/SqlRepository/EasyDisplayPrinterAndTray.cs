/*
 * Entity Framework object describing one printer-and-tray row: descriptive strings such as host,
 * driver, port, tray and store names, a set of boolean flags, and a LastUpdated timestamp. Each
 * setter wraps its field write in ReportPropertyChanging and ReportPropertyChanged, so the object
 * context captures the original value first and then marks the property modified. The class checks
 * nothing beyond the nullability passed to SetValidValue and declares no relationships to other
 * entities.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable marks the type for binary serialization. DataContract with IsReference=true
    /// makes the data-contract serializer emit object references, so an instance that appears twice
    /// in a graph is written once.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="EasyDisplayPrinterAndTray")]
    public class EasyDisplayPrinterAndTray : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. The change tracker refuses a change to it on an entity tracked in any state
        /// other than Added, so the row's identity must be settled before attaching.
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
                // A non-nullable value type leaves SetValidValue nothing to reject, so it returns
                // the argument unchanged.
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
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
                // Every string column in this class passes true to SetValidValue, so each accepts
                // null. Null and an empty string remain distinct values on this object.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                this.ReportPropertyChanging("HostName");
                _HostName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HostName");
            }
        }
        private global::System.String _HostName;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ColorInfo
        {
            get
            {
                return _ColorInfo;
            }
            set
            {
                this.ReportPropertyChanging("ColorInfo");
                _ColorInfo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ColorInfo");
            }
        }
        private global::System.String _ColorInfo;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Driver
        {
            get
            {
                return _Driver;
            }
            set
            {
                this.ReportPropertyChanging("Driver");
                _Driver = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Driver");
            }
        }
        private global::System.String _Driver;
    
        /// <summary>
        /// These boolean flags are non-nullable, so a newly constructed object starts with each at
        /// false and saves false unless it is set. Nothing here enforces combinations, for example
        /// IsDefault being true on only one row, or IsLocalPrinter and IsServerPrinter being
        /// exclusive.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                this.ReportPropertyChanging("IsDefault");
                // Only this row's flag is written; setting it to true does not touch IsDefault on
                // any other row.
                _IsDefault = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDefault");
            }
        }
        private global::System.Boolean _IsDefault;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsHidden
        {
            get
            {
                return _IsHidden;
            }
            set
            {
                this.ReportPropertyChanging("IsHidden");
                _IsHidden = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsHidden");
            }
        }
        private global::System.Boolean _IsHidden;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsInstalled
        {
            get
            {
                return _IsInstalled;
            }
            set
            {
                this.ReportPropertyChanging("IsInstalled");
                _IsInstalled = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsInstalled");
            }
        }
        private global::System.Boolean _IsInstalled;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsLocalPrinter
        {
            get
            {
                return _IsLocalPrinter;
            }
            set
            {
                this.ReportPropertyChanging("IsLocalPrinter");
                _IsLocalPrinter = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsLocalPrinter");
            }
        }
        private global::System.Boolean _IsLocalPrinter;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsPdfPrinter
        {
            get
            {
                return _IsPdfPrinter;
            }
            set
            {
                this.ReportPropertyChanging("IsPdfPrinter");
                _IsPdfPrinter = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsPdfPrinter");
            }
        }
        private global::System.Boolean _IsPdfPrinter;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsServerPrinter
        {
            get
            {
                return _IsServerPrinter;
            }
            set
            {
                this.ReportPropertyChanging("IsServerPrinter");
                _IsServerPrinter = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsServerPrinter");
            }
        }
        private global::System.Boolean _IsServerPrinter;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsVirtual
        {
            get
            {
                return _IsVirtual;
            }
            set
            {
                this.ReportPropertyChanging("IsVirtual");
                _IsVirtual = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsVirtual");
            }
        }
        private global::System.Boolean _IsVirtual;
    
        /// <summary>
        /// Non-nullable DateTime. A new object holds DateTime.MinValue until it is assigned, and no
        /// setter here stamps the current time, so callers must set it themselves when a row
        /// changes.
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
                // The notifications are raised on every assignment. This class has no equality
                // check that would skip them when the value is unchanged.
                this.ReportPropertyChanging("LastUpdated");
                _LastUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdated");
            }
        }
        private global::System.DateTime _LastUpdated;
    
        /// <summary>
        /// Like the other descriptive strings, Location gets no length or format check in this
        /// class.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Location
        {
            get
            {
                return _Location;
            }
            set
            {
                this.ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Location");
            }
        }
        private global::System.String _Location;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String PsfOptionName
        {
            get
            {
                return _PsfOptionName;
            }
            set
            {
                this.ReportPropertyChanging("PsfOptionName");
                _PsfOptionName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PsfOptionName");
            }
        }
        private global::System.String _PsfOptionName;
    
        /// <summary>
        /// Port is held as a string rather than a number, so any text, including null, passes
        /// through unchanged.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Port
        {
            get
            {
                return _Port;
            }
            set
            {
                this.ReportPropertyChanging("Port");
                _Port = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Port");
            }
        }
        private global::System.String _Port;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String TrayName
        {
            get
            {
                return _TrayName;
            }
            set
            {
                this.ReportPropertyChanging("TrayName");
                _TrayName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TrayName");
            }
        }
        private global::System.String _TrayName;
    
        /// <summary>
        /// StoreName and StoreServerName are plain strings stored on this row. No navigation
        /// property links them to a store entity, so this class does not keep them in step with any
        /// other data.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String StoreName
        {
            get
            {
                return _StoreName;
            }
            set
            {
                this.ReportPropertyChanging("StoreName");
                _StoreName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StoreName");
            }
        }
        private global::System.String _StoreName;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String StoreServerName
        {
            get
            {
                return _StoreServerName;
            }
            set
            {
                this.ReportPropertyChanging("StoreServerName");
                // The name literal must stay identical to the mapped property name. It is the only
                // link the tracker gets between the notification and the column.
                _StoreServerName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StoreServerName");
            }
        }
        private global::System.String _StoreServerName;

        #endregion

    }
}
