/*
 * Maps one row of the TempMachine entity type in the Model namespace onto an object that an
 * ObjectContext can track. Every setter wraps its field write between ReportPropertyChanging and
 * ReportPropertyChanged, so a tracking context records the column as modified and includes it in
 * the next SaveChanges. The Edm attributes bind each property to a model column and mark Id as the
 * key. DataMember opts each property into DataContract serialization, and IsReference makes an
 * instance reached twice serialize once, with later occurrences written as references to it.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No constructor is declared, so a new instance starts with Id 0, null strings and nullable
    /// fields, and DateTime.MinValue in Date until a caller sets them.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="TempMachine")]
    public class TempMachine : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key: once the entity is tracked in a state other than Added, the change
        /// tracker throws from ReportPropertyChanging for a key member, so only new or detached
        /// objects can take a new Id.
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
                // The order matters: Changing lets the tracker capture the original value before
                // the write, and Changed then marks the property modified; calling Changed without
                // a preceding Changing throws in the tracker.
                this.ReportPropertyChanging("Id");
                // For a value type, SetValidValue hands the value back unchanged; the nullability
                // check only applies to reference types.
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
                // The second argument true lets null through; the non-nullable strings on Updates
                // pass false instead, and there a null raises a ConstraintException before the
                // field changes.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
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
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// IsServer can hold null as well as true and false, so readers must test HasValue rather
        /// than assume a machine is a client when the flag is missing.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsServer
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
        private Nullable<global::System.Boolean> _IsServer;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Version
        {
            get
            {
                return _Version;
            }
            set
            {
                this.ReportPropertyChanging("Version");
                _Version = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Version");
            }
        }
        private global::System.String _Version;
    
        /// <summary>
        /// VersionType here is only a nullable integer column; this class has no navigation
        /// property linking it to the VersionType entity, so any join is made by the caller.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> VersionType
        {
            get
            {
                return _VersionType;
            }
            set
            {
                this.ReportPropertyChanging("VersionType");
                _VersionType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VersionType");
            }
        }
        private Nullable<global::System.Int32> _VersionType;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String TeamViewerId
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
        private global::System.String _TeamViewerId;
    
        /// <summary>
        /// RealName is stored apart from Name, and nothing in this class keeps the two in step.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String RealName
        {
            get
            {
                return _RealName;
            }
            set
            {
                this.ReportPropertyChanging("RealName");
                _RealName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RealName");
            }
        }
        private global::System.String _RealName;

        #endregion

    }
}
