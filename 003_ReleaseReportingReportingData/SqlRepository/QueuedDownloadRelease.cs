/*
 * Entity for a queued download entry: key, a downloaded flag, an optional last-download time and a
 * check flag. It also holds references to one Downloads, one Clients and one ZipFile row. Scalar
 * setters report changes around each write. The three references each go through the relationship
 * manager by the association name and role declared in the context file, where each is zero-or-one
 * to many. With the context's lazy loading on, reading any reference on a tracked entry can
 * trigger its own query.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="QueuedDownloadRelease")]
    public class QueuedDownloadRelease : EntityObject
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
        /// Required flag; a new entry is false until set.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsDownloaded
        {
            get
            {
                return _IsDownloaded;
            }
            set
            {
                this.ReportPropertyChanging("IsDownloaded");
                _IsDownloaded = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDownloaded");
            }
        }
        private global::System.Boolean _IsDownloaded;
    
        /// <summary>
        /// Nullable: null means no download time is recorded; nothing in this class keeps it in
        /// step with IsDownloaded.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastDownloaded
        {
            get
            {
                return _LastDownloaded;
            }
            set
            {
                this.ReportPropertyChanging("LastDownloaded");
                _LastDownloaded = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastDownloaded");
            }
        }
        private Nullable<global::System.DateTime> _LastDownloaded;
    
        /// <summary>
        /// Required flag, false by default.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsCheck
        {
            get
            {
                return _IsCheck;
            }
            set
            {
                this.ReportPropertyChanging("IsCheck");
                _IsCheck = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsCheck");
            }
        }
        private global::System.Boolean _IsCheck;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Each of the three references below is left out of XML and SOAP serialization and kept in
        /// DataContract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_QueuedDownloadRelease_Downloads", "Downloads")]
        public Downloads Downloads
        {
            get
            {
                // Returns the linked download or null; the relationship name and role must match
                // FK_QueuedDownloadRelease_Downloads exactly, or the relationship manager throws.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_QueuedDownloadRelease_Downloads", "Downloads").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Downloads>("Model.FK_QueuedDownloadRelease_Downloads", "Downloads").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_QueuedDownloadRelease_Clients", "Clients")]
        public Clients Clients
        {
            get
            {
                // Resolved through FK_QueuedDownloadRelease_Clients, which allows at most one
                // client per entry.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_QueuedDownloadRelease_Clients", "Clients").Value;
            }
            // Assigning a different client replaces the link; assigning null unlinks it without
            // deleting either row.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Clients>("Model.FK_QueuedDownloadRelease_Clients", "Clients").Value = value;
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_QueuedDownloadRelease_ZipFile", "ZipFile")]
        public ZipFile ZipFile
        {
            get
            {
                // Same lookup pattern, for the ZipFile end of FK_QueuedDownloadRelease_ZipFile.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_QueuedDownloadRelease_ZipFile", "ZipFile").Value;
            }
            // An untracked ZipFile assigned to a tracked entry is added to the context and
            // inserted on the next SaveChanges.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_QueuedDownloadRelease_ZipFile", "ZipFile").Value = value;
            }
        }

        #endregion

    }
}
