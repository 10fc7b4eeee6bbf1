using System;
using System.Linq;
using Melrania.CaldeVan;
using Melrania.ReleaseReporting.ReportingService.ServiceData;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Seed rows for the client tests: stores and clients through the service, the rest with INSERT.</summary>
    static class Seed
    {
        /// <summary>INSERT INTO table (columns) VALUES (values) RETURNING "Id"; columns are given as "A,B,C".</summary>
        public static int Insert(string table, string columns, params object[] values)
        {
            // Table and column names are put into the SQL text quoted. Only the values go as
            // parameters.
            string names = string.Join(", ", columns.Split(',').Select(c => "\"" + c + "\""));
            // One parameter per value, @p0, @p1…, so values must come in the order and number of
            // the columns.
            string args = string.Join(", ", values.Select((v, i) => "@p" + i));
            return Database.Id("INSERT INTO \"" + table + "\" (" + names + ") VALUES (" + args + ") RETURNING \"Id\"", values);
        }

        /// <summary>A category for seeded zips and downloads, which the program's lists always read.</summary>
        public static readonly Lazy<int> Category = new Lazy<int>(() => Insert("Category", "Name", Database.Unique("Cat")));

        public static int StoreId(string storeName)
        {
            return Database.Id("SELECT \"Id\" FROM \"Stores\" WHERE \"Name\" = @p0", storeName);
        }

        public static int ClientId(string clientName)
        {
            return Database.Id("SELECT \"Id\" FROM \"Clients\" WHERE \"Name\" = @p0", clientName);
        }

        /// <summary>A new store with a server (given real name) and a non-server client, registered through the service.</summary>
        public static int StoreWithServerAndClient(MELRANIAManagerandED8 service, string store, string server, string realServer, string client, string version)
        {
            service.SaveStore(server, store, "Anna", "070-1");
            // Registering with a real name makes this machine the store's server.
            service.SaveClientWithRealName(server, "tv-" + server, store, version, realServer);
            if (client != null)
            {
                service.SaveClient(client, "tv-" + client, store, version);
                // Sets the plain client's installation status with an empty real name.
                service.UpdateComputerInstallationStatus(client, false, "");
            }
            return StoreId(store);
        }

        /// <summary>Vendor -> profile -> group, the group joined to the store; returns the vendor id.</summary>
        public static int VendorProfileGroup(int storeId, string vendor, string profile, string group)
        {
            int vendorId = Insert("Vendors", "Name", vendor);
            int profileId = Insert("Profiles", "Name,VendorId", profile, vendorId);
            int groupId = Insert("Groups", "Name,ProfileId", group, profileId);
            Insert("StoresGroups", "GroupId,StoreId", groupId, storeId);
            return vendorId;
        }

        /// <summary>Gives a setting its value through SaveSetting, which creates a setting not yet stored.</summary>
        public static void Setting(string name, string value)
        {
            // Type 3 is given so the setting is not stored as type 0.
            new ReleaseReportingService().SaveSetting(new ReportingData.Data.Setting { Name = name, Value = value, SettingType = 3 });
        }

        /// <summary>A 9-digit number no run is likely to have used.</summary>
        public static int Number()
        {
            // The remainder lies in -899999999…899999999, so Abs gives 0…899999999. The result is
            // always 100000000…999999999, nine digits.
            return 100000000 + Math.Abs(Guid.NewGuid().GetHashCode() % 900000000);
        }
    }
}
