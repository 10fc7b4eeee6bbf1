/*
 * Maps a row of the Information entity set to a change-tracked object with an integer key, host
 * name, path, folder flag and last-modified time. Each setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged. A context tracking the object therefore
 * records the old value first and marks the property modified afterwards, while SetValidValue sits
 * between them as the model's nullability check. No relationship is declared for the type, so it
 * is read and added only through the context's Information set and AddToInformation.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Information")]
    public class Information : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key: once the object is tracked in any state other than Added, the change tracker
        /// refuses a new value, so set it before the object is attached.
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
        public global::System.String Hostname
        {
            get
            {
                return _Hostname;
            }
            set
            {
                this.ReportPropertyChanging("Hostname");
                // The true flag lets null through; Hostname and Path are the nullable strings
                // here, while IsFolder and LastModified are not.
                _Hostname = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Hostname");
            }
        }
        private global::System.String _Hostname;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Path
        {
            get
            {
                return _Path;
            }
            set
            {
                this.ReportPropertyChanging("Path");
                _Path = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Path");
            }
        }
        private global::System.String _Path;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsFolder
        {
            get
            {
                return _IsFolder;
            }
            set
            {
                this.ReportPropertyChanging("IsFolder");
                _IsFolder = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsFolder");
            }
        }
        private global::System.Boolean _IsFolder;
    
        /// <summary>
        /// A new object that never sets this is saved with DateTime.MinValue, the field's default.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                this.ReportPropertyChanging("LastModified");
                _LastModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastModified");
            }
        }
        private global::System.DateTime _LastModified;

        #endregion

    }
}
