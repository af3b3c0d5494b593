/*
 * Starts ShopServices.exe as a separate process on a free loopback port for the tests of
 * ShopStandInTests, and runs the program's proxies in an AppDomain of their own that URL= points
 * at that port. ShopSession lives in that domain and is called across its boundary, so its methods
 * take and return only strings and numbers. Tests place orders and quotations directly on the shop
 * through ShopStandIn's own calls, then read them back through the proxies in ShopSession. Dispose
 * unloads the domain first and then stops the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.Network;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Xunit;

namespace Ox.Tests.ProxyApplicationServices
{
    /// <summary>
    /// The shop stand-in (bin/ShopServices.exe) on a free 127.0.0.1 port, stopped after the tests of
    /// the class. The proxies keep the service addresses of the first server a process chooses, so
    /// the calls run in a domain of their own, chosen there with URL= as the program does at start.
    /// Start and Stop are the one starter of the stand-in for every test that needs it.
    /// </summary>
    public sealed class ShopStandIn : IDisposable
    {
        /// <summary>
        /// Chosen by FreePort and filled through Start's out parameter; both the proxies' URL and
        /// the direct calls use it.
        /// </summary>
        public readonly int Port;
        public readonly ShopSession Session;
        private readonly Process process;
        private readonly AppDomain domain;

        public ShopStandIn()
        {
            // Must run before the domain is built, since Connect needs the port.
            process = Start(null, out Port);
            try
            {
                // Copies the current domain's setup so the new domain loads the same assemblies.
                domain = AppDomain.CreateDomain("Shop", null, AppDomain.CurrentDomain.SetupInformation);
                // Returns a proxy to a ShopSession that lives in the "Shop" domain, so every call
                // on Session runs there.
                Session = (ShopSession)domain.CreateInstanceAndUnwrap(typeof(ShopSession).Assembly.FullName, typeof(ShopSession).FullName);
                Session.Connect(Port);
            }
            catch
            {
                // Nothing disposes a fixture whose constructor throws, so the process is stopped
                // here. The domain may still be null, which Dispose allows.
                Dispose();
                throw;
            }
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused port. The listener is
            // then stopped so that ShopServices.exe can bind the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Starts the stand-in on a free port (keeping what it is sent in dataDir when one is
        /// given) and waits until it listens. Its output and errors are taken, so it never holds
        /// the runner's.
        /// </summary>
        public static Process Start(string dataDir, out int port)
        {
            // The executable is passed to mono as a quoted path, followed by the port and, only
            // when dataDir is given, the quoted data directory.
            port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShopServices.exe");
            Process started = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + (dataDir == null ? "" : " \"" + dataDir + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Error lines are read in the background with no handler, so they are discarded as
            // they come.
            started.BeginErrorReadLine();
            // It says so once it listens.
            if (started.StandardOutput.ReadLine() == null)
            {
                Stop(started);
                throw new InvalidOperationException("ShopServices.exe did not start on port " + port);
            }
            return started;
        }

        /// <summary>Stops the stand-in, whether it still runs or not.</summary>
        public static void Stop(Process started)
        {
            try
            {
                started.Kill();
            }
            catch (InvalidOperationException)
            {
                // Already ended.
            }
            // Waits at most 5 seconds for the exit and then disposes the process whether or not it
            // has ended.
            started.WaitForExit(5000);
            started.Dispose();
        }

        /// <summary>The stand-in's own call: the order is placed as a shopper would, not through the proxies.</summary>
        public int PlaceOrder(string customerCode, int quantity)
        {
            // An order with the given customer code and a single detail line of the given
            // quantity.
            var order = (OrderEntity)EntityFactories.OrderFactory.NewOrderEntity();
            order.CustomerCode = customerCode;
            var detail = (OrderDetailEntity)EntityFactories.OrderFactory.NewOrderDetailEntity();
            detail.Quantity = quantity;
            order.OrderDetails = new[] { detail };
            using (var client = new WebClient())
                return int.Parse(client.UploadString("http://127.0.0.1:" + Port + "/test/placeOrder", SerializationUtils.SaveXMLToStr(typeof(OrderEntity), order)));
        }

        /// <summary>The stand-in's own call: the quotation is placed as a shopper would.</summary>
        public int PlaceQuotation(string customerCode, int quantity)
        {
            // Built the same way as an order: a customer code and one detail line, posted to the
            // quotation route.
            var quotation = (QuotationEntity)EntityFactories.QuotationFactory.NewQuotationEntity();
            quotation.CustomerCode = customerCode;
            var detail = (QuotationDetailEntity)EntityFactories.QuotationFactory.NewQuotationDetailEntity();
            detail.Quantity = quantity;
            quotation.QuotationDetails = new[] { detail };
            using (var client = new WebClient())
                return int.Parse(client.UploadString("http://127.0.0.1:" + Port + "/test/placeQuotation", SerializationUtils.SaveXMLToStr(typeof(QuotationEntity), quotation)));
        }

        public void Dispose()
        {
            // Null when the constructor failed before creating the domain. Unloading comes before
            // stopping the process.
            if (domain != null)
                AppDomain.Unload(domain);
            Stop(process);
        }
    }

    /// <summary>The program's side, in the shop's domain: the proxies as the program calls them.</summary>
    public sealed class ShopSession : MarshalByRefObject
    {
        /// <summary>
        /// Gives fixed account values, with only the token varying, and is passed to every proxy
        /// call. InstanceID can be set, and writes to AccountId are ignored.
        /// </summary>
        private sealed class Identity : AbstractWSIdentity
        {
            private readonly string token;
            public Identity(string token) { this.token = token; }
            public override string SiteName { get { return "test"; } }
            public override string Token { get { return token; } }
            public override int InstanceID { get; set; }
            public override AuthenticationStatusCode Status { get { return default(AuthenticationStatusCode); } }
            public override int AccountId { get { return 1; } protected set { } }
            public override int LangId { get { return 1; } }
            public override string IsoLang { get { return "fr"; } }
            public override string CountryISOCode { get { return "FR"; } }
            public override string Email { get { return "user@example.com"; } }
            public override bool IsAdmin { get { return false; } }
            public override int CurrencyCode { get { return 978; } }
            public override bool IsOpenEntreprise { get { return false; } }
            public override string SecurityKey { get { return "key"; } }
        }

        /// <summary>
        /// Null until SignIn runs; Signed fills it on first use, and a later SignIn replaces it.
        /// </summary>
        private IWSIdentity identity;

        /// <summary>
        /// Sets the application id and then the URL= arguments, as ShopServer does. It must run in
        /// this domain before any proxy call, and the assert fails if ContextUrl rejected the URL.
        /// </summary>
        public void Connect(int port)
        {
            OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>("Ox.Tests", "OXTESTS"));
            ContextUrl.SetArgsContext = new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + port + "/shop" };
            Assert.False(ContextUrl.IsError);
        }

        /// <summary>
        /// Asks the authentication proxy for a token for the account, keeps it as the identity used
        /// by later calls, and returns it.
        /// </summary>
        public string SignIn(string account)
        {
            using (var service = new ProxyAuthenticationService())
            using (IDataResult<string> result = service.GetToken(account))
            {
                Assert.True(result.IsOk);
                identity = new Identity(result.Data);
                return result.Data;
            }
        }

        /// <summary>
        /// Signs in with a fixed account the first time an identity is needed and reuses it
        /// afterwards.
        /// </summary>
        private IWSIdentity Signed()
        {
            if (identity == null)
                SignIn("account@example.com");
            return identity;
        }

        /// <summary>
        /// Imports two products, then gets them back in reverse order and returns "sku=name;" for
        /// each. For example, ("SKU-A", "SKU-B") gives "SKU-B=Name of SKU-B;SKU-A=Name of SKU-A;",
        /// which shows that each get finds its product by SKU.
        /// </summary>
        public string ImportAndGetProducts(string sku1, string sku2)
        {
            using (var service = new ProxyProductApplicationService())
            {
                foreach (string sku in new[] { sku1, sku2 })
                {
                    IProductEntity product = EntityFactories.ProductFactory.NewProductEntity();
                    product.ItemSKU = sku;
                    ((ProductEntity)product).Name = "Name of " + sku;
                    using (IDataResult<int> imported = service.ProductImport(Signed(), product))
                        Assert.True(imported.IsOk, imported.ErrorDetails);
                }
                string names = "";
                foreach (string sku in new[] { sku2, sku1 })
                {
                    IProductIdEntity id = EntityFactories.ProductFactory.NewProductIdEntity();
                    id.ItemSKU = sku;
                    using (IDataResult<IProductEntity> got = service.ProductGet(Signed(), id))
                    {
                        Assert.True(got.IsOk, got.ErrorDetails);
                        names += got.Data.ItemSKU + "=" + ((ProductEntity)got.Data).Name + ";";
                    }
                }
                return names;
            }
        }

        /// <summary>Imports a batch of products, then gets the last one back: "id:sku;...=sku got".</summary>
        public string BatchImportAndGet(params string[] skus)
        {
            using (var service = new ProxyProductV2ApplicationService())
            {
                // Every SKU goes into one batch, sent in a single Product_BatchImport call.
                var batch = new ProductBatchEntity();
                foreach (string sku in skus)
                {
                    IProductV2Entity product = EntityFactories.ProductFactory.NewProductV2Entity();
                    product.ItemSKU = sku;
                    batch.AddProduct(product);
                }
                string ids = "";
                using (IDataResult<IProductIdListEntity> imported = service.Product_BatchImport(Signed(), batch))
                {
                    Assert.True(imported.IsOk, imported.ErrorDetails);
                    // Appends "OxId:ItemSKU;" for each id the import returns, in the order
                    // returned.
                    foreach (IProductIdEntity id in imported.Data.ProductIdArray)
                        ids += id.OxId + ":" + id.ItemSKU + ";";
                }
                IProductIdEntity last = EntityFactories.ProductFactory.NewProductIdEntity();
                last.ItemSKU = skus[skus.Length - 1];
                using (IDataResult<IProductV2Entity> got = service.Product_Get(Signed(), last))
                    return ids + "=" + got.Data.ItemSKU;
            }
        }

        /// <summary>
        /// Imports a user whose first name is "Ann", gets it back by email, and returns
        /// "email/first name".
        /// </summary>
        public string ImportAndGetUser(string email)
        {
            using (var service = new ProxyUserApplicationService())
            {
                IUserEntity user = EntityFactories.UserFactory.NewUserEntity();
                user.Email = email;
                user.FirstName = "Ann";
                using (IDataResult<int> imported = service.UserImport(Signed(), user))
                    Assert.True(imported.IsOk, imported.ErrorDetails);
                IUserIdEntity id = EntityFactories.UserFactory.NewUserIdEntity();
                id.Email = email;
                using (IDataResult<IUserEntity> got = service.UserGet(Signed(), id))
                {
                    Assert.True(got.IsOk, got.ErrorDetails);
                    return got.Data.Email + "/" + got.Data.FirstName;
                }
            }
        }

        /// <summary>
        /// Lists all orders as "id," entries, gets the order's customer code, then gets its details
        /// for the quantity of the first line. The result reads "ids,code/quantity", so the caller
        /// can check both the list and the order.
        /// </summary>
        public string ListAndGetOrder(int oxId)
        {
            using (var service = new ProxyOrderApplicationService())
            {
                string listed = "";
                using (IDataResult<IOrderListEntity> list = service.OrderGetList(Signed(), EntityFactories.OrderFactory.NewOrderListEntity()))
                {
                    Assert.True(list.IsOk, list.ErrorDetails);
                    // The list is read through the concrete OrderListEntity, so the result is cast
                    // to it.
                    foreach (OrderIdEntity id in ((OrderListEntity)list.Data).OrderList)
                        listed += id.OxId + ",";
                }
                IOrderIdEntity orderId = EntityFactories.OrderFactory.NewOrderIdEntity();
                orderId.OxId = oxId;
                string code;
                using (IDataResult<IOrderEntity> got = service.OrderGet(Signed(), orderId))
                {
                    Assert.True(got.IsOk, got.ErrorDetails);
                    code = ((OrderEntity)got.Data).CustomerCode;
                }
                using (IDataResult<IOrderEntity> details = service.OrderGetDetails(Signed(), orderId))
                {
                    Assert.True(details.IsOk, details.ErrorDetails);
                    // Only the first detail line is read, so the order needs at least one.
                    return listed + code + "/" + ((OrderEntity)details.Data).OrderDetails[0].Quantity;
                }
            }
        }

        /// <summary>Imports the same image twice, then deletes it twice: "id,same id,deleted,error".</summary>
        public string ImportAndDeleteImage(string fileName)
        {
            using (var service = new ProxyImageApplicationService())
            {
                var ids = new List<int>();
                // Each pass builds a fresh 2x2 PNG under the same file name, so the two imports
                // send identical images.
                for (int i = 0; i < 2; i++)
                    using (var bitmap = new System.Drawing.Bitmap(2, 2))
                    using (var png = new MemoryStream())
                    {
                        bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        // Saving leaves the stream at its end, so it is rewound for the factory to
                        // read it from the start.
                        png.Position = 0;
                        using (IImageGalleryEntity image = EntityFactories.ImageGalleryFactory.NewImageGalleryEntity(fileName, png, true))
                        using (IDataResult<int> imported = service.ImageImportFromStrBytes(Signed(), image))
                        {
                            Assert.True(imported.IsOk, imported.ErrorDetails);
                            ids.Add(imported.Data);
                        }
                    }
                IImageGalleryIdEntity id = EntityFactories.ImageGalleryFactory.NewImageGalleryIdEntity();
                // Both deletes use the first id and the file name, so the second delete targets an
                // image that is already gone.
                id.OxId = ids[0];
                id.FileName = fileName;
                using (IDataResult<int> deleted = service.ImageDelete(Signed(), id))
                using (IDataResult<int> again = service.ImageDelete(Signed(), id))
                    return ids[0] + "," + ids[1] + "," + deleted.IsOk + "," + again.IsError;
            }
        }

        /// <summary>Sends a rule, sends it again under the id given, deletes it twice: "same id,deleted,sub-code".</summary>
        public string UpdateAndDeleteDiscountRule(string name)
        {
            using (var service = new ProxyDiscountRuleApplicationService())
            {
                IDiscountRuleLinkToProductPriceEntity link = EntityFactories.DiscountRuleFactory.NewDiscountRuleLinkToProductPriceEntity();
                // The link targets price index 1 and carries a new rule with only its name set.
                link.PriceIndex = 1;
                link.DiscountRuleEntity = EntityFactories.DiscountRuleFactory.NewDiscountRuleEntity();
                link.DiscountRuleEntity.Name = name;
                int id;
                using (IDataResult<int> sent = service.DiscountRuleLinkToProductPriceUpdate(Signed(), link))
                {
                    Assert.True(sent.IsOk, sent.ErrorDetails);
                    id = sent.Data;
                }
                // Putting the returned id on the rule turns the second send into an update of that
                // rule, which is expected to return the same id.
                link.DiscountRuleEntity.OxId = id;
                using (IDataResult<int> resent = service.DiscountRuleLinkToProductPriceUpdate(Signed(), link))
                    Assert.Equal(id, resent.Data);
                IDiscountRuleIdEntity ruleId = EntityFactories.DiscountRuleFactory.NewDiscountRuleIdEntity();
                // The rule is deleted twice by that id; the result reads
                // "deleted.IsOk,again.IsError,again.StatusSubCode".
                ruleId.OxId = id;
                using (IDataResult<int> deleted = service.DiscountRuleDelete(Signed(), ruleId))
                using (IDataResult<int> again = service.DiscountRuleDelete(Signed(), ruleId))
                    return deleted.IsOk + "," + again.IsError + "," + again.StatusSubCode;
            }
        }

        /// <summary>Sends a discount rule file, then asks for the state of the task it became.</summary>
        public int DiscountRuleFileTaskStep()
        {
            IDiscountRuleBytesEntity file = EntityFactories.DiscountRuleFactory.NewDiscountRuleBytesEntity();
            file.GZipFileName = "rules.gz";
            file.Data = new Ox.Sys.OxServices.OxIO.BinStreamObject(new byte[] { 31, 139, 8, 0 });
            int task;
            using (var service = new ProxyDiscountRuleApplicationService())
            using (IDataResult<int> sent = service.DiscountRuleImportFromStrBytes(Signed(), file))
            {
                Assert.True(sent.IsOk, sent.ErrorDetails);
                // The import replies with the id of the queued task, not of a rule.
                task = sent.Data;
            }
            using (var admin = new ProxyAdminServices())
            using (ITaskQueueEntity query = new TaskQueueEntity { OxId = task })
            using (IDataResult<ITaskQueueEntity> state = admin.GetTaskQueueInfos(Signed(), query))
            {
                Assert.True(state.IsOk, state.ErrorDetails);
                return state.Data.ProcessStep.Value;
            }
        }

        /// <summary>Gives the order a progress state and a tracking number, then reads them back.</summary>
        public string TrackOrder(int oxId, int progressStateId, string trackingNumber)
        {
            using (var service = new ProxyOrderApplicationService())
            {
                // The progress state is sent as a state log for the order, in a call separate from
                // the tracking number.
                var log = (OrderProgressStateLogEntity)EntityFactories.OrderProgressStateLogFactory.NewOrderProgressStateLogEntity();
                log.OrderID = oxId;
                log.ProgressStateID = progressStateId;
                using (IDataResult<int> tracked = service.OrderUpdateTracking(Signed(), log))
                    Assert.True(tracked.IsOk, tracked.ErrorDetails);
                // Only the id and the tracking number are set on this order entity.
                var transport = (OrderEntity)EntityFactories.OrderFactory.NewOrderEntity();
                transport.OxId = oxId;
                transport.TrackingNumber = trackingNumber;
                using (IDataResult<int> sent = service.OrderUpdateTransportInfo(Signed(), transport))
                    Assert.True(sent.IsOk, sent.ErrorDetails);
                IOrderIdEntity orderId = EntityFactories.OrderFactory.NewOrderIdEntity();
                orderId.OxId = oxId;
                using (IDataResult<IOrderEntity> got = service.OrderGet(Signed(), orderId))
                    return ((OrderEntity)got.Data).ProgressStateID + "/" + ((OrderEntity)got.Data).TrackingNumber + "/" + ((OrderEntity)got.Data).CustomerCode;
            }
        }

        /// <summary>
        /// The quotation list comes from the first quotation service and the details from the V2
        /// service, and the result has the same "ids,code/quantity" shape as ListAndGetOrder.
        /// </summary>
        public string ListAndGetQuotation(int oxId)
        {
            string listed = "";
            using (var service = new ProxyQuotationApplicationService())
            using (IDataResult<IQuotationListEntity> list = service.QuotationGetList(Signed(), EntityFactories.QuotationFactory.NewQuotationListEntity()))
            {
                Assert.True(list.IsOk, list.ErrorDetails);
                foreach (IQuotationIdEntity id in list.Data.QuotationList)
                    listed += id.OxId + ",";
            }
            IQuotationIdEntity quotationId = EntityFactories.QuotationFactory.NewQuotationIdEntity();
            quotationId.OxId = oxId;
            using (var service = new ProxyQuotationV2ApplicationService())
            using (IDataResult<IQuotationV2Entity> details = service.Quotation_GetDetails(Signed(), quotationId))
            {
                Assert.True(details.IsOk, details.ErrorDetails);
                return listed + ((QuotationV2Entity)details.Data).CustomerCode + "/" + ((QuotationV2Entity)details.Data).QuotationDetails[0].Quantity;
            }
        }

        public int ModuleCount()
        {
            // Returns the number of modules the account reports.
            using (var service = new ProxyModuleInfoServices())
            using (IDataResult<IOxAccountModules> result = service.ModulesGet(Signed()))
            {
                Assert.True(result.IsOk, result.ErrorDetails);
                return result.Data.Modules.Length;
            }
        }

        public string ProductGetWithToken(string token)
        {
            // Skips Signed and builds an identity with the given token, so the shop receives that
            // token alone.
            using (var service = new ProxyProductApplicationService())
            {
                IProductIdEntity id = EntityFactories.ProductFactory.NewProductIdEntity();
                id.ItemSKU = "ANY";
                using (IDataResult<IProductEntity> got = service.ProductGet(new Identity(token), id))
                    return got.IsOk + ":" + (AuthenticationStatusCode)got.StatusCode + ":" + got.ErrorDetails;
            }
        }
    }

    /// <summary>
    /// A single ShopStandIn is started before the first test of this class and disposed after the
    /// last, so every test shares one shop and its data. Each test therefore uses its own SKUs,
    /// emails and customer codes, and finds its orders by the id that placing them returns.
    /// </summary>
    public sealed class ShopStandInTests : IClassFixture<ShopStandIn>
    {
        private readonly ShopStandIn shop;

        public ShopStandInTests(ShopStandIn shop)
        {
            this.shop = shop;
        }

        [Fact]
        public void SignInHandsBackAToken()
        {
            // Any non-empty token passes.
            Assert.False(string.IsNullOrEmpty(shop.Session.SignIn("someone@example.com")));
        }

        [Fact]
        public void ProductsImportedAreGotBack()
        {
            Assert.Equal("SKU-B=Name of SKU-B;SKU-A=Name of SKU-A;", shop.Session.ImportAndGetProducts("SKU-A", "SKU-B"));
        }

        [Fact]
        public void ProductsOfABatchAreNumberedAndGotBack()
        {
            // With, say, "11:B-1;12:B-2;=B-2", splitting on ';', ':' and '=' gives 11, B-1, 12,
            // B-2, an empty entry, B-2. The SKUs are at 1, 3 and 5, and the ids at 0 and 2.
            string[] got = shop.Session.BatchImportAndGet("B-1", "B-2").Split(';', ':', '=');
            Assert.Equal(new[] { "B-1", "B-2", "B-2" }, new[] { got[1], got[3], got[5] });
            // The two products of the batch get different ids.
            Assert.NotEqual(got[0], got[2]);
        }

        [Fact]
        public void UserImportedIsGotBack()
        {
            Assert.Equal("ann@example.com/Ann", shop.Session.ImportAndGetUser("ann@example.com"));
        }

        [Fact]
        public void OrderPlacedOnTheShopIsListedAndGotWithItsDetails()
        {
            // Placed directly on the shop, then read only through the proxies.
            int id = shop.PlaceOrder("C042", 3);
            string got = shop.Session.ListAndGetOrder(id);
            Assert.Contains(id + ",", got);
            Assert.EndsWith("C042/3", got);
        }

        [Fact]
        public void ImageImportedTwiceKeepsItsIdAndIsDeletedOnce()
        {
            string[] got = shop.Session.ImportAndDeleteImage("photo.png").Split(',');
            // Importing the same image a second time returns the id it already has.
            Assert.Equal(got[0], got[1]);
            // The first delete succeeds and the second is an error.
            Assert.Equal("True,True", got[2] + "," + got[3]);
        }

        [Fact]
        public void DiscountRuleKeepsItsIdAndASecondDeleteIsNotFound()
        {
            // Expects "True,True,1001": a successful first delete, then an error with sub-code
            // 1001 for the second.
            Assert.Equal("True,True,1001", shop.Session.UpdateAndDeleteDiscountRule("Ten off"));
        }

        [Fact]
        public void DiscountRuleFileBecomesATaskDoneAtOnce()
        {
            Assert.Equal(10, shop.Session.DiscountRuleFileTaskStep());
        }

        [Fact]
        public void OrderTakesItsProgressStateAndTrackingNumber()
        {
            // Order "C7" at state 4 with "TRK-1" reads back as "4/TRK-1/C7".
            Assert.Equal("4/TRK-1/C7", shop.Session.TrackOrder(shop.PlaceOrder("C7", 1), 4, "TRK-1"));
        }

        [Fact]
        public void QuotationPlacedOnTheShopIsListedAndGotWithItsDetails()
        {
            int id = shop.PlaceQuotation("Q-C1", 2);
            string got = shop.Session.ListAndGetQuotation(id);
            Assert.Contains(id + ",", got);
            Assert.EndsWith("Q-C1/2", got);
        }

        [Fact]
        public void ModuleListAnswersNone()
        {
            Assert.Equal(0, shop.Session.ModuleCount());
        }

        [Fact]
        public void BadTokenIsRefused()
        {
            // An unknown token is refused with the Unauthorized status and the detail "Invalid
            // token".
            Assert.Equal("False:Unauthorized:Invalid token", shop.Session.ProductGetWithToken("forged"));
        }
    }
}
