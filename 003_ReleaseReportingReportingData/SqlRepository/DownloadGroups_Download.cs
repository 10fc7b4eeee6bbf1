namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="DownloadGroups_Download")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DownloadGroups_Download : EntityObject
    {
        /// <summary>
        /// Create a new DownloadGroups_Download object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static DownloadGroups_Download CreateDownloadGroups_Download(int id)
        {
            DownloadGroups_Download downloadGroups_Download = new DownloadGroups_Download();
            downloadGroups_Download.Id = id;
            return downloadGroups_Download;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public DownloadGroups DownloadGroups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadGroups>("Model.FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadGroups>("Model.FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<DownloadGroups> DownloadGroupsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DownloadGroups>("Model.FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DownloadGroups>("Model.FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadGroups_Download_Downloads", "Downloads")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Downloads Downloads
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_DownloadGroups_Download_Downloads", "Downloads").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_DownloadGroups_Download_Downloads", "Downloads").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<Downloads> DownloadsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_DownloadGroups_Download_Downloads", "Downloads");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Downloads>("Model.FK_DownloadGroups_Download_Downloads", "Downloads", value);
                }
            }
        }
    }
}
