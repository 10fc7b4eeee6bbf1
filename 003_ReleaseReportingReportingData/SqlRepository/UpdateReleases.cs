namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    #region Entities

    #region UpdateReleases
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Model", Name="UpdateReleases")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UpdateReleases : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new UpdateReleases object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static UpdateReleases CreateUpdateReleases(int id)
        {
            global::Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateReleases updateReleases = new global::Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateReleases();
            updateReleases.Id = id;
            return updateReleases;
        }
        #region Primitive Properties
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
    
        #endregion
        #region Navigation Properties
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateRelease_Updates", "Updates")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates Updates
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates>("Model.FK_UpdateRelease_Updates", "Updates").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates>("Model.FK_UpdateRelease_Updates", "Updates").Value = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates> UpdatesReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates>("Model.FK_UpdateRelease_Updates", "Updates");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates>("Model.FK_UpdateRelease_Updates", "Updates", value);
                }
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateRelease_Clients", "Clients")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients Clients
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_UpdateRelease_Clients", "Clients").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_UpdateRelease_Clients", "Clients").Value = value;
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients> ClientsReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_UpdateRelease_Clients", "Clients");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients>("Model.FK_UpdateRelease_Clients", "Clients", value);
                }
            }
        }
    
        #endregion
    }

    #endregion

    #endregion
}
