/*
 * Represents the Model entity StoreInformation: a key, six nullable strings describing a machine
 * and its store setup, a required DateStamp and a nullable Status string. Each setter wraps its
 * field write in change notifications, so a tracked instance knows which columns to update on
 * save. It declares no navigation properties, so it has no model link to Stores or to the Status
 * entity. Its Status member is plain text.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="StoreInformation")]
    public class StoreInformation : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Identifies the row; once the entity is tracked as unchanged or modified, assigning a new
        /// Id is rejected.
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
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String MachineId
        {
            get
            {
                return _MachineId;
            }
            set
            {
                this.ReportPropertyChanging("MachineId");
                // Passing true allows null; any other string, the empty one included, is kept
                // unchanged.
                _MachineId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MachineId");
            }
        }
        private global::System.String _MachineId;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Storename
        {
            get
            {
                return _Storename;
            }
            set
            {
                this.ReportPropertyChanging("Storename");
                _Storename = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Storename");
            }
        }
        private global::System.String _Storename;
    
        /// <summary>
        /// ImportFilePath is stored only as text; nothing here checks that the path exists or is
        /// well formed.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ImportFilePath
        {
            get
            {
                return _ImportFilePath;
            }
            set
            {
                this.ReportPropertyChanging("ImportFilePath");
                _ImportFilePath = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ImportFilePath");
            }
        }
        private global::System.String _ImportFilePath;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String HtId
        {
            get
            {
                return _HtId;
            }
            set
            {
                this.ReportPropertyChanging("HtId");
                _HtId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HtId");
            }
        }
        private global::System.String _HtId;
    
        /// <summary>
        /// Comport is a string, so the value is stored as given with no check on its form.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Comport
        {
            get
            {
                return _Comport;
            }
            set
            {
                this.ReportPropertyChanging("Comport");
                _Comport = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comport");
            }
        }
        private global::System.String _Comport;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Paper
        {
            get
            {
                return _Paper;
            }
            set
            {
                this.ReportPropertyChanging("Paper");
                _Paper = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Paper");
            }
        }
        private global::System.String _Paper;
    
        /// <summary>
        /// DateStamp is non-nullable, so an instance that never had it assigned holds
        /// DateTime.MinValue instead of null.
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
        /// This string property shares its name with the entity type Status in the same namespace;
        /// inside this class the simple name Status resolves to the property, so any use of the
        /// type here would need qualification.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Changing is raised before the new text replaces the old, so the tracker's
                // snapshot still holds the previous Status.
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.String _Status;

        #endregion

    }
}
