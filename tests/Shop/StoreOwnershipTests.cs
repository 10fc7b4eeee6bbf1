/*
 * Checks how MELRANIAManagerandED8 reads and changes store ownership for stores addressed by a
 * random store number plus a name. LanmetroStore seeds a store and then sets its current and
 * future SapId, print token and validity date. The first test traces SapId and token cleanup and
 * when the future SapId takes over, and the second traces a store handing its name, number and
 * client to a replacement.
 */
using System;
using Melrania.CaldeVan;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Shop
{
    public class StoreOwnershipTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();
        static readonly Random random = new Random();

        static int StoreNumber()
        {
            // The lock guards the shared Random, since Random is not thread-safe.
            lock (random) return random.Next(10000000, 999999999);
        }

        static int LanmetroStore(string name, int number, string sapId, string token, string futureSapId, DateTime? validFrom)
        {
            int id = ShopData.Store(name, number.ToString());
            Database.Scalar("UPDATE \"Stores\" SET \"SapId\" = @p1, \"PrintApiToken\" = @p2, \"FutureSAPId\" = @p3, \"FuturePrintApiToken\" = @p4, \"FutureSapIdValidFrom\" = @p5, \"IsProfileChange\" = true WHERE \"Id\" = @p0",
                id, sapId, token, futureSapId, futureSapId == null ? null : "T" + futureSapId, validFrom);
            return id;
        }

        [Fact]
        public void SapIdAndTokenComeWithoutBlanksAndTheFutureSapIdTakesOverWhenDue()
        {
            string name = Database.Unique("own");
            int number = StoreNumber(), later = StoreNumber();
            // Raw SapId " 12 34\n" and token "tok en\n" have blanks and line breaks removed on the
            // way out: "1234" and "token".
            int id = LanmetroStore(name, number, " 12 34\n", "tok en\n", "5678", DateTime.Today);
            int laterId = LanmetroStore(name + "L", later, "1111", "x", "2222", DateTime.Today.AddDays(1));

            Assert.Equal("1234", service.GetSapId(number, name));
            Assert.Equal("token", service.GetPrintApiToken(number, name));
            // An unknown store number gives an empty string.
            Assert.Equal("", service.GetSapId(StoreNumber(), name));

            // Valid from today, so the change is due: the answer is futureSapId;futureToken;1,
            // SapId becomes 5678, and OldSAPId keeps the raw earlier value.
            Assert.Equal("5678;T5678;1", service.CheckStoreOwnerShipChanges(number, name));
            Assert.Equal("5678", Database.Scalar("SELECT \"SapId\" FROM \"Stores\" WHERE \"Id\" = @p0", id));
            Assert.Equal(" 12 34\n", Database.Scalar("SELECT \"OldSAPId\" FROM \"Stores\" WHERE \"Id\" = @p0", id));

            // Valid from tomorrow, so nothing is due: the answer is empty and SapId stays 1111.
            Assert.Equal("", service.CheckStoreOwnerShipChanges(later, name));
            Assert.Equal("1111", Database.Scalar("SELECT \"SapId\" FROM \"Stores\" WHERE \"Id\" = @p0", laterId));
        }

        [Fact]
        public void SwitchingOwnershipHandsNameStoreIdAndClientToTheReplacementStore()
        {
            string name = Database.Unique("own");
            int number = StoreNumber();
            int original = LanmetroStore(name, number, "100", "t", "200", null);
            int replacement = LanmetroStore(name + "New", StoreNumber(), "", "t", null, null);
            // ReplacementStoreId names the store that takes over when ownership is switched.
            Database.Scalar("UPDATE \"Stores\" SET \"ReplacementStoreId\" = @p1 WHERE \"Id\" = @p0", original, replacement);
            int oldClient = ShopData.Client(name + "SRV", original);
            int newClient = ShopData.Client(name + "TMP", replacement);

            // An unknown store number returns false.
            Assert.False(service.SwitchStoreOwnerShip(StoreNumber(), name));
            Assert.True(service.SwitchStoreOwnerShip(number, name));

            // The replacement's client takes the old client's name, and the old client gets an
            // "_old" suffix.
            Assert.Equal(name + "SRV", Database.Scalar("SELECT \"Name\" FROM \"Clients\" WHERE \"Id\" = @p0", newClient));
            Assert.Equal(name + "SRV_old", Database.Scalar("SELECT \"Name\" FROM \"Clients\" WHERE \"Id\" = @p0", oldClient));
            // The replacement gets the original's name, store number and future SapId 200, while
            // the original keeps SapId 100 with "_old" added to its name and number.
            Assert.Equal(name + "|" + number + "|200", Database.Scalar("SELECT \"Name\" || '|' || \"StoreId\" || '|' || \"SapId\" FROM \"Stores\" WHERE \"Id\" = @p0", replacement));
            Assert.Equal(name + "_old|" + number + "_old|100", Database.Scalar("SELECT \"Name\" || '|' || \"StoreId\" || '|' || \"SapId\" FROM \"Stores\" WHERE \"Id\" = @p0", original));
        }
    }
}
