/*
 * Represents the ScreensDigitalSignagePublications entity, which links one Screens entity to one
 * DigitalSignagePublications entity and carries an optional Removed flag. Each end is an
 * EntityReference reached through the RelationshipManager. The Screens end uses the same
 * association name as Screens.ScreensDigitalSignagePublications, so an edit from either side
 * describes the same link. Scalar setters report changes before and after storing.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="ScreensDigitalSignagePublications")]
    public class ScreensDigitalSignagePublications : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ScreensDigitalSignagePublications object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ScreensDigitalSignagePublications CreateScreensDigitalSignagePublications(global::System.Int32 id)
        {
            // Only Id is required; Removed stays null and both references stay empty until
            // assigned.
            ScreensDigitalSignagePublications screensDigitalSignagePublications = new ScreensDigitalSignagePublications();
            screensDigitalSignagePublications.Id = id;
            return screensDigitalSignagePublications;
        }

        #endregion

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
        /// A nullable bool, so this has three states: null, true and false. Code reading it must
        /// handle null as distinct from false.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<global::System.Boolean> Removed
        {
            get
            {
                return _Removed;
            }
            set
            {
                this.ReportPropertyChanging("Removed");
                // This SetValidValue overload for Nullable<bool> accepts null.
                _Removed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Removed");
            }
        }
        private Nullable<global::System.Boolean> _Removed;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// One DigitalSignagePublications entity per link row, over
        /// FK_ScreensDigitalSignagePublication_DigitalSignagePublication.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications")]
        public DigitalSignagePublications DigitalSignagePublications
        {
            get
            {
                // Null when no publication is related or when it has not been loaded into the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications").Value = value;
            }
        }
        /// <summary>
        /// The raw reference, used to load the publication or read its key without materializing
        /// it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<DigitalSignagePublications> DigitalSignagePublicationsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications");
            }
            set
            {
                // Null assignments are skipped, so this setter only binds a supplied reference and
                // never clears one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications", value);
                }
            }
        }
    
        /// <summary>
        /// One-side of the association that Screens exposes as a collection. Setting this adds the
        /// link to that screen's collection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ScreensDigitalSignagePublication_Screens", "Screens")]
        public Screens Screens
        {
            get
            {
                // Yields null when the screen is neither related nor loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Screens>("Model.FK_ScreensDigitalSignagePublication_Screens", "Screens").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Screens>("Model.FK_ScreensDigitalSignagePublication_Screens", "Screens").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Screens> ScreensReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Screens>("Model.FK_ScreensDigitalSignagePublication_Screens", "Screens");
            }
            set
            {
                // Binds a reference supplied from outside, typically during deserialization. Null
                // leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Screens>("Model.FK_ScreensDigitalSignagePublication_Screens", "Screens", value);
                }
            }
        }

        #endregion

    }
}
