/*
 * Change-tracked entity for the InstallationStatus lookup: an integer key, a required integer Code
 * and an optional string Value, with each setter notifying the change tracker before and after the
 * write. The context declares FK_Reports_InstallationStatus with this type as the zero-or-one end,
 * so many Reports rows can share one status, yet the class itself carries no navigation property.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="InstallationStatus")]
    public class InstallationStatus : EntityObject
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
        public global::System.Int32 Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                // Code is non-nullable, so a status whose Code is never set is stored with 0.
                _Code = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.Int32 _Code;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                // Value may be null; SetValidValue with true passes null through unchanged.
                _Value = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;

        #endregion

    }
}
