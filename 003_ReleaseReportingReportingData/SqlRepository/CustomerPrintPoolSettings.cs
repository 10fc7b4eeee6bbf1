/*
 * Models a Model.CustomerPrintPoolSettings entity whose only scalar is its key, Id. Everything
 * else it holds is a link to one PrintPool and one Vendors entity. Each link can be reached either
 * as the related object or as its EntityReference. Both come from the RelationshipManager with the
 * same relationship and role names, so a change made through one is seen through the other.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="CustomerPrintPoolSettings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CustomerPrintPoolSettings : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CustomerPrintPoolSettings object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static CustomerPrintPoolSettings CreateCustomerPrintPoolSettings(global::System.Int32 id)
        {
            // Only the key is set here. PrintPool and Vendors stay null until they are assigned or
            // loaded.
            CustomerPrintPoolSettings customerPrintPoolSettings = new CustomerPrintPoolSettings();
            customerPrintPoolSettings.Id = id;
            return customerPrintPoolSettings;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The change is reported before the write so the original key is captured.
                // Changing the key of an entity a context already tracks is refused.
                this.ReportPropertyChanging("Id");
                // SetValidValue returns an Int32 unchanged, so any value, including zero, is
                // stored as the key.
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_CustomerPrintPoolSettings_PrintPool", "PrintPool")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public PrintPool PrintPool
        {
            get
            {
                // Returns the linked PrintPool, or null when no print pool is set or the reference
                // has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PrintPool>("Model.FK_CustomerPrintPoolSettings_PrintPool", "PrintPool").Value;
            }
            // Writing Value replaces or, with null, removes the
            // FK_CustomerPrintPoolSettings_PrintPool link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PrintPool>("Model.FK_CustomerPrintPoolSettings_PrintPool", "PrintPool").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PrintPool> PrintPoolReference
        {
            get
            {
                // Returns the EntityReference behind the PrintPool property, for loading the
                // entity or reading its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PrintPool>("Model.FK_CustomerPrintPoolSettings_PrintPool", "PrintPool");
            }
            set
            {
                // Null is ignored. A reference already owned by another entity makes
                // InitializeRelatedReference throw.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PrintPool>("Model.FK_CustomerPrintPoolSettings_PrintPool", "PrintPool", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_CustomerPrintPoolSettings_Vendors", "Vendors")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Vendors Vendors
        {
            get
            {
                // Returns the linked Vendors entity, or null when none is set or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_CustomerPrintPoolSettings_Vendors", "Vendors").Value;
            }
            // Assigning null clears the vendor link, and assigning an entity replaces the previous
            // one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_CustomerPrintPoolSettings_Vendors", "Vendors").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Vendors> VendorsReference
        {
            get
            {
                // Exposes the reference for FK_CustomerPrintPoolSettings_Vendors, so callers can
                // load the vendor or read its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vendors>("Model.FK_CustomerPrintPoolSettings_Vendors", "Vendors");
            }
            set
            {
                // A null value leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vendors>("Model.FK_CustomerPrintPoolSettings_Vendors", "Vendors", value);
                }
            }
        }

        #endregion
    }
}
