/*
 * Entity for one line of an order: key, optional price, currency text, required quantity and item
 * name, plus a reference to its Orders parent. Scalar setters report changes to the tracking
 * context around each write. The Orders property instead goes through the relationship manager,
 * using the FK_OrderItems_Orders association and Orders role that the context file declares as
 * zero-or-one Orders to many OrderItems.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="OrderItems")]
    public class OrderItems : EntityObject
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
        /// Nullable decimal: null means no price is stored; SetValidValue passes both null and real
        /// values through unchanged.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> Price
        {
            get
            {
                return _Price;
            }
            set
            {
                this.ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Price");
            }
        }
        private Nullable<global::System.Decimal> _Price;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                this.ReportPropertyChanging("Currency");
                _Currency = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Currency");
            }
        }
        private global::System.String _Currency;
    
        /// <summary>
        /// Required; an item that never sets it is saved with quantity 0.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                this.ReportPropertyChanging("Quantity");
                _Quantity = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Int32 _Quantity;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                this.ReportPropertyChanging("ItemName");
                _ItemName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ItemName");
            }
        }
        private global::System.String _ItemName;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore drop this reference from XML and SOAP output, while DataMember
        /// keeps it in DataContract output, where IsReference on this class lets shared object
        /// references be preserved rather than duplicated.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_OrderItems_Orders", "Orders")]
        public Orders Orders
        {
            get
            {
                // Returns the related order, or null when none is linked; with the context's lazy
                // loading on, reading it on a tracked item whose order is not yet loaded can run a
                // query first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Orders>("Model.FK_OrderItems_Orders", "Orders").Value;
            }
            // Assigning sets or replaces the single link and null removes it; an untracked order
            // assigned to a tracked item joins the item's context in the Added state.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Orders>("Model.FK_OrderItems_Orders", "Orders").Value = value;
            }
        }

        #endregion

    }
}
