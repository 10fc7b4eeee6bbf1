/*
 * Maps the ZipLogg entity onto a change-tracked object holding its key, a LastChanged timestamp
 * and a ZipId. Every setter reports the write before and after the field changes so an
 * ObjectContext marks the column modified.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="ZipLogg")]
    public class ZipLogg : EntityObject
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
        /// LastChanged is not filled in automatically; callers must set it, or the row stores
        /// DateTime.MinValue.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastChanged
        {
            get
            {
                return _LastChanged;
            }
            set
            {
                this.ReportPropertyChanging("LastChanged");
                _LastChanged = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChanged");
            }
        }
        private global::System.DateTime _LastChanged;
    
        /// <summary>
        /// ZipId is a plain non-nullable integer with no navigation property, so it defaults to 0
        /// and nothing in this class checks that the referenced zip exists.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ZipId
        {
            get
            {
                return _ZipId;
            }
            set
            {
                this.ReportPropertyChanging("ZipId");
                _ZipId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZipId");
            }
        }
        private global::System.Int32 _ZipId;

        #endregion

    }
}
