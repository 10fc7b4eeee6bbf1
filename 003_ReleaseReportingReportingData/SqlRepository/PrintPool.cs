using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="PrintPool")]
    public class PrintPool : EntityObject
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Name;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.Guid _PrintPoolKey;
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static PrintPool CreatePrintPool(int id, string name, global::System.Guid printPoolKey)
        {
            return new PrintPool
            {
                Id = id,
                Name = name,
                PrintPoolKey = printPoolKey,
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
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Guid PrintPoolKey
        {
            get
            {
                return _PrintPoolKey;
            }
            set
            {
                this.ReportPropertyChanging("PrintPoolKey");
                _PrintPoolKey = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintPoolKey");
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_CustomerPrintPoolSettings_PrintPool", "CustomerPrintPoolSettings")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.CustomerPrintPoolSettings> CustomerPrintPoolSettings
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.CustomerPrintPoolSettings>("Model.FK_CustomerPrintPoolSettings_PrintPool", "CustomerPrintPoolSettings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.CustomerPrintPoolSettings>("Model.FK_CustomerPrintPoolSettings_PrintPool", "CustomerPrintPoolSettings", value);
                }
            }
        }

    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_Orders_PrintPool", "Orders")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders> Orders
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders>("Model.FK_Orders_PrintPool", "Orders");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders>("Model.FK_Orders_PrintPool", "Orders", value);
                }
            }
        }
    }
}
