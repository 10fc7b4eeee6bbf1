/*
 * Represents a Screens entity with a required name and decimal width and height. It belongs to one
 * Stores entity and owns a collection of ScreensDigitalSignagePublications links. Scalar setters
 * notify the change tracker around each store. The collection and the Stores reference work
 * through the RelationshipManager. The collection and ScreensDigitalSignagePublications.Screens
 * share the association name FK_ScreensDigitalSignagePublication_Screens, so they are the two ends
 * of one relationship.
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
    [EdmEntityType(NamespaceName="Model", Name="Screens")]
    public class Screens : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Screens object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="width">Initial value of the Width property.</param>
        /// <param name="height">Initial value of the Height property.</param>
        public static Screens CreateScreens(global::System.Int32 id, global::System.String name, global::System.Decimal width, global::System.Decimal height)
        {
            // Name is set before Width and Height. A null name throws a ConstraintException from
            // its setter, so the method returns nothing in that case.
            Screens screens = new Screens();
            screens.Id = id;
            screens.Name = name;
            screens.Width = width;
            screens.Height = height;
            return screens;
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
        /// IsNullable=false here matches the false argument passed to SetValidValue below.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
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
                // Passing false makes SetValidValue reject null with a ConstraintException. An
                // empty string is still accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// Decimal values pass through SetValidValue unchanged; no sign or range check happens
        /// here.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Decimal Width
        {
            get
            {
                return _Width;
            }
            set
            {
                this.ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Width");
            }
        }
        private global::System.Decimal _Width;
    
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Decimal Height
        {
            get
            {
                return _Height;
            }
            set
            {
                this.ReportPropertyChanging("Height");
                // As with every scalar setter, the Changing and Changed calls around the store let
                // the tracker compare the old and new Height.
                _Height = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Height");
            }
        }
        private global::System.Decimal _Height;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Many-side of the shared association. Adding an item here and setting that item's Screens
        /// property to this object express the same link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_ScreensDigitalSignagePublication_Screens", "ScreensDigitalSignagePublications")]
        public EntityCollection<ScreensDigitalSignagePublications> ScreensDigitalSignagePublications
        {
            get
            {
                // Returns the live EntityCollection for the association, which may be empty or not
                // yet loaded, rather than a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScreensDigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_Screens", "ScreensDigitalSignagePublications");
            }
            set
            {
                // Null is ignored. A non-null collection, for example one from deserialization, is
                // bound to this entity as its end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScreensDigitalSignagePublications>("Model.FK_ScreensDigitalSignagePublication_Screens", "ScreensDigitalSignagePublications", value);
                }
            }
        }
    
        /// <summary>
        /// Single Stores entity for this screen; the getter yields null if none is related or
        /// loaded, and assigning null detaches it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_Screens_Stores", "Stores")]
        public Stores Stores
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Screens_Stores", "Stores").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Screens_Stores", "Stores").Value = value;
            }
        }
        /// <summary>
        /// Gives access to Load and EntityKey for the Stores end without touching Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Stores> StoresReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_Screens_Stores", "Stores");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Stores>("Model.FK_Screens_Stores", "Stores", value);
                }
            }
        }

        #endregion

    }
}
