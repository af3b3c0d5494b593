using System;
using System.Linq;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// Orders placed on the shop stand-in, downloaded into the local database by Ox.WinApplicationServices's
    /// DownloadingData as the scheduled download task runs it.
    /// </summary>
    [Collection("Download")]
    public sealed class DownloadOrdersTests
    {
        /// <summary>
        /// The fixture is shared by the whole collection, so any rows an earlier test left are
        /// still present.
        /// </summary>
        private readonly DownloadShop shop;

        public DownloadOrdersTests(DownloadShop shop)
        {
            this.shop = shop;
        }

        [Fact]
        public void OrderPlacedOnTheShopIsDownloadedWithItsLine()
        {
            // The id the shop returns is what LocalOrders matches against the local ValnetiaID
            // column.
            int id = shop.PlaceOrder("buyer4301@example.com", "SKU-4301");
            string[] results = shop.Session.DownloadOrders();
            // "/1" is the count of Order detail rows for that id, and PlaceOrder always sends one
            // line.
            Assert.Equal(new[] { "buyer4301@example.com/1" }, shop.Session.LocalOrders(id));
            // Results are "status:message" strings, and each one, the summary included, must begin
            // with 200.
            Assert.DoesNotContain(results, r => !r.StartsWith("200:"));
        }

        [Fact]
        public void OrderOfAProductImportedBeforeAddsNoSecondProduct()
        {
            // The product is stored before the order exists, so the download finds it already
            // present locally.
            shop.Session.StoreProduct("SKU-4304");
            shop.PlaceOrder("buyer4304@example.com", "SKU-4304");
            shop.Session.DownloadOrders();
            // A count of 1 by ItemSKU means the download reused the stored product instead of
            // adding another.
            Assert.Equal(1, shop.Session.LocalProducts("SKU-4304"));
        }

        [Fact]
        public void OrderAlreadyDownloadedIsLeftAsItIs()
        {
            int id = shop.PlaceOrder("buyer4302@example.com", "SKU-4302");
            // A local order with the same shop id but no detail lines, so "/0" and the kept email
            // show that the download neither replaced it nor added lines.
            shop.Session.StoreOrder(id, "kept@example.com");
            shop.Session.DownloadOrders();
            Assert.Equal(new[] { "kept@example.com/0" }, shop.Session.LocalOrders(id));
        }

        [Fact]
        public void ShopRefusingTheIdentityDownloadsNothing()
        {
            int id = shop.PlaceOrder("buyer4303@example.com", "SKU-4303");
            // The "forged" token makes the shop refuse the signed-in identity.
            string[] results = shop.Session.DownloadOrders(forgedToken: true);
            Assert.Empty(shop.Session.LocalOrders(id));
            // The refusal (AuthenticationStatusCode.Unauthorized) is no IsError: only the summary is left.
            Assert.StartsWith("200:", Assert.Single(results));
        }

        [Fact]
        public void BuyerSubscribedToTheNewslettersIsStoredAsSubscribed()
        {
            shop.Session.AddShopUser("buyer4305@example.com", true);
            shop.PlaceOrder("buyer4305@example.com", "SKU-4305");
            shop.Session.DownloadOrders();
            // Not removed from the newsletter in the customer list, subscribed on the customer's card.
            Assert.Equal("False/True", shop.Session.LocalUserNewsletter("buyer4305@example.com"));
        }

        [Fact]
        public void LocalDatabaseFailingIsReportedAsAnError()
        {
            shop.PlaceOrder("buyer4306@example.com", "SKU-4306");
            // The local Orders table is renamed away for the duration of the download and restored
            // in a finally block, even if the download throws.
            string[] results = shop.Session.DownloadOrders(tableAway: "Orders");
            // At least one non-200 result must carry the database's missing-table message.
            Assert.Contains(results, r => !r.StartsWith("200:") && r.Contains("no such table"));
        }
    }
    /// <summary>
    /// Quotations placed on the shop stand-in, downloaded into the local database by Ox.WinApplicationServices's
    /// DownloadingQuotationData as the scheduled download task runs it.
    /// </summary>
    [Collection("Download")]
    public sealed class DownloadQuotationsTests
    {
        private readonly DownloadShop shop;

        public DownloadQuotationsTests(DownloadShop shop)
        {
            this.shop = shop;
        }

        [Fact]
        public void QuotationPlacedOnTheShopIsDownloadedWithItsLine()
        {
            int id = shop.PlaceQuotation("asker4311@example.com", "SKU-4311");
            string[] results = shop.Session.DownloadQuotations();
            // With quotation: true, LocalOrders reads through QuotationCRUDService and counts only
            // Quotation detail rows.
            Assert.Equal(new[] { "asker4311@example.com/1" }, shop.Session.LocalOrders(id, quotation: true));
            Assert.DoesNotContain(results, r => !r.StartsWith("200:"));
        }

        [Fact]
        public void QuotationLineIsDownloadedWithItsWeight()
        {
            int id = shop.PlaceQuotation("asker4313@example.com", "SKU-4313", 1.5);
            shop.Session.DownloadQuotations();
            // The 1.5 travels on the one line PlaceQuotation sends and must be stored unchanged.
            Assert.Equal(new double?[] { 1.5 }, shop.Session.LocalQuotationLineWeights(id));
        }

        [Fact]
        public void QuotationAlreadyDownloadedIsLeftAsItIs()
        {
            int id = shop.PlaceQuotation("asker4312@example.com", "SKU-4312");
            // The quotation counterpart of the order test: a pre-stored row with no lines must
            // survive the download.
            shop.Session.StoreOrder(id, "kept@example.com", quotation: true);
            shop.Session.DownloadQuotations();
            Assert.Equal(new[] { "kept@example.com/0" }, shop.Session.LocalOrders(id, quotation: true));
        }
    }
}
