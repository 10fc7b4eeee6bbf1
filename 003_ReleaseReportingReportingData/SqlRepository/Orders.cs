using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Orders")]
    public class Orders : EntityObject
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private long _OrderNumber;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private DateTime _OrderDateTime;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<DateTime> _PrintedDateTime;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<DateTime> _SentDateTime;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<decimal> _TotalCost;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _ScriptName;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _CustomerNumber;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _OrderPerson;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _ShippedBy;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<DateTime> _ProcessingDateTime;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Message;
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static Orders CreateOrders(int id, long orderNumber, global::System.DateTime orderDateTime)
        {
            return new Orders
            {
                Id = id,
                OrderNumber = orderNumber,
                OrderDateTime = orderDateTime,
            };
        }

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int Id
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

    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public long OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
            set
            {
                this.ReportPropertyChanging("OrderNumber");
                _OrderNumber = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderNumber");
            }
        }

    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.DateTime OrderDateTime
        {
            get
            {
                return _OrderDateTime;
            }
            set
            {
                this.ReportPropertyChanging("OrderDateTime");
                _OrderDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderDateTime");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<global::System.DateTime> PrintedDateTime
        {
            get
            {
                return _PrintedDateTime;
            }
            set
            {
                this.ReportPropertyChanging("PrintedDateTime");
                _PrintedDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintedDateTime");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<global::System.DateTime> SentDateTime
        {
            get
            {
                return _SentDateTime;
            }
            set
            {
                this.ReportPropertyChanging("SentDateTime");
                _SentDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SentDateTime");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<decimal> TotalCost
        {
            get
            {
                return _TotalCost;
            }
            set
            {
                this.ReportPropertyChanging("TotalCost");
                _TotalCost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalCost");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string ScriptName
        {
            get
            {
                return _ScriptName;
            }
            set
            {
                this.ReportPropertyChanging("ScriptName");
                _ScriptName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScriptName");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string CustomerNumber
        {
            get
            {
                return _CustomerNumber;
            }
            set
            {
                this.ReportPropertyChanging("CustomerNumber");
                _CustomerNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CustomerNumber");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string OrderPerson
        {
            get
            {
                return _OrderPerson;
            }
            set
            {
                this.ReportPropertyChanging("OrderPerson");
                _OrderPerson = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OrderPerson");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string ShippedBy
        {
            get
            {
                return _ShippedBy;
            }
            set
            {
                this.ReportPropertyChanging("ShippedBy");
                _ShippedBy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShippedBy");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<global::System.DateTime> ProcessingDateTime
        {
            get
            {
                return _ProcessingDateTime;
            }
            set
            {
                this.ReportPropertyChanging("ProcessingDateTime");
                _ProcessingDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProcessingDateTime");
            }
        }

    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Message");
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Address_Orders", "Address")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Address> Address
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Address>("Model.FK_Address_Orders", "Address");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Address>("Model.FK_Address_Orders", "Address", value);
                }
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_OrderItems_Orders", "OrderItems")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderItems> OrderItems
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderItems>("Model.FK_OrderItems_Orders", "OrderItems");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderItems>("Model.FK_OrderItems_Orders", "OrderItems", value);
                }
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Orders_OrderStatus", "OrderStatus")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus OrderStatus
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus>("Model.FK_Orders_OrderStatus", "OrderStatus").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus>("Model.FK_Orders_OrderStatus", "OrderStatus").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus> OrderStatusReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus>("Model.FK_Orders_OrderStatus", "OrderStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus>("Model.FK_Orders_OrderStatus", "OrderStatus", value);
                }
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Orders_PrintPool", "PrintPool")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool PrintPool
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool>("Model.FK_Orders_PrintPool", "PrintPool").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool>("Model.FK_Orders_PrintPool", "PrintPool").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool> PrintPoolReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool>("Model.FK_Orders_PrintPool", "PrintPool");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool>("Model.FK_Orders_PrintPool", "PrintPool", value);
                }
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Orders_Clients", "Clients")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients Clients
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_Orders_Clients", "Clients").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_Orders_Clients", "Clients").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients> ClientsReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_Orders_Clients", "Clients");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_Orders_Clients", "Clients", value);
                }
            }
        }
    }
}
