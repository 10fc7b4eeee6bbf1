/*
 * Maps one ZipFileContents row onto a change-tracked object and links it to its parent ZipFile.
 * Scalar setters report each write before and after the field changes so an ObjectContext marks
 * the column modified, while the ZipFile navigation property works through the entity's
 * RelationshipManager using the FK_ZipFileContents_ZipFile association. Dates, the removal flag
 * and the file id are non-nullable; only Name and LastPublished may be null.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="ZipFileContents")]
    public class ZipFileContents : EntityObject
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
        /// AdFileId is a non-nullable Guid, so an entity saved without setting it stores the
        /// default Guid value rather than failing.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Guid AdFileId
        {
            get
            {
                return _AdFileId;
            }
            set
            {
                this.ReportPropertyChanging("AdFileId");
                _AdFileId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AdFileId");
            }
        }
        private global::System.Guid _AdFileId;
    
        /// <summary>
        /// RemovalDate cannot be null, so a row that was never removed still holds a date; readers
        /// need IsRemoved to tell the two cases apart.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime RemovalDate
        {
            get
            {
                return _RemovalDate;
            }
            set
            {
                this.ReportPropertyChanging("RemovalDate");
                _RemovalDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RemovalDate");
            }
        }
        private global::System.DateTime _RemovalDate;
    
        /// <summary>
        /// No setter compares StartDate with EndDate, so the range is stored exactly as given.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                this.ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartDate");
            }
        }
        private global::System.DateTime _StartDate;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                this.ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
            }
        }
        private global::System.DateTime _EndDate;
    
        /// <summary>
        /// IsRemoved and RemovalDate are independent columns; setting one does not update the
        /// other.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsRemoved
        {
            get
            {
                return _IsRemoved;
            }
            set
            {
                this.ReportPropertyChanging("IsRemoved");
                _IsRemoved = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsRemoved");
            }
        }
        private global::System.Boolean _IsRemoved;
    
        /// <summary>
        /// LastPublished is the only nullable date here, so a null can mark a row that has not been
        /// published.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastPublished
        {
            get
            {
                return _LastPublished;
            }
            set
            {
                this.ReportPropertyChanging("LastPublished");
                _LastPublished = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastPublished");
            }
        }
        private Nullable<global::System.DateTime> _LastPublished;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the parent out of XML and SOAP serialization, while
        /// DataMember still includes it in DataContract output, where IsReference keeps the parent
        /// and its children from repeating.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ZipFileContents_ZipFile", "ZipFile")]
        public ZipFile ZipFile
        {
            get
            {
                // Reads the Value of the EntityReference for this association, which is null when
                // no related ZipFile has been loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_ZipFileContents_ZipFile", "ZipFile").Value;
            }
            // Assigning Value sets the relationship through the reference; assigning null removes
            // it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZipFile>("Model.FK_ZipFileContents_ZipFile", "ZipFile").Value = value;
            }
        }

        #endregion

    }
}
