namespace Melrania.ReleaseReporting.Tests.Shop
{
    /// <summary>Seed rows for the shop tests (the project has no save operation for these parts).</summary>
    static class ShopData
    {
        /// <summary>The category of the seeded zips and downloads (the program reads every zip and download with its category).</summary>
        public static readonly System.Lazy<int> Category = new System.Lazy<int>(() =>
            Database.Id("INSERT INTO \"Category\" (\"Name\") VALUES (@p0) RETURNING \"Id\"", Database.Unique("shop")));

        /// <summary>A store row; returns its Id. storeId is the 4-digit store number the Lanmetro calls use.</summary>
        public static int Store(string name, string storeId = null)
        {
            return Database.Id("INSERT INTO \"Stores\" (\"Name\", \"StoreId\", \"ActiveForDownload\", \"IsProfileChange\") VALUES (@p0, @p1, true, false) RETURNING \"Id\"",
                name, storeId ?? name);
        }

        public static int Client(string name, int storeId, bool isServer = true)
        {
            return Database.Id("INSERT INTO \"Clients\" (\"Name\", \"IsServer\", \"StoreId\") VALUES (@p0, @p1, @p2) RETURNING \"Id\"", name, isServer, storeId);
        }

        /// <summary>Vendor -> profile -> group -> store, the chain the profile and vendor lookups of a client walk.</summary>
        public static void Chain(int storeId, string vendor, string profile)
        {
            int vendorId = Database.Id("INSERT INTO \"Vendors\" (\"Name\") VALUES (@p0) RETURNING \"Id\"", vendor);
            int profileId = Database.Id("INSERT INTO \"Profiles\" (\"Name\", \"VendorId\") VALUES (@p0, @p1) RETURNING \"Id\"", profile, vendorId);
            int groupId = Database.Id("INSERT INTO \"Groups\" (\"Name\", \"ProfileId\") VALUES (@p0, @p1) RETURNING \"Id\"", profile + "G", profileId);
            Database.Scalar("INSERT INTO \"StoresGroups\" (\"GroupId\", \"StoreId\") VALUES (@p0, @p1)", groupId, storeId);
        }
    }
}
