/*
 * Each test enters data into the local database through the UploadSession helpers, runs the same
 * upload a scheduled task runs, and then reads back the XML rows the UploadShop fixture kept.
 * IClassFixture gives every test one shared shop, session and account, in whatever order xUnit
 * runs them. So each test uses its own SKUs and mostly its own emails to keep Find lookups apart,
 * and a test that changes an account switch sets it back in a finally block. Upload results come
 * back as "status:details" strings, and a test passes only if none of them starts with a 5.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// Data entered locally through Ox.WinApplicationServices's application services, sent to the shop stand-in by Ox.WinApplicationServices's
    /// UploadingData as the scheduled upload tasks run it.
    /// </summary>
    public sealed class UploadTests : IClassFixture<UploadShop>
    {
        /// <summary>
        /// The fixture instance that every test of this class shares, so rows kept by one test are
        /// still visible to the others.
        /// </summary>
        private readonly UploadShop shop;

        public UploadTests(UploadShop shop)
        {
            this.shop = shop;
        }

        /// <summary>
        /// Returns the shop id of the kept row and fails with the missing value when there is none.
        /// The tests also call it on its own, purely as the assertion that a row arrived on the
        /// shop.
        /// </summary>
        private string OxId(string table, string key, string value)
        {
            XElement row = shop.Find(table, key, value);
            Assert.True(row != null, value + " is not on the shop");
            return UploadShop.Child(row, "OxID");
        }

        [Fact]
        public void ProductIsOnTheShopWithItsTextAttribute()
        {
            // An entry reply starting with "200:" means the local save worked; the part after the
            // colon is the service's ErrorDetails.
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4311", "Lamp", 5, "Brass"));
            string[] results = shop.Session.UploadProducts();
            // Only replies starting with 5 are rejected here, so any other status text in the
            // results does not fail this check.
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            XElement product = shop.Find("products", "ItemSKU", "SKU-4311");
            Assert.NotNull(product);
            Assert.Equal("Lamp", UploadShop.Child(product, "Name"));
            Assert.Equal(5, UploadShop.Stock(product));
            string oxId = UploadShop.Child(product, "OxID");
            // The attribute row is tied to the product by the OxID the shop gave it, and the test
            // only checks that "Brass" appears somewhere in that row's XML.
            Assert.Contains(shop.Rows("attributes"), a => UploadShop.Child(a, "OxID") == oxId && a.ToString().Contains("Brass"));
            Assert.Equal(0, shop.Session.Pending("Products"));
        }

        [Fact]
        public void StockOnlyUploadSendsTheProductAndNotWhatHangsOnIt()
        {
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4312", "Chair", 7, "Oak"));
            // With the stock-only flag set, the stock still reaches the shop, but the "Oak"
            // attribute entered with the product must not.
            shop.Session.UploadProducts(stockOnly: true);
            Assert.Equal(7, UploadShop.Stock(shop.Find("products", "ItemSKU", "SKU-4312")));
            string oxId = OxId("products", "ItemSKU", "SKU-4312");
            Assert.DoesNotContain(shop.Rows("attributes"), a => UploadShop.Child(a, "OxID") == oxId);
        }

        [Fact]
        public void ShopRefusingTheIdentityKeepsTheProductForTheNextRun()
        {
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4313", "Desk", 1));
            // A forged token makes the shop refuse the run with "Invalid token", and nothing is
            // kept. The second run, signed in normally, still sends the product, which shows its
            // pending sync row outlived the refused run.
            string[] results = shop.Session.UploadProducts(forgedToken: true);
            Assert.Contains(results, r => r.EndsWith("Invalid token"));
            Assert.Null(shop.Find("products", "ItemSKU", "SKU-4313"));

            shop.Session.UploadProducts();
            OxId("products", "ItemSKU", "SKU-4313");
        }

        [Fact]
        public void AccountNotCreatingNewProductsSendsNoneAndDropsThem()
        {
            // The account row is shared, so the finally block below must switch this off again or
            // later product tests would send nothing.
            shop.Session.SetAccount("DoNotCreateNewProduct", true);
            try
            {
                Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4314", "Shelf", 2));
                shop.Session.UploadProducts();
                Assert.Null(shop.Find("products", "ItemSKU", "SKU-4314"));
                // The product is neither sent to the shop nor left waiting for a later run.
                Assert.Equal(0, shop.Session.Pending("Products"));
            }
            finally
            {
                shop.Session.SetAccount("DoNotCreateNewProduct", false);
            }
        }

        [Fact]
        public void LinkToAProductDeletedSinceIsNotSentAndTheOthersAre()
        {
            // Bed and Sheet are uploaded first so they already exist on the shop. Pillow is then
            // entered, linked from Bed and deleted locally, all before the second upload.
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4320", "Bed", 1));
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4322", "Sheet", 1));
            shop.Session.UploadProducts();
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4321", "Pillow", 1));
            Assert.StartsWith("200:", shop.Session.EnterLinkedItem("SKU-4320", "SKU-4321"));
            Assert.StartsWith("200:", shop.Session.EnterLinkedItem("SKU-4320", "SKU-4322"));
            Assert.StartsWith("200:", shop.Session.DeleteProduct("SKU-4321"));

            string[] results = shop.Session.UploadProducts();
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            string sheet = OxId("products", "ItemSKU", "SKU-4322");
            // Comparing with a one-item array proves that exactly one link row reached the shop,
            // and that it points at Sheet rather than the deleted Pillow.
            Assert.Equal(new[] { sheet }, shop.Rows("linked").Select(l => UploadShop.Child(l.Elements().First(e => e.Name.LocalName == "LinkedItem"), "OxID")));
        }

        [Fact]
        public void DefaultUserTaxClassWithoutAnEUOneGoesUpWithTheTaxSettings()
        {
            // SetDefaultUserTaxClass uses 4319 both as the local row id and as the shop id that
            // the class already has.
            shop.Session.SetDefaultUserTaxClass(4319);
            try
            {
                // The tax settings go up during the product upload and are not sent by a separate
                // call.
                Assert.DoesNotContain(shop.Session.UploadProducts(), r => r.StartsWith("5"));
                // The setting's value is itself an XML document, so it is parsed to reach its
                // DefaultUserTaxClass child.
                XElement mode = XElement.Parse(shop.Setting("TaxEngineMode"));
                Assert.Equal("4319", UploadShop.Child(mode.Elements().Single(e => e.Name.LocalName == "DefaultUserTaxClass"), "OxID"));
            }
            finally
            {
                // Clears the upload flag that SetDefaultUserTaxClass set on the shared account.
                shop.Session.SetAccount("TaxEngineSettingsNeedsToUpload", false);
            }
        }

        [Fact]
        public void UserIsOnTheShop()
        {
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4311@example.com", "Martin"));
            string[] results = shop.Session.UploadUsers();
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            XElement user = shop.Find("users", "Email", "buyer4311@example.com");
            Assert.NotNull(user);
            Assert.Equal("Martin", UploadShop.Child(user, "LastName"));
            Assert.Equal(0, shop.Session.Pending("Users"));
        }

        [Fact]
        public void CategoryGivenAgainBeforeTheUploadIsOnTheShop()
        {
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4318@example.com", "Morel"));
            // The second entry for the same email only adds the category; the test checks that a
            // single upload still carries that category.
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4318@example.com", "Morel", "Retail4318"));
            shop.Session.UploadUsers();
            Assert.Contains("Retail4318", shop.Find("users", "Email", "buyer4318@example.com").ToString());
        }

        [Fact]
        public void ShopRefusingTheIdentityKeepsTheUserForTheNextRun()
        {
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4312@example.com", "Durand"));
            string[] results = shop.Session.UploadUsers(forgedToken: true);
            Assert.Contains(results, r => r.EndsWith("Invalid token"));
            Assert.Null(shop.Find("users", "Email", "buyer4312@example.com"));

            shop.Session.UploadUsers();
            OxId("users", "Email", "buyer4312@example.com");
        }

        [Fact]
        public void ImageIsOnTheShopInItsCategory()
        {
            Assert.StartsWith("200:", shop.Session.EnterImage("lamp4311.png", "Lamps"));
            string[] results = shop.Session.UploadImages();
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            XElement image = shop.Rows("images").FirstOrDefault(i => i.ToString().Contains("lamp4311"));
            Assert.NotNull(image);
            Assert.Contains("Lamps", image.ToString());
            Assert.Equal(0, shop.Session.Pending("ImageGallery"));
        }

        [Fact]
        public void CustomerPriceGoesUpOnceInARuleFile()
        {
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4315", "Table", 3));
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4315@example.com", "Leroy"));
            // The product and the user are uploaded before the price is entered, and the rule line
            // checked below carries the product's shop id.
            shop.Session.UploadProducts();
            shop.Session.UploadUsers();
            Assert.StartsWith("200:", shop.Session.EnterCustomerPrice("Price4315", "SKU-4315", "buyer4315@example.com", 12.5));
            // Earlier tests may already have left rule files on the shop, so the count is taken
            // now and only the growth is checked.
            int files = shop.Rows("tasks").Length;

            string[] results = shop.Session.UploadDiscountRules();
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            XElement[] tasks = shop.Rows("tasks");
            Assert.Equal(files + 1, tasks.Length);
            // The newest task row holds the rule file as base64 text of gzip-compressed CSV.
            string csv = Unzip(UploadShop.Child(tasks.Last(), "GZipBytes"));
            string line = csv.Split('\n').Single(l => l.Contains("Price4315"));
            // Appending ";" lets a field at the end of the line match too, and the id must be a
            // whole field. For example, ";17;" is not found inside ";117;".
            Assert.Contains(";" + OxId("products", "ItemSKU", "SKU-4315") + ";", line + ";");
            Assert.Contains("12.5", line);

            // Sent once: the next run has no rule left to send.
            shop.Session.UploadDiscountRules();
            Assert.Equal(files + 1, shop.Rows("tasks").Length);
        }

        [Fact]
        public void InactiveCustomerPriceGoesUpInARuleFileAndLeavesTheLocalRules()
        {
            Assert.StartsWith("200:", shop.Session.EnterProduct("SKU-4316", "Chaise", 3));
            Assert.StartsWith("200:", shop.Session.EnterUser("buyer4316@example.com", "Petit"));
            shop.Session.UploadProducts();
            shop.Session.UploadUsers();
            Assert.StartsWith("200:", shop.Session.EnterCustomerPrice("Price4316", "SKU-4316", "buyer4316@example.com", 7, false));

            Assert.DoesNotContain(shop.Session.UploadDiscountRules(), r => r.StartsWith("5"));
            // The inactive rule is still sent, and after the upload its name is gone from the
            // local DiscountRules table.
            Assert.Contains("Price4316", Unzip(UploadShop.Child(shop.Rows("tasks").Last(), "GZipBytes")));
            Assert.DoesNotContain("Price4316", shop.Session.LocalRuleNames());
        }

        /// <summary>
        /// Reverses the file encoding: it base64-decodes the text, decompresses it with gzip and
        /// reads the result as text.
        /// </summary>
        private static string Unzip(string base64)
        {
            using (var zip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(Convert.FromBase64String(base64)), System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new System.IO.StreamReader(zip))
                return reader.ReadToEnd();
        }

        [Fact]
        public void OrderTrackingEnteredLocallyIsOnTheShopOrder()
        {
            // The order is created on the shop itself, and its returned shop id becomes the
            // ValnetiaId of the local order that carries the tracking number.
            int id = shop.PlaceOrder("buyer4316@example.com");
            shop.Session.EnterTracking(id, "TRK-4316");
            string[] results = shop.Session.UploadTracking();
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            Assert.Equal("TRK-4316", UploadShop.Child(shop.Find("orders", "OxID", id.ToString()), "TrackingNumber"));
            // After a successful upload, the local TrackingToBeUpdated flag is cleared.
            Assert.False(shop.Session.TrackingPending(id));
        }

        [Fact]
        public void TrackingOfAnOrderTheShopDoesNotKnowStaysPending()
        {
            // This id is not one of the shop ids returned by PlaceOrder here. The shop answers
            // "not found", and the local flag stays set.
            shop.Session.EnterTracking(987654, "TRK-4317");
            string[] results = shop.Session.UploadTracking();
            Assert.Contains(results, r => r.Contains("not found"));
            Assert.True(shop.Session.TrackingPending(987654));
        }
    }
}
