using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.Enum;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.ProxyApplicationServices.Services;
using Ox.Tests.OxServicesData;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>The shop stand-in and the download's domain (see ShopDomain).</summary>
    public sealed class DownloadShop : ShopDomain<DownloadSession>
    {
        public DownloadShop() : base(null)
        {
        }

        /// <summary>The stand-in's own call: an order placed as a shopper would, with one line.</summary>
        public int PlaceOrder(string email, string sku)
        {
            var order = (OrderEntity)EntityFactories.OrderFactory.NewOrderEntity();
            order.UserEmail = email;
            order.Date = DateTime.Now;
            var detail = (OrderDetailEntity)EntityFactories.OrderFactory.NewOrderDetailEntity();
            detail.ItemSKU = sku;
            detail.Quantity = 2;
            order.OrderDetails = new[] { detail };
            using (var client = new WebClient())
                return int.Parse(client.UploadString("http://127.0.0.1:" + Port + "/test/placeOrder", SerializationUtils.SaveXMLToStr(typeof(OrderEntity), order)));
        }

        /// <summary>The stand-in's own call: a quotation asked for by a shopper, with one line (of that weight).</summary>
        public int PlaceQuotation(string email, string sku, double? weight = null)
        {
            var quotation = (QuotationEntity)EntityFactories.QuotationFactory.NewQuotationEntity();
            quotation.UserEmail = email;
            quotation.Date = DateTime.Now;
            var detail = (QuotationDetailEntity)EntityFactories.QuotationFactory.NewQuotationDetailEntity();
            detail.ItemSKU = sku;
            detail.Quantity = 2;
            detail.Weight = weight;
            quotation.QuotationDetails = new[] { detail };
            using (var client = new WebClient())
                return int.Parse(client.UploadString("http://127.0.0.1:" + Port + "/test/placeQuotation", SerializationUtils.SaveXMLToStr(typeof(QuotationEntity), quotation)));
        }
    }

    [CollectionDefinition("Download")]
    public sealed class DownloadCollection : ICollectionFixture<DownloadShop>
    {
    }

    /// <summary>The program's side, in the download's domain: Ox.WinApplicationServices's downloads as the scheduled tasks run them.</summary>
    public sealed class DownloadSession : ShopDomainSession
    {
        protected override int Account { get { return 4301; } }

        /// <summary>
        /// The scheduled task's call (DownLoadOrdersTaskClient); gives back each result the task
        /// would record, as "status:message", the summary last. With a table named, the local
        /// database has no such table while the task runs (a database failure).
        /// </summary>
        public string[] DownloadOrders(bool forgedToken = false, string tableAway = null)
        {
            SignIn(forgedToken);
            if (tableAway != null)
                DataPlugTestContext.Execute("ALTER TABLE " + tableAway + " RENAME TO " + tableAway + "Away");
            try
            {
                using (DownloadingData download = new DownloadingData())
                    return download.DownloadOrders(null, null, true, true, false, false).Select(Text).ToArray();
            }
            finally
            {
                if (tableAway != null)
                    DataPlugTestContext.Execute("ALTER TABLE " + tableAway + "Away RENAME TO " + tableAway);
            }
        }

        /// <summary>A user of the shop, subscribed to its newsletters or not, sent as the program sends one.</summary>
        public void AddShopUser(string email, bool subscribed)
        {
            SignIn();
            using (var service = new ProxyUserApplicationService())
            {
                IUserEntity user = EntityFactories.UserFactory.NewUserEntity();
                user.Email = email;
                user.SubscribeToNewletters = subscribed;
                using (IDataResult<int> added = service.UserImport(OxSecurityPrincipal.Principal.Identity, user))
                    Assert.True(added.IsOk, added.ErrorDetails);
            }
        }

        /// <summary>
        /// The local user of that email as "RemoveFromNewsLetter/SubscribeToNewletters": the stored
        /// column the customer list shows, then the flag of the customer's card (View).
        /// </summary>
        public string LocalUserNewsletter(string email)
        {
            SignIn();
            IWSIdentity identity = OxSecurityPrincipal.Principal.Identity;
            using (var users = new UserCRUDService())
            using (var service = new UserApplicationService())
            {
                var row = (DataUser)users.Select(identity, new ITCEqualExpression("Email", email)).Single();
                var user = new DataPlugUserEntity { Id = row.Id };
                Assert.False(service.View(user, identity).IsError);
                return row.RemoveFromNewsLetter + "/" + user.SubscribeToNewletters;
            }
        }

        /// <summary>The scheduled task's call (DownLoadQuotationsTaskClient).</summary>
        public string[] DownloadQuotations(bool forgedToken = false)
        {
            SignIn(forgedToken);
            using (DownloadingQuotationData download = new DownloadingQuotationData())
                return download.DownloadQuotations(null, null, true, true, false).Select(Text).ToArray();
        }

        private static string Text(IResult result)
        {
            return result.StatusCode + ":" + result.ErrorDetails;
        }

        /// <summary>The order (or quotation) of that shop id as stored locally: "email/lines", one per row.</summary>
        public string[] LocalOrders(int oxId, bool quotation = false)
        {
            SignIn();
            IWSIdentity identity = OxSecurityPrincipal.Principal.Identity;
            using (var orders = new OrderCRUDService())
            using (var quotations = new QuotationCRUDService())
            using (var details = new OrderDetailCRUDService())
            {
                var id = new ITCEqualExpression("ValnetiaID", oxId);
                IList<IDataOrder> rows = quotation ? quotations.Select(identity, id) : orders.Select(identity, id);
                var lines = new ITCAndJunction();
                lines.Add(new ITCEqualExpression("ValnetiaID", oxId));
                lines.Add(new ITCEqualExpression("DocType", quotation ? DocType.Quotation : DocType.Order));
                int count = details.Select(identity, lines).Count;
                return rows.Select(row => ((DataOrder)row).Email + "/" + count).ToArray();
            }
        }

        /// <summary>The weights of the quotation lines of that shop id as stored locally.</summary>
        public double?[] LocalQuotationLineWeights(int oxId)
        {
            SignIn();
            using (var details = new OrderDetailCRUDService())
            {
                var lines = new ITCAndJunction();
                lines.Add(new ITCEqualExpression("ValnetiaID", oxId));
                lines.Add(new ITCEqualExpression("DocType", DocType.Quotation));
                return details.Select(OxSecurityPrincipal.Principal.Identity, lines).Select(line => ((DataOrderDetail)line).Weight).ToArray();
            }
        }

        /// <summary>A product stored locally as an import (not yet uploaded) leaves it.</summary>
        public void StoreProduct(string sku)
        {
            SignIn();
            IWSIdentity identity = OxSecurityPrincipal.Principal.Identity;
            using (var products = new ProductCRUDService())
            {
                var product = (DataProduct)products.NewDataProduct(identity);
                product.ItemSKU = sku;
                SessionHelper.StartSession(identity);
                IDataResult<IDataProduct> added = products.Add(product);
                SessionHelper.EndSession(identity);
                Assert.False(added.IsError, added.ErrorDetails);
            }
        }

        /// <summary>The local products of that ItemSKU, counted as Données > Articles lists them.</summary>
        public int LocalProducts(string sku)
        {
            SignIn();
            using (var products = new ProductCRUDService())
                return products.Select(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("ItemSKU", sku), null, null).Count;
        }

        /// <summary>An order (or quotation) stored locally as a finished download leaves it, with that email.</summary>
        public void StoreOrder(int oxId, string email, bool quotation = false)
        {
            SignIn();
            IWSIdentity identity = OxSecurityPrincipal.Principal.Identity;
            using (var orders = new OrderCRUDService())
            using (var quotations = new QuotationCRUDService())
            {
                IDataOrder order = quotation ? quotations.NewDataOrder(identity) : orders.NewDataOrder(identity);
                order.ValnetiaId = oxId;
                ((DataOrder)order).Email = email;
                SessionHelper.StartSession(identity);
                IDataResult<int> added = quotation ? quotations.Add(order) : orders.Add(order);
                SessionHelper.EndSession(identity);
                Assert.False(added.IsError, added.ErrorDetails);
            }
        }
    }
}
