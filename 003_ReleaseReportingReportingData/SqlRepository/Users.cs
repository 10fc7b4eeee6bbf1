/*
 * Maps the model's Users entity to an Entity Framework object with five scalar properties. Each
 * scalar setter routes through partial hooks, change-tracker notifications and
 * StructuralObject.SetValidValue. Fourteen collection navigation properties reach the entities
 * related to a user. Each collection is fetched from the relationship manager by association name
 * and target role, and those strings must agree with the
 * EdmRelationshipNavigationPropertyAttribute above it. DownloadGroups, Downloads and ZipFile are
 * each reached through two separate associations, so each of those types appears in two
 * collections.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
	[EdmEntityTypeAttribute(NamespaceName="Model", Name="Users")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class Users : EntityObject
	{
		/// <summary>
		/// Only the four non-nullable scalars are set here, so PrintShopInfo keeps its default of
		/// null and every collection starts empty. A null name, password or short name throws from
		/// the matching setter. For example, CreateUsers(5, "a", null, "b") fails at Password after
		/// Id and Name are already set.
		/// </summary>
		public static Users CreateUsers(global::System.Int32 id, global::System.String name, global::System.String password, global::System.String shortName)
		{
			Users users = new Users();
			users.Id = id;
			users.Name = name;
			users.Password = password;
			users.ShortName = shortName;
			return users;
		}
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Id
		{
			get
			{
				return _Id;
			}
			// Id is the entity key the context uses to identify the row. Unlike the string
			// properties it needs no null check, and SetValidValue returns the int unchanged.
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
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				// The false argument rejects null for this non-nullable column with a
				// ConstraintException before the field changes. Password and ShortName behave the
				// same way.
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Password
		{
			get
			{
				return _Password;
			}
			set
			{
				OnPasswordChanging(value);
				ReportPropertyChanging("Password");
				_Password = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Password");
				OnPasswordChanged();
			}
		}
		private global::System.String _Password;
		partial void OnPasswordChanging(global::System.String value);
		partial void OnPasswordChanged();
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String ShortName
		{
			get
			{
				return _ShortName;
			}
			set
			{
				OnShortNameChanging(value);
				ReportPropertyChanging("ShortName");
				_ShortName = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("ShortName");
				OnShortNameChanged();
			}
		}
		private global::System.String _ShortName;
		partial void OnShortNameChanging(global::System.String value);
		partial void OnShortNameChanged();
		/// <summary>
		/// This is the only nullable scalar. IsNullable=true matches the Nullable&lt;bool&gt; type,
		/// and the single-argument SetValidValue passes null through without checks.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Boolean> PrintShopInfo
		{
			get
			{
				return _PrintShopInfo;
			}
			set
			{
				OnPrintShopInfoChanging(value);
				ReportPropertyChanging("PrintShopInfo");
				_PrintShopInfo = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("PrintShopInfo");
				OnPrintShopInfoChanged();
			}
		}
		private Nullable<global::System.Boolean> _PrintShopInfo;
		partial void OnPrintShopInfoChanging(Nullable<global::System.Boolean> value);
		partial void OnPrintShopInfoChanged();
		#region Navigation Properties
		
		/// <summary>
		/// Every collection property below has this shape. The getter asks the relationship manager
		/// for the EntityCollection of the named association and role, which is empty until the
		/// context loads or attaches related rows.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Bug_Users", "Bugs")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Bugs> Bugs
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bugs>("Model.FK_Bug_Users", "Bugs");
			}
			set
			{
				// Assigning null is ignored, so setting null cannot clear a collection. A non-null
				// collection goes to InitializeRelatedCollection, which DataContract
				// deserialization uses to restore the association.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bugs>("Model.FK_Bug_Users", "Bugs", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadGroups_Users", "DownloadGroups")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <DownloadGroups> DownloadGroups
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadGroups>("Model.FK_DownloadGroups_Users", "DownloadGroups");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadGroups>("Model.FK_DownloadGroups_Users", "DownloadGroups", value);
				}
			}
		}
		
		/// <summary>
		/// This is a second association between DownloadGroups and Users, followed through
		/// FK_DownloadGroups_Users1. It is kept apart from the DownloadGroups collection, and the
		/// two can hold different rows.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadGroups_Users1", "DownloadGroups")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <DownloadGroups> DownloadGroups1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadGroups>("Model.FK_DownloadGroups_Users1", "DownloadGroups");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadGroups>("Model.FK_DownloadGroups_Users1", "DownloadGroups", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_DownloadRelease_Users", "DownloadRelease")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <DownloadRelease> DownloadRelease
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Users", "DownloadRelease");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DownloadRelease>("Model.FK_DownloadRelease_Users", "DownloadRelease", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Users", "Downloads")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Downloads> Downloads
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Downloads>("Model.FK_Downloads_Users", "Downloads");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Downloads>("Model.FK_Downloads_Users", "Downloads", value);
				}
			}
		}
		
		/// <summary>
		/// Downloads1 follows FK_Downloads_Users1. A Downloads row can appear here, in Downloads,
		/// in both or in neither, depending on which of its user links point at this user.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Downloads_Users1", "Downloads")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Downloads> Downloads1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Downloads>("Model.FK_Downloads_Users1", "Downloads");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Downloads>("Model.FK_Downloads_Users1", "Downloads", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Profiles_Users", "Profiles")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Profiles> Profiles
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Profiles>("Model.FK_Profiles_Users", "Profiles");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Profiles>("Model.FK_Profiles_Users", "Profiles", value);
				}
			}
		}
		
		/// <summary>
		/// This is the opposite end of the association behind UpdateVersion.Users. Adding an
		/// UpdateVersion here or setting its Users property creates the same link, and the context
		/// keeps both sides consistent.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_UpdateVersion_Users", "UpdateVersion")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <UpdateVersion> UpdateVersion
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UpdateVersion>("Model.FK_UpdateVersion_Users", "UpdateVersion");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UpdateVersion>("Model.FK_UpdateVersion_Users", "UpdateVersion", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Vendors_Users", "Vendors")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Vendors> Vendors
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Vendors>("Model.FK_Vendors_Users", "Vendors");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Vendors>("Model.FK_Vendors_Users", "Vendors", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Users", "ZipFile")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <ZipFile> ZipFile
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZipFile>("Model.FK_ZipFile_Users", "ZipFile");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZipFile>("Model.FK_ZipFile_Users", "ZipFile", value);
				}
			}
		}
		
		/// <summary>
		/// ZipFile rows linked through FK_ZipFile_Users1 land here rather than in ZipFile, the same
		/// split as DownloadGroups1 and Downloads1.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_ZipFile_Users1", "ZipFile")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <ZipFile> ZipFile1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZipFile>("Model.FK_ZipFile_Users1", "ZipFile");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZipFile>("Model.FK_ZipFile_Users1", "ZipFile", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Clients_Users", "Clients")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Clients> Clients
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Clients>("Model.FK_Clients_Users", "Clients");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Clients>("Model.FK_Clients_Users", "Clients", value);
				}
			}
		}
		
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Groups_Users", "Groups")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Groups> Groups
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Groups>("Model.FK_Groups_Users", "Groups");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Groups>("Model.FK_Groups_Users", "Groups", value);
				}
			}
		}
		
		/// <summary>
		/// Like every navigation property here, this one is excluded from XML and SOAP
		/// serialization but included by the DataContract serializer. There, IsReference on the
		/// class writes this user once and refers back to it from each related entity.
		/// </summary>
		[EdmRelationshipNavigationPropertyAttribute("Model", "FK_Stores_Users", "Stores")]
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		public EntityCollection <Stores> Stores
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Stores>("Model.FK_Stores_Users", "Stores");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Stores>("Model.FK_Stores_Users", "Stores", value);
				}
			}
		}

		#endregion
	}
}
