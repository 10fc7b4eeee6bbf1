namespace Melrania.ReleaseReporting.Tests.Shop
{
    /// <summary>Seed rows for the shop tests (the project has no save operation for these parts).</summary>
    static class ShopData
    {
        /// <summary>A store row; returns its Id. storeId is the 4-digit store number the Lanmetro calls use.</summary>
        public static int Store(string name, string storeId = null)
        {
            // Without a store number, the name doubles as StoreId.
            return Database.Id("INSERT INTO \"Stores\" (\"Name\", \"StoreId\", \"ActiveForDownload\", \"IsProfileChange\") VALUES (@p0, @p1, true, false) RETURNING \"Id\"",
                name, storeId ?? name);
        }

        /// <summary>
        /// Clients are store servers unless isServer is false.
        /// </summary>
        public static int Client(string name, int storeId, bool isServer = true)
        {
            return Database.Id("INSERT INTO \"Clients\" (\"Name\", \"IsServer\", \"StoreId\") VALUES (@p0, @p1, @p2) RETURNING \"Id\"", name, isServer, storeId);
        }
    }
}
