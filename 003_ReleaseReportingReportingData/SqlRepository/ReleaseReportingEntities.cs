/*
 * Declares the model's foreign-key associations and the ObjectContext that queries and saves every
 * entity class in this namespace. Each assembly-level EdmRelationship attribute gives an
 * association name, two role names and their types, always a zero-or-one end and a many end.
 * Navigation properties such as OrderItems.Orders find them by the same "Model.FK_..." name and
 * role. ReleaseReportingEntities opens a connection, turns on lazy loading and runs the
 * OnContextCreated hook. Its ObjectSet properties create each set once and cache it, the AddTo
 * methods queue new objects for insert by SaveChanges, and IsDownloadExists runs a store function
 * returning ResultSet entities.
 */
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Model", "FK_AdFileStatistics_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "AdFileStatistics", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.AdFileStatistics))]
[assembly: EdmRelationshipAttribute("Model", "FK_Address_AddressType", "AddressType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.AddressType), "Address", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Address))]
[assembly: EdmRelationshipAttribute("Model", "FK_Address_Orders", "Orders", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders), "Address", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Address))]
[assembly: EdmRelationshipAttribute("Model", "FK_Address_Stores", "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores), "Address", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Address))]
[assembly: EdmRelationshipAttribute("Model", "FK_Bug_BugStatus", "BugStatus", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.BugStatus), "Bugs", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Bugs))]
[assembly: EdmRelationshipAttribute("Model", "FK_Bug_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Bugs", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Bugs))]
[assembly: EdmRelationshipAttribute("Model", "FK_Category_Category", "Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category), "Category1", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category))]
[assembly: EdmRelationshipAttribute("Model", "FK_ClientAutoSyncDownload_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "ClientAutoSyncDownload", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ClientAutoSyncDownload))]
[assembly: EdmRelationshipAttribute("Model", "FK_ClientAutoSyncDownload_Downloads", "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads), "ClientAutoSyncDownload", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ClientAutoSyncDownload))]
[assembly: EdmRelationshipAttribute("Model", "FK_Clients_Category", "Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category), "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients))]
[assembly: EdmRelationshipAttribute("Model", "FK_Clients_Store", "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores), "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients))]
[assembly: EdmRelationshipAttribute("Model", "FK_Clients_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients))]
[assembly: EdmRelationshipAttribute("Model", "FK_Clients_Vendors", "Vendors", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Vendors), "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients))]
[assembly: EdmRelationshipAttribute("Model", "FK_CustomerPrintPoolSettings_PrintPool", "PrintPool", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool), "CustomerPrintPoolSettings", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.CustomerPrintPoolSettings))]
[assembly: EdmRelationshipAttribute("Model", "FK_CustomerPrintPoolSettings_Vendors", "Vendors", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Vendors), "CustomerPrintPoolSettings", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.CustomerPrintPoolSettings))]
[assembly: EdmRelationshipAttribute("Model", "FK_DORTELORReports_Status", "Status", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Status), "DORTELORReports", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DORTELORReports))]
[assembly: EdmRelationshipAttribute("Model", "FK_DigitalScreensStatus_Stores", "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores), "DigitalScreensStatus", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DigitalScreensStatus))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadGroups_Download_DownloadGroups", "DownloadGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups), "DownloadGroups_Download", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups_Download))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadGroups_Download_Downloads", "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads), "DownloadGroups_Download", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups_Download))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadGroups_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "DownloadGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadGroups_Users1", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "DownloadGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadGroups_Vendors", "Vendors", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Vendors), "DownloadGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadGroups))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadRelease_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "DownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadRelease_Downloads", "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads), "DownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadRelease_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "DownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadRelease_ZipFile", "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile), "DownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadSettingDetails_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "DownloadSettingDetails", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSettingDetails))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadSettingDetails_DownloadSetting", "DownloadSetting", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSetting), "DownloadSettingDetails", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSettingDetails))]
[assembly: EdmRelationshipAttribute("Model", "FK_DownloadSetting_DownloadSettingType", "DownloadSettingType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSettingType), "DownloadSetting", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSetting))]
[assembly: EdmRelationshipAttribute("Model", "FK_Downloads_Category", "Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category), "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads))]
[assembly: EdmRelationshipAttribute("Model", "FK_Downloads_DownloadType", "DownloadType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadType), "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads))]
[assembly: EdmRelationshipAttribute("Model", "FK_Downloads_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads))]
[assembly: EdmRelationshipAttribute("Model", "FK_Downloads_Users1", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads))]
[assembly: EdmRelationshipAttribute("Model", "FK_EasyDisplaySetting_DownloadSettingType", "DownloadSettingType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DownloadSettingType), "EasyDisplaySetting", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.EasyDisplaySetting))]
[assembly: EdmRelationshipAttribute("Model", "FK_FormatStatistics_Statistics", "Statistics", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Statistics), "FormatStatistics", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.FormatStatistics))]
[assembly: EdmRelationshipAttribute("Model", "FK_Groups_Profiles", "Profiles", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Profiles), "Groups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Groups))]
[assembly: EdmRelationshipAttribute("Model", "FK_Groups_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Groups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Groups))]
[assembly: EdmRelationshipAttribute("Model", "FK_LinkAddresses_Server", "Server", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Server), "LinkAddresses", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.LinkAddresses))]
[assembly: EdmRelationshipAttribute("Model", "FK_LinkAddresses_ZipFile", "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile), "LinkAddresses", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.LinkAddresses))]
[assembly: EdmRelationshipAttribute("Model", "FK_OrderItems_Orders", "Orders", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders), "OrderItems", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderItems))]
[assembly: EdmRelationshipAttribute("Model", "FK_Orders_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "Orders", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders))]
[assembly: EdmRelationshipAttribute("Model", "FK_Orders_OrderStatus", "OrderStatus", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.OrderStatus), "Orders", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders))]
[assembly: EdmRelationshipAttribute("Model", "FK_Orders_PrintPool", "PrintPool", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.PrintPool), "Orders", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Orders))]
[assembly: EdmRelationshipAttribute("Model", "FK_Profiles_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Profiles", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Profiles))]
[assembly: EdmRelationshipAttribute("Model", "FK_Profiles_Vendors", "Vendors", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Vendors), "Profiles", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Profiles))]
[assembly: EdmRelationshipAttribute("Model", "FK_QueuedDownloadRelease_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "QueuedDownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.QueuedDownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_QueuedDownloadRelease_Downloads", "Downloads", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Downloads), "QueuedDownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.QueuedDownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_QueuedDownloadRelease_ZipFile", "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile), "QueuedDownloadRelease", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.QueuedDownloadRelease))]
[assembly: EdmRelationshipAttribute("Model", "FK_Report_Bug", "Bugs", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Bugs), "Reports", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Reports))]
[assembly: EdmRelationshipAttribute("Model", "FK_Report_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "Reports", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Reports))]
[assembly: EdmRelationshipAttribute("Model", "FK_ReportsLive_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "ReportsLive", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ReportsLive))]
[assembly: EdmRelationshipAttribute("Model", "FK_ReportsLive_ZipFile", "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile), "ReportsLive", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ReportsLive))]
[assembly: EdmRelationshipAttribute("Model", "FK_Reports_InstallationStatus", "InstallationStatus", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.InstallationStatus), "Reports", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Reports))]
[assembly: EdmRelationshipAttribute("Model", "FK_Reports_Updates", "Updates", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates), "Reports", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Reports))]
[assembly: EdmRelationshipAttribute("Model", "FK_ScreensDigitalSignagePublication_DigitalSignagePublication", "DigitalSignagePublications", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.DigitalSignagePublications), "ScreensDigitalSignagePublications", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ScreensDigitalSignagePublications))]
[assembly: EdmRelationshipAttribute("Model", "FK_ScreensDigitalSignagePublication_Screens", "Screens", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Screens), "ScreensDigitalSignagePublications", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ScreensDigitalSignagePublications))]
[assembly: EdmRelationshipAttribute("Model", "FK_Screens_Stores", "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores), "Screens", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Screens))]
[assembly: EdmRelationshipAttribute("Model", "FK_Server_Category_Category", "Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category), "Server_Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Server_Category))]
[assembly: EdmRelationshipAttribute("Model", "FK_Server_Category_Server", "Server", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Server), "Server_Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Server_Category))]
[assembly: EdmRelationshipAttribute("Model", "FK_Server_ServerCategory", "ServerCategory", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ServerCategory), "Server", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Server))]
[assembly: EdmRelationshipAttribute("Model", "FK_Setting_SettingType", "SettingType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.SettingType), "Setting", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Setting))]
[assembly: EdmRelationshipAttribute("Model", "FK_Statistics_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "Statistics", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Statistics))]
[assembly: EdmRelationshipAttribute("Model", "FK_StoresGroups_Groups", "Groups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Groups), "StoresGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.StoresGroups))]
[assembly: EdmRelationshipAttribute("Model", "FK_StoresGroups_Stores", "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores), "StoresGroups", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.StoresGroups))]
[assembly: EdmRelationshipAttribute("Model", "FK_Stores_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Stores", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Stores))]
[assembly: EdmRelationshipAttribute("Model", "FK_UpdateRelease_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "UpdateReleases", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateReleases))]
[assembly: EdmRelationshipAttribute("Model", "FK_UpdateRelease_Updates", "Updates", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates), "UpdateReleases", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateReleases))]
[assembly: EdmRelationshipAttribute("Model", "FK_UpdateVersion_Update", "Updates", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Updates), "UpdateVersion", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateVersion))]
[assembly: EdmRelationshipAttribute("Model", "FK_UpdateVersion_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "UpdateVersion", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.UpdateVersion))]
[assembly: EdmRelationshipAttribute("Model", "FK_Vendors_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "Vendors", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Vendors))]
[assembly: EdmRelationshipAttribute("Model", "FK_Version_Clients", "Clients", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Clients), "Versions", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Versions))]
[assembly: EdmRelationshipAttribute("Model", "FK_Versions_VersionType", "VersionType", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.VersionType), "Versions", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Versions))]
[assembly: EdmRelationshipAttribute("Model", "FK_ZipFileContents_ZipFile", "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile), "ZipFileContents", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFileContents))]
[assembly: EdmRelationshipAttribute("Model", "FK_ZipFile_Category", "Category", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Category), "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile))]
[assembly: EdmRelationshipAttribute("Model", "FK_ZipFile_Users", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile))]
[assembly: EdmRelationshipAttribute("Model", "FK_ZipFile_Users1", "Users", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.Users), "ZipFile", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Melrania.ReleaseReporting.ReportingData.SqlRepository.ZipFile))]

#endregion

namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    #region Contexts
    
    public partial class ReleaseReportingEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Resolves the connection string named ReleaseReportingEntities from the application
        /// configuration. The second argument is the default container name, which lets the bare
        /// set names used below ("Clients", "Orders" and so on) resolve without a container prefix.
        /// </summary>
        public ReleaseReportingEntities() : base("name=ReleaseReportingEntities", "ReleaseReportingEntities")
        {
            // With lazy loading on, reading a navigation property such as OrderItems.Orders or
            // Profiles.Vendors on a tracked entity can fetch the related row with its own query
            // instead of returning null.
            this.ContextOptions.LazyLoadingEnabled = true;
            // Partial-method call: if no other part of the class implements OnContextCreated, the
            // compiler removes this call. Otherwise the implementation runs after the options are
            // set, the same way in all three constructors.
            OnContextCreated();
        }
    
        /// <summary>
        /// Takes either a full entity connection string or a "name=..." reference; the container
        /// name and lazy-loading setting are the same as in the parameterless constructor.
        /// </summary>
        public ReleaseReportingEntities(string connectionString) : base(connectionString, "ReleaseReportingEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Builds the context over an EntityConnection the caller has already created, for example
        /// to share one connection between contexts.
        /// </summary>
        public ReleaseReportingEntities(EntityConnection connection) : base(connection, "ReleaseReportingEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        #endregion
    
        #region Partial Methods
    
        /// <summary>
        /// Declared without a body; another part of this partial class may supply one to run extra
        /// setup on every new context.
        /// </summary>
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// Each ObjectSet property follows one pattern: CreateObjectSet runs on the first read and
        /// the result is cached, so every later read on this context returns the same set. LINQ
        /// queries built on it run when they are enumerated. AdFileStatistics is the many end of
        /// FK_AdFileStatistics_Clients.
        /// </summary>
        public ObjectSet<AdFileStatistics> AdFileStatistics
        {
            get
            {
                // The backing field is null only before the first read, so the set is created once
                // per context instance.
                if ((_AdFileStatistics == null))
                {
                    // The string must equal an entity set name in the ReleaseReportingEntities
                    // container; CreateObjectSet throws if no such set exists.
                    _AdFileStatistics = base.CreateObjectSet<AdFileStatistics>("AdFileStatistics");
                }
                return _AdFileStatistics;
            }
        }
        /// <summary>
        /// Cache for the set; never reset, so it lives as long as the context does.
        /// </summary>
        private ObjectSet<AdFileStatistics> _AdFileStatistics;
    
        /// <summary>
        /// Address rows are the many end of three associations (FK_Address_AddressType,
        /// FK_Address_Orders, FK_Address_Stores), so one address can point at a type, an order and
        /// a store at once, each optional.
        /// </summary>
        public ObjectSet<Address> Address
        {
            get
            {
                if ((_Address == null))
                {
                    _Address = base.CreateObjectSet<Address>("Address");
                }
                return _Address;
            }
        }
        private ObjectSet<Address> _Address;
    
        /// <summary>
        /// Lookup side of FK_Address_AddressType: one AddressType may be shared by many Address
        /// rows, and an Address refers to at most one type.
        /// </summary>
        public ObjectSet<AddressType> AddressType
        {
            get
            {
                if ((_AddressType == null))
                {
                    _AddressType = base.CreateObjectSet<AddressType>("AddressType");
                }
                return _AddressType;
            }
        }
        private ObjectSet<AddressType> _AddressType;
    
        /// <summary>
        /// Zero-or-one end of FK_Bug_BugStatus; many Bugs may share one status.
        /// </summary>
        public ObjectSet<BugStatus> BugStatus
        {
            get
            {
                if ((_BugStatus == null))
                {
                    _BugStatus = base.CreateObjectSet<BugStatus>("BugStatus");
                }
                return _BugStatus;
            }
        }
        private ObjectSet<BugStatus> _BugStatus;
    
        /// <summary>
        /// Bugs depend on two principals, BugStatus and Users, and are themselves the principal of
        /// Reports through FK_Report_Bug.
        /// </summary>
        public ObjectSet<Bugs> Bugs
        {
            get
            {
                if ((_Bugs == null))
                {
                    _Bugs = base.CreateObjectSet<Bugs>("Bugs");
                }
                return _Bugs;
            }
        }
        private ObjectSet<Bugs> _Bugs;
    
        /// <summary>
        /// Category refers to itself through FK_Category_Category, whose many role is Category1, so
        /// a category can point at one other category and be pointed at by many. It also heads
        /// Clients, Downloads, ZipFile and Server_Category rows.
        /// </summary>
        public ObjectSet<Category> Category
        {
            get
            {
                if ((_Category == null))
                {
                    _Category = base.CreateObjectSet<Category>("Category");
                }
                return _Category;
            }
        }
        private ObjectSet<Category> _Category;
    
        /// <summary>
        /// No association names CleanUpData, so rows in this set are queried and saved on their
        /// own, with no navigation to other sets.
        /// </summary>
        public ObjectSet<CleanUpData> CleanUpData
        {
            get
            {
                if ((_CleanUpData == null))
                {
                    _CleanUpData = base.CreateObjectSet<CleanUpData>("CleanUpData");
                }
                return _CleanUpData;
            }
        }
        private ObjectSet<CleanUpData> _CleanUpData;
    
        /// <summary>
        /// Each row is the many end of one association to Clients and one to Downloads, so it links
        /// at most one client to at most one download.
        /// </summary>
        public ObjectSet<ClientAutoSyncDownload> ClientAutoSyncDownload
        {
            get
            {
                if ((_ClientAutoSyncDownload == null))
                {
                    _ClientAutoSyncDownload = base.CreateObjectSet<ClientAutoSyncDownload>("ClientAutoSyncDownload");
                }
                return _ClientAutoSyncDownload;
            }
        }
        private ObjectSet<ClientAutoSyncDownload> _ClientAutoSyncDownload;
    
        /// <summary>
        /// Clients is the zero-or-one end for AdFileStatistics, ClientAutoSyncDownload,
        /// DownloadRelease, DownloadSettingDetails, Orders, QueuedDownloadRelease, Reports,
        /// ReportsLive, Statistics, UpdateReleases and Versions. It is also the many end toward
        /// Category, Stores, Users and Vendors.
        /// </summary>
        public ObjectSet<Clients> Clients
        {
            get
            {
                if ((_Clients == null))
                {
                    _Clients = base.CreateObjectSet<Clients>("Clients");
                }
                return _Clients;
            }
        }
        private ObjectSet<Clients> _Clients;
    
        /// <summary>
        /// Many end of FK_CustomerPrintPoolSettings_PrintPool and
        /// FK_CustomerPrintPoolSettings_Vendors, tying each settings row to at most one print pool
        /// and one vendor.
        /// </summary>
        public ObjectSet<CustomerPrintPoolSettings> CustomerPrintPoolSettings
        {
            get
            {
                if ((_CustomerPrintPoolSettings == null))
                {
                    _CustomerPrintPoolSettings = base.CreateObjectSet<CustomerPrintPoolSettings>("CustomerPrintPoolSettings");
                }
                return _CustomerPrintPoolSettings;
            }
        }
        private ObjectSet<CustomerPrintPoolSettings> _CustomerPrintPoolSettings;
    
        /// <summary>
        /// Each row can reference one Status through FK_DORTELORReports_Status, and one Status may
        /// be shared by many rows here.
        /// </summary>
        public ObjectSet<DORTELORReports> DORTELORReports
        {
            get
            {
                if ((_DORTELORReports == null))
                {
                    _DORTELORReports = base.CreateObjectSet<DORTELORReports>("DORTELORReports");
                }
                return _DORTELORReports;
            }
        }
        private ObjectSet<DORTELORReports> _DORTELORReports;
    
        /// <summary>
        /// Many end of FK_DigitalScreensStatus_Stores, so each status row belongs to at most one
        /// store.
        /// </summary>
        public ObjectSet<DigitalScreensStatus> DigitalScreensStatus
        {
            get
            {
                if ((_DigitalScreensStatus == null))
                {
                    _DigitalScreensStatus = base.CreateObjectSet<DigitalScreensStatus>("DigitalScreensStatus");
                }
                return _DigitalScreensStatus;
            }
        }
        private ObjectSet<DigitalScreensStatus> _DigitalScreensStatus;
    
        /// <summary>
        /// Principal of ScreensDigitalSignagePublications, the link set that pairs publications
        /// with Screens; a publication reaches its screens through that set.
        /// </summary>
        public ObjectSet<DigitalSignagePublications> DigitalSignagePublications
        {
            get
            {
                if ((_DigitalSignagePublications == null))
                {
                    _DigitalSignagePublications = base.CreateObjectSet<DigitalSignagePublications>("DigitalSignagePublications");
                }
                return _DigitalSignagePublications;
            }
        }
        private ObjectSet<DigitalSignagePublications> _DigitalSignagePublications;
    
        /// <summary>
        /// No association names this type, so its rows are read and written independently of every
        /// other set, ZipFile included.
        /// </summary>
        public ObjectSet<DisabledZipsInfo> DisabledZipsInfo
        {
            get
            {
                if ((_DisabledZipsInfo == null))
                {
                    _DisabledZipsInfo = base.CreateObjectSet<DisabledZipsInfo>("DisabledZipsInfo");
                }
                return _DisabledZipsInfo;
            }
        }
        private ObjectSet<DisabledZipsInfo> _DisabledZipsInfo;
    
        /// <summary>
        /// DownloadGroups is the many end toward Users twice (FK_DownloadGroups_Users and
        /// FK_DownloadGroups_Users1, two separate links) and toward Vendors, and it heads
        /// DownloadGroups_Download.
        /// </summary>
        public ObjectSet<DownloadGroups> DownloadGroups
        {
            get
            {
                if ((_DownloadGroups == null))
                {
                    _DownloadGroups = base.CreateObjectSet<DownloadGroups>("DownloadGroups");
                }
                return _DownloadGroups;
            }
        }
        private ObjectSet<DownloadGroups> _DownloadGroups;
    
        /// <summary>
        /// Link rows that each pair at most one DownloadGroups row with at most one Downloads row;
        /// the downloads of a group are found by querying this set.
        /// </summary>
        public ObjectSet<DownloadGroups_Download> DownloadGroups_Download
        {
            get
            {
                if ((_DownloadGroups_Download == null))
                {
                    _DownloadGroups_Download = base.CreateObjectSet<DownloadGroups_Download>("DownloadGroups_Download");
                }
                return _DownloadGroups_Download;
            }
        }
        private ObjectSet<DownloadGroups_Download> _DownloadGroups_Download;
    
        /// <summary>
        /// A set with no associations; queries here touch only this type's own columns.
        /// </summary>
        public ObjectSet<DownloadHelper> DownloadHelper
        {
            get
            {
                if ((_DownloadHelper == null))
                {
                    _DownloadHelper = base.CreateObjectSet<DownloadHelper>("DownloadHelper");
                }
                return _DownloadHelper;
            }
        }
        private ObjectSet<DownloadHelper> _DownloadHelper;
    
        /// <summary>
        /// DownloadRelease has four optional parents, Clients, Downloads, Users and ZipFile, each
        /// through its own FK_DownloadRelease_* association.
        /// </summary>
        public ObjectSet<DownloadRelease> DownloadRelease
        {
            get
            {
                if ((_DownloadRelease == null))
                {
                    _DownloadRelease = base.CreateObjectSet<DownloadRelease>("DownloadRelease");
                }
                return _DownloadRelease;
            }
        }
        private ObjectSet<DownloadRelease> _DownloadRelease;
    
        /// <summary>
        /// DownloadSetting heads DownloadSettingDetails and is the many end of
        /// FK_DownloadSetting_DownloadSettingType.
        /// </summary>
        public ObjectSet<DownloadSetting> DownloadSetting
        {
            get
            {
                if ((_DownloadSetting == null))
                {
                    _DownloadSetting = base.CreateObjectSet<DownloadSetting>("DownloadSetting");
                }
                return _DownloadSetting;
            }
        }
        private ObjectSet<DownloadSetting> _DownloadSetting;
    
        /// <summary>
        /// Many end toward both DownloadSetting and Clients, so a detail row binds at most one
        /// setting to at most one client.
        /// </summary>
        public ObjectSet<DownloadSettingDetails> DownloadSettingDetails
        {
            get
            {
                if ((_DownloadSettingDetails == null))
                {
                    _DownloadSettingDetails = base.CreateObjectSet<DownloadSettingDetails>("DownloadSettingDetails");
                }
                return _DownloadSettingDetails;
            }
        }
        private ObjectSet<DownloadSettingDetails> _DownloadSettingDetails;
    
        /// <summary>
        /// Lookup shared by DownloadSetting and EasyDisplaySetting, which point at it through
        /// separate associations.
        /// </summary>
        public ObjectSet<DownloadSettingType> DownloadSettingType
        {
            get
            {
                if ((_DownloadSettingType == null))
                {
                    _DownloadSettingType = base.CreateObjectSet<DownloadSettingType>("DownloadSettingType");
                }
                return _DownloadSettingType;
            }
        }
        private ObjectSet<DownloadSettingType> _DownloadSettingType;
    
        /// <summary>
        /// Zero-or-one end of FK_Downloads_DownloadType; many downloads can share one type.
        /// </summary>
        public ObjectSet<DownloadType> DownloadType
        {
            get
            {
                if ((_DownloadType == null))
                {
                    _DownloadType = base.CreateObjectSet<DownloadType>("DownloadType");
                }
                return _DownloadType;
            }
        }
        private ObjectSet<DownloadType> _DownloadType;
    
        /// <summary>
        /// Downloads refer to Category, DownloadType and Users twice (FK_Downloads_Users and
        /// FK_Downloads_Users1). They head ClientAutoSyncDownload, DownloadGroups_Download,
        /// DownloadRelease and QueuedDownloadRelease.
        /// </summary>
        public ObjectSet<Downloads> Downloads
        {
            get
            {
                if ((_Downloads == null))
                {
                    _Downloads = base.CreateObjectSet<Downloads>("Downloads");
                }
                return _Downloads;
            }
        }
        private ObjectSet<Downloads> _Downloads;
    
        /// <summary>
        /// No association names this type, so it has no navigation in either direction.
        /// </summary>
        public ObjectSet<EasyDisplayPrinterAndTray> EasyDisplayPrinterAndTray
        {
            get
            {
                if ((_EasyDisplayPrinterAndTray == null))
                {
                    _EasyDisplayPrinterAndTray = base.CreateObjectSet<EasyDisplayPrinterAndTray>("EasyDisplayPrinterAndTray");
                }
                return _EasyDisplayPrinterAndTray;
            }
        }
        private ObjectSet<EasyDisplayPrinterAndTray> _EasyDisplayPrinterAndTray;
    
        /// <summary>
        /// Many end of FK_EasyDisplaySetting_DownloadSettingType and of no other association.
        /// </summary>
        public ObjectSet<EasyDisplaySetting> EasyDisplaySetting
        {
            get
            {
                if ((_EasyDisplaySetting == null))
                {
                    _EasyDisplaySetting = base.CreateObjectSet<EasyDisplaySetting>("EasyDisplaySetting");
                }
                return _EasyDisplaySetting;
            }
        }
        private ObjectSet<EasyDisplaySetting> _EasyDisplaySetting;
    
        /// <summary>
        /// Child rows of Statistics via FK_FormatStatistics_Statistics, at most one parent each.
        /// </summary>
        public ObjectSet<FormatStatistics> FormatStatistics
        {
            get
            {
                if ((_FormatStatistics == null))
                {
                    _FormatStatistics = base.CreateObjectSet<FormatStatistics>("FormatStatistics");
                }
                return _FormatStatistics;
            }
        }
        private ObjectSet<FormatStatistics> _FormatStatistics;
    
        /// <summary>
        /// Groups point at one Profiles row and one Users row, and they head StoresGroups, the link
        /// set that pairs groups with stores.
        /// </summary>
        public ObjectSet<Groups> Groups
        {
            get
            {
                if ((_Groups == null))
                {
                    _Groups = base.CreateObjectSet<Groups>("Groups");
                }
                return _Groups;
            }
        }
        private ObjectSet<Groups> _Groups;
    
        /// <summary>
        /// Backs the Information entity class; no association names it, so queries here read only
        /// its own five columns.
        /// </summary>
        public ObjectSet<Information> Information
        {
            get
            {
                if ((_Information == null))
                {
                    _Information = base.CreateObjectSet<Information>("Information");
                }
                return _Information;
            }
        }
        private ObjectSet<Information> _Information;
    
        /// <summary>
        /// Lookup for Reports through FK_Reports_InstallationStatus; the InstallationStatus class
        /// has only scalar properties, so a status object has no property leading to its reports.
        /// </summary>
        public ObjectSet<InstallationStatus> InstallationStatus
        {
            get
            {
                if ((_InstallationStatus == null))
                {
                    _InstallationStatus = base.CreateObjectSet<InstallationStatus>("InstallationStatus");
                }
                return _InstallationStatus;
            }
        }
        private ObjectSet<InstallationStatus> _InstallationStatus;
    
        /// <summary>
        /// LinkAddresses rows are the many end toward both Server and ZipFile.
        /// </summary>
        public ObjectSet<LinkAddresses> LinkAddresses
        {
            get
            {
                if ((_LinkAddresses == null))
                {
                    _LinkAddresses = base.CreateObjectSet<LinkAddresses>("LinkAddresses");
                }
                return _LinkAddresses;
            }
        }
        private ObjectSet<LinkAddresses> _LinkAddresses;
    
        /// <summary>
        /// Log entries with no associations; rows added through AddToLogg reach the database only
        /// when SaveChanges runs, like any other set.
        /// </summary>
        public ObjectSet<Logg> Logg
        {
            get
            {
                if ((_Logg == null))
                {
                    _Logg = base.CreateObjectSet<Logg>("Logg");
                }
                return _Logg;
            }
        }
        private ObjectSet<Logg> _Logg;
    
        /// <summary>
        /// Order lines; OrderItems.Orders reads the FK_OrderItems_Orders reference, and with lazy
        /// loading on it can fetch the order on first access.
        /// </summary>
        public ObjectSet<OrderItems> OrderItems
        {
            get
            {
                if ((_OrderItems == null))
                {
                    _OrderItems = base.CreateObjectSet<OrderItems>("OrderItems");
                }
                return _OrderItems;
            }
        }
        private ObjectSet<OrderItems> _OrderItems;
    
        /// <summary>
        /// Lookup side of FK_Orders_OrderStatus, shared by many orders.
        /// </summary>
        public ObjectSet<OrderStatus> OrderStatus
        {
            get
            {
                if ((_OrderStatus == null))
                {
                    _OrderStatus = base.CreateObjectSet<OrderStatus>("OrderStatus");
                }
                return _OrderStatus;
            }
        }
        private ObjectSet<OrderStatus> _OrderStatus;
    
        /// <summary>
        /// Orders point at Clients, OrderStatus and PrintPool, and they are the principal for both
        /// OrderItems and Address.
        /// </summary>
        public ObjectSet<Orders> Orders
        {
            get
            {
                if ((_Orders == null))
                {
                    _Orders = base.CreateObjectSet<Orders>("Orders");
                }
                return _Orders;
            }
        }
        private ObjectSet<Orders> _Orders;
    
        /// <summary>
        /// PrintPool heads two sets, Orders and CustomerPrintPoolSettings.
        /// </summary>
        public ObjectSet<PrintPool> PrintPool
        {
            get
            {
                if ((_PrintPool == null))
                {
                    _PrintPool = base.CreateObjectSet<PrintPool>("PrintPool");
                }
                return _PrintPool;
            }
        }
        private ObjectSet<PrintPool> _PrintPool;
    
        /// <summary>
        /// Profiles are the many end toward Users and Vendors and the principal of Groups; only the
        /// Vendors link appears as a property on the class.
        /// </summary>
        public ObjectSet<Profiles> Profiles
        {
            get
            {
                if ((_Profiles == null))
                {
                    _Profiles = base.CreateObjectSet<Profiles>("Profiles");
                }
                return _Profiles;
            }
        }
        private ObjectSet<Profiles> _Profiles;
    
        /// <summary>
        /// Queue rows with optional links to Clients, Downloads and ZipFile, all three exposed as
        /// navigation properties on the QueuedDownloadRelease class.
        /// </summary>
        public ObjectSet<QueuedDownloadRelease> QueuedDownloadRelease
        {
            get
            {
                if ((_QueuedDownloadRelease == null))
                {
                    _QueuedDownloadRelease = base.CreateObjectSet<QueuedDownloadRelease>("QueuedDownloadRelease");
                }
                return _QueuedDownloadRelease;
            }
        }
        private ObjectSet<QueuedDownloadRelease> _QueuedDownloadRelease;
    
        /// <summary>
        /// Reports have four optional parents: Bugs, Clients, InstallationStatus and Updates.
        /// </summary>
        public ObjectSet<Reports> Reports
        {
            get
            {
                if ((_Reports == null))
                {
                    _Reports = base.CreateObjectSet<Reports>("Reports");
                }
                return _Reports;
            }
        }
        private ObjectSet<Reports> _Reports;
    
        /// <summary>
        /// ReportsLive rows are the many end toward Clients and ZipFile.
        /// </summary>
        public ObjectSet<ReportsLive> ReportsLive
        {
            get
            {
                if ((_ReportsLive == null))
                {
                    _ReportsLive = base.CreateObjectSet<ReportsLive>("ReportsLive");
                }
                return _ReportsLive;
            }
        }
        private ObjectSet<ReportsLive> _ReportsLive;
    
        /// <summary>
        /// ResultSet is also the element type returned by IsDownloadExists below; no association
        /// names it.
        /// </summary>
        public ObjectSet<ResultSet> ResultSet
        {
            get
            {
                if ((_ResultSet == null))
                {
                    _ResultSet = base.CreateObjectSet<ResultSet>("ResultSet");
                }
                return _ResultSet;
            }
        }
        private ObjectSet<ResultSet> _ResultSet;
    
        /// <summary>
        /// Screens belong to at most one store through FK_Screens_Stores and head
        /// ScreensDigitalSignagePublications.
        /// </summary>
        public ObjectSet<Screens> Screens
        {
            get
            {
                if ((_Screens == null))
                {
                    _Screens = base.CreateObjectSet<Screens>("Screens");
                }
                return _Screens;
            }
        }
        private ObjectSet<Screens> _Screens;
    
        /// <summary>
        /// Link rows joining Screens and DigitalSignagePublications, each referencing at most one
        /// of each.
        /// </summary>
        public ObjectSet<ScreensDigitalSignagePublications> ScreensDigitalSignagePublications
        {
            get
            {
                if ((_ScreensDigitalSignagePublications == null))
                {
                    _ScreensDigitalSignagePublications = base.CreateObjectSet<ScreensDigitalSignagePublications>("ScreensDigitalSignagePublications");
                }
                return _ScreensDigitalSignagePublications;
            }
        }
        private ObjectSet<ScreensDigitalSignagePublications> _ScreensDigitalSignagePublications;
    
        /// <summary>
        /// Server points at one ServerCategory and heads both LinkAddresses and Server_Category.
        /// </summary>
        public ObjectSet<Server> Server
        {
            get
            {
                if ((_Server == null))
                {
                    _Server = base.CreateObjectSet<Server>("Server");
                }
                return _Server;
            }
        }
        private ObjectSet<Server> _Server;
    
        /// <summary>
        /// Lookup side of FK_Server_ServerCategory; a different type from the Server_Category link
        /// set below, despite the similar name.
        /// </summary>
        public ObjectSet<ServerCategory> ServerCategory
        {
            get
            {
                if ((_ServerCategory == null))
                {
                    _ServerCategory = base.CreateObjectSet<ServerCategory>("ServerCategory");
                }
                return _ServerCategory;
            }
        }
        private ObjectSet<ServerCategory> _ServerCategory;
    
        /// <summary>
        /// Link rows pairing Server with Category, as opposed to the ServerCategory lookup above.
        /// </summary>
        public ObjectSet<Server_Category> Server_Category
        {
            get
            {
                if ((_Server_Category == null))
                {
                    _Server_Category = base.CreateObjectSet<Server_Category>("Server_Category");
                }
                return _Server_Category;
            }
        }
        private ObjectSet<Server_Category> _Server_Category;
    
        /// <summary>
        /// Many end of FK_Setting_SettingType.
        /// </summary>
        public ObjectSet<Setting> Setting
        {
            get
            {
                if ((_Setting == null))
                {
                    _Setting = base.CreateObjectSet<Setting>("Setting");
                }
                return _Setting;
            }
        }
        private ObjectSet<Setting> _Setting;
    
        /// <summary>
        /// Lookup shared by many Setting rows.
        /// </summary>
        public ObjectSet<SettingType> SettingType
        {
            get
            {
                if ((_SettingType == null))
                {
                    _SettingType = base.CreateObjectSet<SettingType>("SettingType");
                }
                return _SettingType;
            }
        }
        private ObjectSet<SettingType> _SettingType;
    
        /// <summary>
        /// Statistics rows belong to at most one client and own many FormatStatistics rows.
        /// </summary>
        public ObjectSet<Statistics> Statistics
        {
            get
            {
                if ((_Statistics == null))
                {
                    _Statistics = base.CreateObjectSet<Statistics>("Statistics");
                }
                return _Statistics;
            }
        }
        private ObjectSet<Statistics> _Statistics;
    
        /// <summary>
        /// Lookup used only by DORTELORReports, through FK_DORTELORReports_Status.
        /// </summary>
        public ObjectSet<Status> Status
        {
            get
            {
                if ((_Status == null))
                {
                    _Status = base.CreateObjectSet<Status>("Status");
                }
                return _Status;
            }
        }
        private ObjectSet<Status> _Status;
    
        /// <summary>
        /// No association ties StoreInformation to Stores or to any other set.
        /// </summary>
        public ObjectSet<StoreInformation> StoreInformation
        {
            get
            {
                if ((_StoreInformation == null))
                {
                    _StoreInformation = base.CreateObjectSet<StoreInformation>("StoreInformation");
                }
                return _StoreInformation;
            }
        }
        private ObjectSet<StoreInformation> _StoreInformation;
    
        /// <summary>
        /// Stores belong to at most one user and head Address, Clients, DigitalScreensStatus,
        /// Screens and StoresGroups.
        /// </summary>
        public ObjectSet<Stores> Stores
        {
            get
            {
                if ((_Stores == null))
                {
                    _Stores = base.CreateObjectSet<Stores>("Stores");
                }
                return _Stores;
            }
        }
        private ObjectSet<Stores> _Stores;
    
        /// <summary>
        /// Link rows pairing at most one store with at most one group.
        /// </summary>
        public ObjectSet<StoresGroups> StoresGroups
        {
            get
            {
                if ((_StoresGroups == null))
                {
                    _StoresGroups = base.CreateObjectSet<StoresGroups>("StoresGroups");
                }
                return _StoresGroups;
            }
        }
        private ObjectSet<StoresGroups> _StoresGroups;
    
        /// <summary>
        /// A set with no associations in the model.
        /// </summary>
        public ObjectSet<TempMachine> TempMachine
        {
            get
            {
                if ((_TempMachine == null))
                {
                    _TempMachine = base.CreateObjectSet<TempMachine>("TempMachine");
                }
                return _TempMachine;
            }
        }
        private ObjectSet<TempMachine> _TempMachine;
    
        /// <summary>
        /// Many end toward Clients and Updates; both FK_UpdateRelease_* associations use
        /// UpdateReleases as the many role.
        /// </summary>
        public ObjectSet<UpdateReleases> UpdateReleases
        {
            get
            {
                if ((_UpdateReleases == null))
                {
                    _UpdateReleases = base.CreateObjectSet<UpdateReleases>("UpdateReleases");
                }
                return _UpdateReleases;
            }
        }
        private ObjectSet<UpdateReleases> _UpdateReleases;
    
        /// <summary>
        /// Many end toward Updates (FK_UpdateVersion_Update) and Users.
        /// </summary>
        public ObjectSet<UpdateVersion> UpdateVersion
        {
            get
            {
                if ((_UpdateVersion == null))
                {
                    _UpdateVersion = base.CreateObjectSet<UpdateVersion>("UpdateVersion");
                }
                return _UpdateVersion;
            }
        }
        private ObjectSet<UpdateVersion> _UpdateVersion;
    
        /// <summary>
        /// Updates head three sets: Reports, UpdateReleases and UpdateVersion.
        /// </summary>
        public ObjectSet<Updates> Updates
        {
            get
            {
                if ((_Updates == null))
                {
                    _Updates = base.CreateObjectSet<Updates>("Updates");
                }
                return _Updates;
            }
        }
        private ObjectSet<Updates> _Updates;
    
        /// <summary>
        /// Users are the zero-or-one end of more associations than any other type: Bugs, Clients,
        /// DownloadGroups twice, DownloadRelease, Downloads twice, Groups, Profiles, Stores,
        /// UpdateVersion, Vendors and ZipFile twice.
        /// </summary>
        public ObjectSet<Users> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = base.CreateObjectSet<Users>("Users");
                }
                return _Users;
            }
        }
        private ObjectSet<Users> _Users;
    
        /// <summary>
        /// Vendors belong to at most one user and head Clients, CustomerPrintPoolSettings,
        /// DownloadGroups and Profiles; Profiles.Vendors navigates the last of these.
        /// </summary>
        public ObjectSet<Vendors> Vendors
        {
            get
            {
                if ((_Vendors == null))
                {
                    _Vendors = base.CreateObjectSet<Vendors>("Vendors");
                }
                return _Vendors;
            }
        }
        private ObjectSet<Vendors> _Vendors;
    
        /// <summary>
        /// Lookup for Versions through FK_Versions_VersionType.
        /// </summary>
        public ObjectSet<VersionType> VersionType
        {
            get
            {
                if ((_VersionType == null))
                {
                    _VersionType = base.CreateObjectSet<VersionType>("VersionType");
                }
                return _VersionType;
            }
        }
        private ObjectSet<VersionType> _VersionType;
    
        /// <summary>
        /// Many end toward Clients (FK_Version_Clients) and VersionType.
        /// </summary>
        public ObjectSet<Versions> Versions
        {
            get
            {
                if ((_Versions == null))
                {
                    _Versions = base.CreateObjectSet<Versions>("Versions");
                }
                return _Versions;
            }
        }
        private ObjectSet<Versions> _Versions;
    
        /// <summary>
        /// ZipFile belongs to Category and to Users twice, and heads DownloadRelease,
        /// LinkAddresses, QueuedDownloadRelease, ReportsLive and ZipFileContents.
        /// </summary>
        public ObjectSet<ZipFile> ZipFile
        {
            get
            {
                if ((_ZipFile == null))
                {
                    _ZipFile = base.CreateObjectSet<ZipFile>("ZipFile");
                }
                return _ZipFile;
            }
        }
        private ObjectSet<ZipFile> _ZipFile;
    
        /// <summary>
        /// Child rows of ZipFile through FK_ZipFileContents_ZipFile.
        /// </summary>
        public ObjectSet<ZipFileContents> ZipFileContents
        {
            get
            {
                if ((_ZipFileContents == null))
                {
                    _ZipFileContents = base.CreateObjectSet<ZipFileContents>("ZipFileContents");
                }
                return _ZipFileContents;
            }
        }
        private ObjectSet<ZipFileContents> _ZipFileContents;
    
        /// <summary>
        /// Last set of the context; it has no associations, so its rows stand alone.
        /// </summary>
        public ObjectSet<ZipLogg> ZipLogg
        {
            get
            {
                if ((_ZipLogg == null))
                {
                    _ZipLogg = base.CreateObjectSet<ZipLogg>("ZipLogg");
                }
                return _ZipLogg;
            }
        }
        private ObjectSet<ZipLogg> _ZipLogg;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Each AddTo method passes its set name to the base AddObject, which puts the object in
        /// the Added state along with any untracked objects related to it. Nothing is written until
        /// SaveChanges inserts the row and, on success, moves the object to Unchanged.
        /// </summary>
        public void AddToAdFileStatistics(AdFileStatistics adFileStatistics)
        {
            base.AddObject("AdFileStatistics", adFileStatistics);
        }
    
        /// <summary>
        /// An Address added together with a new order or store is inserted after them, since
        /// SaveChanges orders inserts so that zero-or-one ends exist first.
        /// </summary>
        public void AddToAddress(Address address)
        {
            base.AddObject("Address", address);
        }
    
        /// <summary>
        /// Until SaveChanges, the added type carries a temporary EntityKey, which is replaced by a
        /// permanent one when the row is saved.
        /// </summary>
        public void AddToAddressType(AddressType addressType)
        {
            base.AddObject("AddressType", addressType);
        }
    
        /// <summary>
        /// Calling DeleteObject or Detach on the added status before SaveChanges drops it without
        /// any insert.
        /// </summary>
        public void AddToBugStatus(BugStatus bugStatus)
        {
            base.AddObject("BugStatus", bugStatus);
        }
    
        /// <summary>
        /// If SaveChanges throws, the bug stays in the Added state on this context, and a later
        /// SaveChanges attempts the insert again.
        /// </summary>
        public void AddToBugs(Bugs bugs)
        {
            base.AddObject("Bugs", bugs);
        }
    
        /// <summary>
        /// A new category that references another new category through FK_Category_Category is
        /// inserted after the one it references.
        /// </summary>
        public void AddToCategory(Category category)
        {
            base.AddObject("Category", category);
        }
    
        /// <summary>
        /// Adds a standalone row; with no associations, nothing else is pulled into the context
        /// with it.
        /// </summary>
        public void AddToCleanUpData(CleanUpData cleanUpData)
        {
            base.AddObject("CleanUpData", cleanUpData);
        }
    
        /// <summary>
        /// Related Clients or Downloads objects that are not yet tracked are added too and inserted
        /// as new rows, so existing ones must already be attached to be linked rather than copied.
        /// </summary>
        public void AddToClientAutoSyncDownload(ClientAutoSyncDownload clientAutoSyncDownload)
        {
            base.AddObject("ClientAutoSyncDownload", clientAutoSyncDownload);
        }
    
        /// <summary>
        /// Adding a client also adds every untracked object reachable from it, which for this type
        /// can include orders, reports, statistics and more.
        /// </summary>
        public void AddToClients(Clients clients)
        {
            base.AddObject("Clients", clients);
        }
    
        /// <summary>
        /// Inserted after any new PrintPool or Vendors object it references in the same save.
        /// </summary>
        public void AddToCustomerPrintPoolSettings(CustomerPrintPoolSettings customerPrintPoolSettings)
        {
            base.AddObject("CustomerPrintPoolSettings", customerPrintPoolSettings);
        }
    
        /// <summary>
        /// The referenced Status must already be tracked to link to a stored row; an untracked one
        /// is inserted as new.
        /// </summary>
        public void AddToDORTELORReports(DORTELORReports dORTELORReports)
        {
            base.AddObject("DORTELORReports", dORTELORReports);
        }
    
        /// <summary>
        /// Queues the status row for insert; its store link travels through
        /// FK_DigitalScreensStatus_Stores.
        /// </summary>
        public void AddToDigitalScreensStatus(DigitalScreensStatus digitalScreensStatus)
        {
            base.AddObject("DigitalScreensStatus", digitalScreensStatus);
        }
    
        /// <summary>
        /// A new publication added together with new link rows in ScreensDigitalSignagePublications
        /// is inserted before them.
        /// </summary>
        public void AddToDigitalSignagePublications(DigitalSignagePublications digitalSignagePublications)
        {
            base.AddObject("DigitalSignagePublications", digitalSignagePublications);
        }
    
        /// <summary>
        /// Standalone insert; no related objects come with it.
        /// </summary>
        public void AddToDisabledZipsInfo(DisabledZipsInfo disabledZipsInfo)
        {
            base.AddObject("DisabledZipsInfo", disabledZipsInfo);
        }
    
        /// <summary>
        /// The two user links (FK_DownloadGroups_Users and FK_DownloadGroups_Users1) are saved
        /// independently of each other, so they may name the same user or different ones.
        /// </summary>
        public void AddToDownloadGroups(DownloadGroups downloadGroups)
        {
            base.AddObject("DownloadGroups", downloadGroups);
        }
    
        /// <summary>
        /// Untracked DownloadGroups or Downloads objects on a new link row are added with it,
        /// creating new groups or downloads rather than linking to stored ones.
        /// </summary>
        public void AddToDownloadGroups_Download(DownloadGroups_Download downloadGroups_Download)
        {
            base.AddObject("DownloadGroups_Download", downloadGroups_Download);
        }
    
        /// <summary>
        /// Queues a row for a set with no associations.
        /// </summary>
        public void AddToDownloadHelper(DownloadHelper downloadHelper)
        {
            base.AddObject("DownloadHelper", downloadHelper);
        }
    
        /// <summary>
        /// Any of its up to four parents that are new are inserted before it within the same
        /// SaveChanges.
        /// </summary>
        public void AddToDownloadRelease(DownloadRelease downloadRelease)
        {
            base.AddObject("DownloadRelease", downloadRelease);
        }
    
        /// <summary>
        /// A new setting added with new DownloadSettingDetails rows is saved before those details.
        /// </summary>
        public void AddToDownloadSetting(DownloadSetting downloadSetting)
        {
            base.AddObject("DownloadSetting", downloadSetting);
        }
    
        /// <summary>
        /// Both parents, DownloadSetting and Clients, are resolved by the change tracker at save
        /// time; untracked ones become new rows.
        /// </summary>
        public void AddToDownloadSettingDetails(DownloadSettingDetails downloadSettingDetails)
        {
            base.AddObject("DownloadSettingDetails", downloadSettingDetails);
        }
    
        /// <summary>
        /// Adds a lookup row that both DownloadSetting and EasyDisplaySetting may reference.
        /// </summary>
        public void AddToDownloadSettingType(DownloadSettingType downloadSettingType)
        {
            base.AddObject("DownloadSettingType", downloadSettingType);
        }
    
        /// <summary>
        /// New download types are inserted before any new Downloads that point at them.
        /// </summary>
        public void AddToDownloadType(DownloadType downloadType)
        {
            base.AddObject("DownloadType", downloadType);
        }
    
        /// <summary>
        /// Adding a download pulls in untracked related categories, types, users and dependent rows
        /// from its associations.
        /// </summary>
        public void AddToDownloads(Downloads downloads)
        {
            base.AddObject("Downloads", downloads);
        }
    
        /// <summary>
        /// Standalone insert; the set has no associations.
        /// </summary>
        public void AddToEasyDisplayPrinterAndTray(EasyDisplayPrinterAndTray easyDisplayPrinterAndTray)
        {
            base.AddObject("EasyDisplayPrinterAndTray", easyDisplayPrinterAndTray);
        }
    
        /// <summary>
        /// Queued for insert after any new DownloadSettingType it references.
        /// </summary>
        public void AddToEasyDisplaySetting(EasyDisplaySetting easyDisplaySetting)
        {
            base.AddObject("EasyDisplaySetting", easyDisplaySetting);
        }
    
        /// <summary>
        /// Inserted after its Statistics parent when both are new.
        /// </summary>
        public void AddToFormatStatistics(FormatStatistics formatStatistics)
        {
            base.AddObject("FormatStatistics", formatStatistics);
        }
    
        /// <summary>
        /// A new group and new StoresGroups link rows added together are inserted group first.
        /// </summary>
        public void AddToGroups(Groups groups)
        {
            base.AddObject("Groups", groups);
        }
    
        /// <summary>
        /// Adds an Information row; its key must be set before this call if the store does not
        /// generate it, because the key cannot change once tracked.
        /// </summary>
        public void AddToInformation(Information information)
        {
            base.AddObject("Information", information);
        }
    
        /// <summary>
        /// New statuses become available to Reports rows saved in the same SaveChanges.
        /// </summary>
        public void AddToInstallationStatus(InstallationStatus installationStatus)
        {
            base.AddObject("InstallationStatus", installationStatus);
        }
    
        /// <summary>
        /// Inserted after any new Server or ZipFile it references.
        /// </summary>
        public void AddToLinkAddresses(LinkAddresses linkAddresses)
        {
            base.AddObject("LinkAddresses", linkAddresses);
        }
    
        /// <summary>
        /// Log entries are written only when the caller runs SaveChanges; this method alone does
        /// not touch the database.
        /// </summary>
        public void AddToLogg(Logg logg)
        {
            base.AddObject("Logg", logg);
        }
    
        /// <summary>
        /// An item whose Orders reference points at an untracked order adds that order too, and
        /// SaveChanges inserts the order first.
        /// </summary>
        public void AddToOrderItems(OrderItems orderItems)
        {
            base.AddObject("OrderItems", orderItems);
        }
    
        /// <summary>
        /// Queues a new order-state lookup row.
        /// </summary>
        public void AddToOrderStatus(OrderStatus orderStatus)
        {
            base.AddObject("OrderStatus", orderStatus);
        }
    
        /// <summary>
        /// A new order brings untracked items and addresses linked to it into the Added state as
        /// well.
        /// </summary>
        public void AddToOrders(Orders orders)
        {
            base.AddObject("Orders", orders);
        }
    
        /// <summary>
        /// Inserted before any new Orders or CustomerPrintPoolSettings that reference it.
        /// </summary>
        public void AddToPrintPool(PrintPool printPool)
        {
            base.AddObject("PrintPool", printPool);
        }
    
        /// <summary>
        /// An untracked Vendors object set on the profile is added along with it.
        /// </summary>
        public void AddToProfiles(Profiles profiles)
        {
            base.AddObject("Profiles", profiles);
        }
    
        /// <summary>
        /// Each untracked Downloads, Clients or ZipFile object referenced by the entry is added
        /// with it and inserted before it.
        /// </summary>
        public void AddToQueuedDownloadRelease(QueuedDownloadRelease queuedDownloadRelease)
        {
            base.AddObject("QueuedDownloadRelease", queuedDownloadRelease);
        }
    
        /// <summary>
        /// Parents that are new (Bugs, Clients, InstallationStatus, Updates) are inserted before
        /// the report.
        /// </summary>
        public void AddToReports(Reports reports)
        {
            base.AddObject("Reports", reports);
        }
    
        /// <summary>
        /// Inserted after any new Clients or ZipFile it references.
        /// </summary>
        public void AddToReportsLive(ReportsLive reportsLive)
        {
            base.AddObject("ReportsLive", reportsLive);
        }
    
        /// <summary>
        /// Adds a ResultSet object to its set for insert; rows returned by IsDownloadExists arrive
        /// through the function call, not through this method.
        /// </summary>
        public void AddToResultSet(ResultSet resultSet)
        {
            base.AddObject("ResultSet", resultSet);
        }
    
        /// <summary>
        /// A new screen added with new publication links is inserted before those links.
        /// </summary>
        public void AddToScreens(Screens screens)
        {
            base.AddObject("Screens", screens);
        }
    
        /// <summary>
        /// Link rows are inserted after any new screens or publications they join.
        /// </summary>
        public void AddToScreensDigitalSignagePublications(ScreensDigitalSignagePublications screensDigitalSignagePublications)
        {
            base.AddObject("ScreensDigitalSignagePublications", screensDigitalSignagePublications);
        }
    
        /// <summary>
        /// Inserted after a new ServerCategory it references and before new LinkAddresses or
        /// Server_Category rows that reference it.
        /// </summary>
        public void AddToServer(Server server)
        {
            base.AddObject("Server", server);
        }
    
        /// <summary>
        /// Queues a server-category lookup row.
        /// </summary>
        public void AddToServerCategory(ServerCategory serverCategory)
        {
            base.AddObject("ServerCategory", serverCategory);
        }
    
        /// <summary>
        /// Adds a Server-Category link row; untracked endpoints are added with it.
        /// </summary>
        public void AddToServer_Category(Server_Category server_Category)
        {
            base.AddObject("Server_Category", server_Category);
        }
    
        /// <summary>
        /// Inserted after a new SettingType it references.
        /// </summary>
        public void AddToSetting(Setting setting)
        {
            base.AddObject("Setting", setting);
        }
    
        /// <summary>
        /// Queues a setting-type lookup row.
        /// </summary>
        public void AddToSettingType(SettingType settingType)
        {
            base.AddObject("SettingType", settingType);
        }
    
        /// <summary>
        /// New statistics are inserted before their FormatStatistics children.
        /// </summary>
        public void AddToStatistics(Statistics statistics)
        {
            base.AddObject("Statistics", statistics);
        }
    
        /// <summary>
        /// Queues a Status row for DORTELORReports to reference.
        /// </summary>
        public void AddToStatus(Status status)
        {
            base.AddObject("Status", status);
        }
    
        /// <summary>
        /// Standalone insert; no associations apply.
        /// </summary>
        public void AddToStoreInformation(StoreInformation storeInformation)
        {
            base.AddObject("StoreInformation", storeInformation);
        }
    
        /// <summary>
        /// Adding a store pulls in untracked addresses, clients, screens and other rows linked to
        /// it.
        /// </summary>
        public void AddToStores(Stores stores)
        {
            base.AddObject("Stores", stores);
        }
    
        /// <summary>
        /// Inserted after any new Stores or Groups it joins.
        /// </summary>
        public void AddToStoresGroups(StoresGroups storesGroups)
        {
            base.AddObject("StoresGroups", storesGroups);
        }
    
        /// <summary>
        /// Standalone insert into a set with no associations.
        /// </summary>
        public void AddToTempMachine(TempMachine tempMachine)
        {
            base.AddObject("TempMachine", tempMachine);
        }
    
        /// <summary>
        /// Inserted after any new client or update it references.
        /// </summary>
        public void AddToUpdateReleases(UpdateReleases updateReleases)
        {
            base.AddObject("UpdateReleases", updateReleases);
        }
    
        /// <summary>
        /// Inserted after its new Updates or Users parents, if any.
        /// </summary>
        public void AddToUpdateVersion(UpdateVersion updateVersion)
        {
            base.AddObject("UpdateVersion", updateVersion);
        }
    
        /// <summary>
        /// New updates are saved before dependent Reports, UpdateReleases and UpdateVersion rows.
        /// </summary>
        public void AddToUpdates(Updates updates)
        {
            base.AddObject("Updates", updates);
        }
    
        /// <summary>
        /// Adding a user can pull in many dependent objects, since Users heads more associations
        /// than any other type.
        /// </summary>
        public void AddToUsers(Users users)
        {
            base.AddObject("Users", users);
        }
    
        /// <summary>
        /// Inserted after a new Users parent and before new clients, profiles or groups that
        /// reference it.
        /// </summary>
        public void AddToVendors(Vendors vendors)
        {
            base.AddObject("Vendors", vendors);
        }
    
        /// <summary>
        /// Queues a version-type lookup row.
        /// </summary>
        public void AddToVersionType(VersionType versionType)
        {
            base.AddObject("VersionType", versionType);
        }
    
        /// <summary>
        /// Inserted after any new Clients or VersionType it references.
        /// </summary>
        public void AddToVersions(Versions versions)
        {
            base.AddObject("Versions", versions);
        }
    
        /// <summary>
        /// New zip files are inserted before dependent DownloadRelease, LinkAddresses, ReportsLive
        /// and ZipFileContents rows.
        /// </summary>
        public void AddToZipFile(ZipFile zipFile)
        {
            base.AddObject("ZipFile", zipFile);
        }
    
        /// <summary>
        /// Inserted after its new ZipFile parent when both are added together.
        /// </summary>
        public void AddToZipFileContents(ZipFileContents zipFileContents)
        {
            base.AddObject("ZipFileContents", zipFileContents);
        }
    
        /// <summary>
        /// Final AddTo helper; queues a standalone row for the next SaveChanges.
        /// </summary>
        public void AddToZipLogg(ZipLogg zipLogg)
        {
            base.AddObject("ZipLogg", zipLogg);
        }

        #endregion

        #region Function Imports
    
        /// <summary>
        /// Runs the IsDownloadExists function import mapped in the model, passing a computer name
        /// and an enabled flag, and materializes each returned row as a ResultSet entity.
        /// </summary>
        public ObjectResult<ResultSet> IsDownloadExists(global::System.String computerName, global::System.Boolean isDownloadEnabled)
        {
            ObjectParameter computerNameParameter;
            // A null name cannot be wrapped as a value, so the else branch builds a parameter
            // typed as string with no value, which reaches the store as a database null.
            if (computerName != null)
            {
                computerNameParameter = new ObjectParameter("computerName", computerName);
            }
            else
            {
                computerNameParameter = new ObjectParameter("computerName", typeof(global::System.String));
            }
    
            // A bool always has a value, so this parameter needs no null branch.
            ObjectParameter isDownloadEnabledParameter = new ObjectParameter("isDownloadEnabled", isDownloadEnabled);
    
            // ExecuteFunction runs the command when called and returns an ObjectResult that can be
            // enumerated only once; enumerating it a second time throws. The returned ResultSet
            // objects are tracked under the default AppendOnly merge option.
            return base.ExecuteFunction<ResultSet>("IsDownloadExists", computerNameParameter, isDownloadEnabledParameter);
        }

        #endregion
    }

    #endregion
}
