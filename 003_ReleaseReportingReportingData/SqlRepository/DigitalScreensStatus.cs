/*
 * Tracks one Model.DigitalScreensStatus entity for a screen: its name, online and offline markers
 * stored as text, store details, a hidden flag, comments and a link to a Stores entity. Each
 * scalar setter notifies the Entity Framework tracker before and after it writes its field, which
 * lets SaveChanges detect the modified columns. The Stores link holds no field of its own and goes
 * through the relationship manager under Model.FK_DigitalScreensStatus_Stores.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="DigitalScreensStatus")]
    public class DigitalScreensStatus : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key; the tracker rejects a change to it once the entity is tracked as
        /// unchanged or modified.
        /// </summary>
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
        public global::System.String ScreenName
        {
            get
            {
                return _ScreenName;
            }
            set
            {
                this.ReportPropertyChanging("ScreenName");
                _ScreenName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScreenName");
            }
        }
        private global::System.String _ScreenName;
    
        /// <summary>
        /// OnlineAt and OfflineAt are strings, not DateTime values, so they cannot be compared or
        /// sorted as times without parsing; any text, including null, is accepted.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String OnlineAt
        {
            get
            {
                return _OnlineAt;
            }
            set
            {
                this.ReportPropertyChanging("OnlineAt");
                _OnlineAt = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OnlineAt");
            }
        }
        private global::System.String _OnlineAt;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String OfflineAt
        {
            get
            {
                return _OfflineAt;
            }
            set
            {
                this.ReportPropertyChanging("OfflineAt");
                _OfflineAt = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("OfflineAt");
            }
        }
        private global::System.String _OfflineAt;
    
        /// <summary>
        /// StoreName is stored as text alongside the Stores link below, and nothing here keeps the
        /// two in step.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String StoreName
        {
            get
            {
                return _StoreName;
            }
            set
            {
                this.ReportPropertyChanging("StoreName");
                _StoreName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StoreName");
            }
        }
        private global::System.String _StoreName;
    
        /// <summary>
        /// Token is stored as plain text and may be null; this class neither generates it nor
        /// checks it.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Token
        {
            get
            {
                return _Token;
            }
            set
            {
                this.ReportPropertyChanging("Token");
                _Token = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Token");
            }
        }
        private global::System.String _Token;
    
        /// <summary>
        /// Hidden is a nullable bool with three states: true, false and null when it has never been
        /// set, so code that tests it must decide how to treat null.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> Hidden
        {
            get
            {
                return _Hidden;
            }
            set
            {
                this.ReportPropertyChanging("Hidden");
                // The Nullable overload of SetValidValue stores null as given.
                _Hidden = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Hidden");
            }
        }
        private Nullable<global::System.Boolean> _Hidden;
    
        /// <summary>
        /// Comments accepts null and is neither trimmed nor checked.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                this.ReportPropertyChanging("Comments");
                _Comments = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Comments");
            }
        }
        private global::System.String _Comments;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// The Stores link is a single reference; XmlIgnore and SoapIgnore drop it from XML and
        /// SOAP output, while DataMember keeps it for DataContract serializers.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Model", "FK_DigitalScreensStatus_Stores", "Stores")]
        public Stores Stores
        {
            get
            {
                // Returns null when the screen has no related store or that store has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_DigitalScreensStatus_Stores", "Stores").Value;
            }
            // Assigning a store, or null, changes the relationship only; it does not touch
            // StoreName above.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stores>("Model.FK_DigitalScreensStatus_Stores", "Stores").Value = value;
            }
        }

        #endregion

    }
}
