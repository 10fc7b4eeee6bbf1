/*
 * Entity Framework object for one DownloadHelper row: an integer key, an integer group number, a
 * server flag and an optional version string. Every setter reports the change before and after
 * storing the value, in that order. The Changing call lets the tracker capture the old value, and
 * the Changed call then marks the property modified.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DownloadHelper")]
    public class DownloadHelper : EntityObject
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
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DownloadGroupId
        {
            get
            {
                return _DownloadGroupId;
            }
            set
            {
                // A plain integer with no navigation property in this class, so nothing here keeps
                // it consistent with any group row. If it is never set, the object holds 0.
                this.ReportPropertyChanging("DownloadGroupId");
                _DownloadGroupId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DownloadGroupId");
            }
        }
        private global::System.Int32 _DownloadGroupId;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsServer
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
        private global::System.Boolean _IsServer;
    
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
                // The true argument marks the column nullable, so SetValidValue accepts null here
                // instead of rejecting it.
                _Version = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Version");
            }
        }
        private global::System.String _Version;

        #endregion

    }
}
