/*
 * Change-tracked lookup entity for order states with a key, an optional Name and a required
 * integer Code; each setter notifies the tracking context before and after the write.
 * FK_Orders_OrderStatus in the context makes it the zero-or-one end for many Orders, though the
 * class holds no navigation property.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="OrderStatus")]
    public class OrderStatus : EntityObject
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
                // Id is the entity key, so changing it on a tracked status that is not in the
                // Added state throws from the change tracker.
                this.ReportPropertyChanging("Id");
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
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// Code is the non-nullable column, so an unset Code is stored as 0, while Name may stay
        /// null.
        /// </summary>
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
                _Code = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.Int32 _Code;

        #endregion

    }
}
