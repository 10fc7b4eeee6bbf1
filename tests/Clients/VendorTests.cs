/*
 * Checks how a client gets its vendor and its vendor or profile category. GetVendorProfileCategory
 * lists a vendor only when its category has the vendor's name and sits under the fixed parent
 * category used here. It lists a profile's category only when that category sits under the
 * vendor's category, and shows it as "vendor / profile". Unknown vendors or clients change
 * nothing.
 */
using System.Linq;
using Melrania.CaldeVan;
using Xunit;

namespace Melrania.ReleaseReporting.Tests.Clients
{
    /// <summary>Job 10: vendors and vendor categories.</summary>
    public class VendorTests
    {
        readonly MELRANIAManagerandED8 service = new MELRANIAManagerandED8();

        [Fact]
        public void AClientGetsItsVendorAndVendorCategory()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Srv"), vendor = Database.Unique("Vendor");
            Seed.StoreWithServerAndClient(service, store, client, "", null, "1");
            int vendorId = Seed.Insert("Vendors", "Name", vendor);
            // The vendor's category takes the vendor's name and hangs under this fixed parent.
            int parent = Seed.Insert("Category", "Name", "Annonsfabriken");
            int category = Seed.Insert("Category", "Name,ParentId", vendor, parent);

            Assert.Contains(vendor, service.GetVendors(client));
            // The vendor is given in upper case and is still found.
            service.SetVendor(client, vendor.ToUpper());
            Assert.Equal(vendorId, Database.Id("SELECT \"VendorId\" FROM \"Clients\" WHERE \"Name\" = @p0", client));

            var found = service.GetVendorProfileCategory(client).Single(c => c.VendorId == vendorId);
            // The vendor's own entry carries its category id, the vendor name and IsVendorCategory
            // true.
            Assert.Equal(new object[] { category, vendor, true }, new object[] { found.CategoryId, found.Name, found.IsVendorCategory });
            // a profile of the vendor has its category under the vendor's category
            Seed.Insert("Profiles", "Name,VendorId", "Kiosk", vendorId);
            // The profile's category takes the profile's name and hangs under the vendor's
            // category.
            int profileCategory = Seed.Insert("Category", "Name,ParentId", "Kiosk", category);
            found = service.GetVendorProfileCategory(client).Single(c => c.CategoryId == profileCategory);
            // The profile entry is named "vendor / Kiosk" and is not a vendor category.
            Assert.Equal(new object[] { vendorId, vendor + " / Kiosk", false }, new object[] { found.VendorId, found.Name, found.IsVendorCategory });
            // SetVendorCategory stores both the category id and the vendor-category flag on the
            // client.
            service.SetVendorCategory(client, category, true);
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM \"Clients\" WHERE \"Name\" = @p0 AND \"CategoryId\" = @p1 AND \"IsVendorCategory\"", client, category));
        }

        [Fact]
        public void AnUnknownVendorOrCategoryParentChangesNothing()
        {
            string store = Database.Unique("Store"), client = Database.Unique("Srv"), vendor = Database.Unique("Vendor");
            Seed.StoreWithServerAndClient(service, store, client, "", null, "1");
            service.SetVendor(client, Database.Unique("NoVendor"));
            // An unknown vendor name leaves the client's VendorId null.
            Assert.Null(Database.Scalar("SELECT \"VendorId\" FROM \"Clients\" WHERE \"Name\" = @p0", client));
            // An unknown client name makes SetVendorCategory change nothing, and the call does not
            // throw.
            service.SetVendorCategory(Database.Unique("NoClient"), 1, true);

            // a vendor category must hang under Annonsfabriken
            int vendorId = Seed.Insert("Vendors", "Name", vendor);
            // This vendor category hangs under a different parent, so the vendor is left out of
            // the list.
            Seed.Insert("Category", "Name,ParentId", vendor, Seed.Insert("Category", "Name", "Other"));
            Assert.DoesNotContain(service.GetVendorProfileCategory(client), c => c.VendorId == vendorId);
            // nor does a profile category without a parent count
            Seed.Insert("Profiles", "Name,VendorId", "Kiosk", vendorId);
            // A category already named "vendor / Kiosk" but without a parent is not listed.
            int loose = Seed.Insert("Category", "Name", vendor + " / Kiosk");
            Assert.DoesNotContain(service.GetVendorProfileCategory(client), c => c.CategoryId == loose);
        }
    }
}
