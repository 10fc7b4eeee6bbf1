/*
 * Maps one row of the model's UpdateVersion entity to an Entity Framework object that a context
 * can track. Every scalar setter follows the same sequence: a partial Changing hook, then
 * ReportPropertyChanging, then validation through StructuralObject.SetValidValue, then
 * ReportPropertyChanged, then a partial Changed hook, so the change tracker sees each edit. Two
 * navigation properties each resolve one related Updates or Users entity through the relationship
 * manager, looked up by association name and target role.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
	[EdmEntityTypeAttribute(NamespaceName="Model", Name="UpdateVersion")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class UpdateVersion : EntityObject
	{
		/// <summary>
		/// Every non-nullable property is set through its own setter, so each value passes the same
		/// checks. For example, a null version throws from the Version setter after Id is already
		/// assigned. No relationship is set, and the new object is not attached to any context.
		/// </summary>
		public static UpdateVersion CreateUpdateVersion(global::System.Int32 id, global::System.String version, global::System.String description, global::System.DateTime createdOn, global::System.Boolean active)
		{
			UpdateVersion updateVersion = new UpdateVersion();
			updateVersion.Id = id;
			updateVersion.Version = version;
			updateVersion.Description = description;
			updateVersion.CreatedOn = createdOn;
			updateVersion.Active = active;
			return updateVersion;
		}
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Id
		{
			get
			{
				return _Id;
			}
			// ReportPropertyChanging must run before the field is overwritten so the tracker can
			// capture the old value, and ReportPropertyChanged must run after it. The partial
			// hooks do something only if another part of this partial class defines them.
			set
			{
				OnIdChanging(value);
				ReportPropertyChanging("Id");
				_Id = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Id");
				OnIdChanged();
			}
		}
		private global::System.Int32 _Id;
		partial void OnIdChanging(global::System.Int32 value);
		partial void OnIdChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Version
		{
			get
			{
				return _Version;
			}
			set
			{
				OnVersionChanging(value);
				ReportPropertyChanging("Version");
				// The false argument marks the column as non-nullable, so a null string throws a
				// ConstraintException instead of being stored. An empty string is accepted.
				_Version = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Version");
				OnVersionChanged();
			}
		}
		private global::System.String _Version;
		partial void OnVersionChanging(global::System.String value);
		partial void OnVersionChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				OnDescriptionChanging(value);
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Description");
				OnDescriptionChanged();
			}
		}
		private global::System.String _Description;
		partial void OnDescriptionChanging(global::System.String value);
		partial void OnDescriptionChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime CreatedOn
		{
			get
			{
				return _CreatedOn;
			}
			set
			{
				OnCreatedOnChanging(value);
				ReportPropertyChanging("CreatedOn");
				_CreatedOn = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CreatedOn");
				OnCreatedOnChanged();
			}
		}
		private global::System.DateTime _CreatedOn;
		partial void OnCreatedOnChanging(global::System.DateTime value);
		partial void OnCreatedOnChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean Active
		{
			get
			{
				return _Active;
			}
			set
			{
				OnActiveChanging(value);
				ReportPropertyChanging("Active");
				_Active = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Active");
				OnActiveChanged();
			}
		}
		private global::System.Boolean _Active;
		partial void OnActiveChanging(global::System.Boolean value);
		partial void OnActiveChanged();
		/// <summary>
		/// Gets or sets the single Updates entity on FK_UpdateVersion_Update. The getter may return
		/// null when nothing is related or loaded, and assigning null removes the link. XmlIgnore
		/// and SoapIgnore keep it out of XML and SOAP output, while DataMember lets DataContract
		/// serialization carry it.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateVersion_Update", "Updates")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public Updates Updates
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Updates>("Model.FK_UpdateVersion_Update", "Updates").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Updates>("Model.FK_UpdateVersion_Update", "Updates").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Updates> UpdatesReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Updates>("Model.FK_UpdateVersion_Update", "Updates");
			}
			set
			{
				// A null reference is ignored. A non-null one is handed to
				// InitializeRelatedReference, which is how DataContract deserialization restores
				// the association.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Updates>("Model.FK_UpdateVersion_Update", "Updates", value);
				}
			}
		}
		/// <summary>
		/// Users.UpdateVersion uses the same association, so linking a user here also places this
		/// row in that user's collection.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateVersion_Users", "Users")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public Users Users
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_UpdateVersion_Users", "Users").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_UpdateVersion_Users", "Users").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Users> UsersReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("Model.FK_UpdateVersion_Users", "Users");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("Model.FK_UpdateVersion_Users", "Users", value);
				}
			}
		}
	}
}
