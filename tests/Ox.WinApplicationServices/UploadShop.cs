using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// The shop stand-in, keeping what it is sent in a folder the tests read, and the upload's
    /// domain (see ShopDomain), where the account has its row.
    /// </summary>
    public sealed class UploadShop : ShopDomain<UploadSession>
    {
        private readonly string data;

        public UploadShop() : this(Path.Combine(Path.GetTempPath(), "OxTests043Upload_" + Guid.NewGuid().ToString("N")))
        {
        }

        private UploadShop(string data) : base(data)
        {
            this.data = data;
        }

        /// <summary>The rows the shop keeps in that table (the entities as it was sent them).</summary>
        public XElement[] Rows(string table)
        {
            string file = Path.Combine(data, table + ".xml");
            return File.Exists(file) ? XDocument.Load(file).Root.Elements().Select(r => r.Elements().First()).ToArray() : new XElement[0];
        }

        /// <summary>The value of a child element of a kept row.</summary>
        public static string Child(XElement row, string name)
        {
            XElement child = row.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? null : child.Value;
        }

        /// <summary>The stock a kept product was sent with.</summary>
        public static double Stock(XElement product)
        {
            XElement quantity = product.Elements().FirstOrDefault(e => e.Name.LocalName == "QuantityInStock");
            Assert.True(quantity != null, product.ToString());
            return double.Parse(Child(quantity, "Value"), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The kept row of that table whose child has that value, null when none.</summary>
        public XElement Find(string table, string name, string value)
        {
            return Rows(table).FirstOrDefault(r => Child(r, name) == value);
        }

        /// <summary>The account's value the shop keeps under that name, null when none.</summary>
        public string Setting(string name)
        {
            XElement value = Rows("settings").FirstOrDefault(v => (string)v.Attribute("Name") == name);
            return value == null ? null : value.Value;
        }

        /// <summary>The stand-in's own call: an order placed as a shopper would; gives its shop id.</summary>
        public int PlaceOrder(string email)
        {
            var order = (OrderEntity)EntityFactories.OrderFactory.NewOrderEntity();
            order.UserEmail = email;
            order.Date = DateTime.Now;
            using (var client = new WebClient())
                return int.Parse(client.UploadString("http://127.0.0.1:" + Port + "/test/placeOrder", SerializationUtils.SaveXMLToStr(typeof(OrderEntity), order)));
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The program's side, in the upload's domain: data entered locally through Ox.WinApplicationServices's application
    /// services (as the connectors and wizards enter it), sent by Ox.WinApplicationServices's UploadingData as the
    /// scheduled upload tasks run it (Ox.OpenScriptConnector's Upload*TaskClient: a scheduler instance, no worker).
    /// </summary>
    public sealed class UploadSession : ShopDomainSession
    {
        private const int AccountId = 4311;

        protected override int Account { get { return AccountId; } }

        public override void Connect(int port)
        {
            base.Connect(port);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0)",
                new KeyValuePair<string, object>("ID", AccountId));
        }

        private static string[] Texts(IEnumerable<IResult> results)
        {
            return results.Select(r => r.StatusCode + ":" + r.ErrorDetails).ToArray();
        }

        /// <summary>A product entered as a connector enters it (ProductApplicationService.Update, kept for upload).</summary>
        public string EnterProduct(string sku, string name, double quantity, string textAttribute = null)
        {
            SignIn();
            using (var service = new ProductApplicationService())
            {
                var product = new DataPlugProductEntity();
                product.ItemSKU = sku;
                product.Name = name;
                product.QtyInStock = quantity;
                if (textAttribute != null)
                    product.TextAttribute.Text = textAttribute;
                IDataResult<int> result = service.Update(new ITCEqualExpression("ItemSKU", sku), product, OxSecurityPrincipal.Principal.Identity, false, true, true);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>A user entered as a connector enters it (UserApplicationService.Update, kept for upload).</summary>
        public string EnterUser(string email, string lastName, string category = null)
        {
            SignIn();
            using (var service = new UserApplicationService())
            {
                var user = new DataPlugUserEntity();
                user.Email = email;
                user.LastName = lastName;
                if (category != null)
                    user.Category1.Name = category;
                IDataResult<int> result = service.Update(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("Email", email), user, true);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>The scheduled task's call (UploadingProductsTaskClient), or the stock-only upload.</summary>
        public string[] UploadProducts(bool stockOnly = false, bool forgedToken = false)
        {
            SignIn(forgedToken);
            var results = new List<IResult>();
            using (var upload = new UploadingData(true))
                upload.UploadProducts(null, results, stockOnly, false);
            return Texts(results);
        }

        /// <summary>The scheduled task's call (UploadingUsersTaskClient).</summary>
        public string[] UploadUsers(bool forgedToken = false)
        {
            SignIn(forgedToken);
            var results = new List<IResult>();
            using (var upload = new UploadingData(true))
                upload.UploadUsers(null, results, false);
            return Texts(results);
        }

        /// <summary>The scheduled task's call (UploadingImagesTaskClient).</summary>
        public string[] UploadImages(bool forgedToken = false)
        {
            SignIn(forgedToken);
            var results = new List<IResult>();
            using (var upload = new UploadingData(true))
                upload.UploadImageFile(null, results, false);
            return Texts(results);
        }

        /// <summary>
        /// An image (a small PNG of that name) entered as the image import enters it
        /// (ImageGalleryApplicationService.UpdateFile, kept for upload), in that category.
        /// </summary>
        public string EnterImage(string fileName, string category)
        {
            SignIn();
            string folder = Path.Combine(Path.GetTempPath(), "OxTests043Images_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var file = new FileInfo(Path.Combine(folder, fileName));
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
                bitmap.Save(file.FullName, System.Drawing.Imaging.ImageFormat.Png);
            using (var image = new DataPlugImageGalleryEntity(folder, file))
            using (var service = new ImageGalleryApplicationService(folder))
            {
                image.Category = (CategoryEntity)EntityFactories.CategoryFactory.NewCategoryEntity();
                image.Category.Name = category;
                IDataResult<int> result = service.UpdateFile(OxSecurityPrincipal.Principal.Identity, file, folder, image, true);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>The local id of the product of that ItemSKU.</summary>
        private static int ProductId(string sku)
        {
            using (var products = new ProductCRUDService())
                return products.Select(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("ItemSKU", sku), null, null).Single().Id;
        }

        /// <summary>The local id of the user of that email.</summary>
        private static int UserId(string email)
        {
            using (var users = new UserCRUDService())
                return users.Select(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("Email", email)).Single().Id;
        }

        /// <summary>
        /// A link from one product to another entered as the connectors enter it
        /// (ProductLinkedItemsApplicationService.UpdateProductLinkedItem, kept for upload).
        /// </summary>
        public string EnterLinkedItem(string sku, string linkedSku)
        {
            SignIn();
            var link = EntityFactories.LinkedProductsFactory.NewLinkedProductV2Entity();
            link.Item.OxId = ProductId(sku);
            link.LinkedItem.OxId = ProductId(linkedSku);
            link.Quantity = 1;
            using (var service = new ProductLinkedItemsApplicationService())
            {
                service.SessionStart(OxSecurityPrincipal.Principal.Identity);
                IDataResult<int> result = service.UpdateProductLinkedItem(OxSecurityPrincipal.Principal.Identity, link);
                service.SessionEnd(OxSecurityPrincipal.Principal.Identity);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>A product deleted locally as the products screen deletes it (InnerProductHelper.DeleteProduct).</summary>
        public string DeleteProduct(string sku)
        {
            SignIn();
            using (var products = new ProductCRUDService())
            {
                IDataProduct product = products.NewDataProduct(OxSecurityPrincipal.Principal.Identity);
                product.Id = ProductId(sku);
                IDataResult<int> result = Ox.WinApplicationServices.Helpers.InnerProductHelper.DeleteProduct(OxSecurityPrincipal.Principal.Identity, product, products, false);
                return result.StatusCode + ":" + result.ErrorDetails;
            }
        }

        /// <summary>
        /// A customer's price on a product entered as the connectors enter it
        /// (DiscountRuleApplicationService.AddDiscountRuleCustomPrice, kept for upload).
        /// </summary>
        public string EnterCustomerPrice(string name, string sku, string email, double value, bool active = true)
        {
            SignIn();
            var rule = new DataPlugDiscountRuleCustomPriceEntity();
            rule.OxId = ProductId(sku);
            rule.UserIdEntity.OxId = UserId(email);
            rule.DiscountRuleEntity.Name = name;
            rule.DiscountRuleEntity.Active = active;
            rule.DiscountRuleEntity.DiscountValue = value;
            var service = new DiscountRuleApplicationService();
            service.SessionStart(OxSecurityPrincipal.Principal.Identity);
            IDataResult<int> result = service.AddDiscountRuleCustomPrice(OxSecurityPrincipal.Principal.Identity, rule);
            service.SessionEnd(OxSecurityPrincipal.Principal.Identity);
            return result.StatusCode + ":" + result.ErrorDetails;
        }

        /// <summary>The names of the local database's discount rules.</summary>
        public string[] LocalRuleNames()
        {
            return DataPlugTestContext.Select("SELECT Name FROM DiscountRules").ToArray();
        }

        /// <summary>The scheduled task's call (UploadDiscountRulesTaskClient): the rules as one file.</summary>
        public string[] UploadDiscountRules(bool forgedToken = false)
        {
            SignIn(forgedToken);
            var results = new List<IResult>();
            using (var upload = new UploadingData(true))
                upload.UploadDiscountRuleFile(null, results);
            return Texts(results);
        }

        /// <summary>An order stored locally as the download leaves it, with tracking entered since.</summary>
        public void EnterTracking(int oxId, string trackingNumber)
        {
            SignIn();
            using (var orders = new OrderCRUDService())
            {
                IDataOrder order = orders.NewDataOrder(OxSecurityPrincipal.Principal.Identity);
                order.ValnetiaId = oxId;
                order.TrackingNumber = trackingNumber;
                order.TrackingToBeUpdated = true;
                SessionHelper.StartSession(OxSecurityPrincipal.Principal.Identity);
                IDataResult<int> added = orders.Add(order);
                SessionHelper.EndSession(OxSecurityPrincipal.Principal.Identity);
                Assert.False(added.IsError, added.ErrorDetails);
            }
        }

        /// <summary>Whether the local order of that shop id still waits for its tracking to go up.</summary>
        public bool TrackingPending(int oxId)
        {
            SignIn();
            using (var orders = new OrderCRUDService())
                return orders.Select(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("ValnetiaID", oxId)).Single().TrackingToBeUpdated;
        }

        /// <summary>The scheduled task's call (UploadOrderProgressStateLogTaskClient).</summary>
        public string[] UploadTracking(bool forgedToken = false)
        {
            SignIn(forgedToken);
            var results = new List<IResult>();
            using (var upload = new UploadingData(true))
                upload.UpdateOrderTracking(null, results, null);
            return Texts(results);
        }

        /// <summary>
        /// The account's tax settings as its settings form leaves them: holding site in France, a default user
        /// tax class (already on the shop under that id) and no EU one, to be sent.
        /// </summary>
        public void SetDefaultUserTaxClass(int oxId)
        {
            DataPlugTestContext.Execute("INSERT INTO UserTaxClasses (ID, AccountsID, Name, ValnetiaID, SentToValnetia, Created, Modified) VALUES (@ID, @Account, 'Retail', @OxId, @Now, @Now, @Now)",
                new KeyValuePair<string, object>("ID", oxId), new KeyValuePair<string, object>("Account", AccountId),
                new KeyValuePair<string, object>("OxId", oxId), new KeyValuePair<string, object>("Now", DateTime.Now));
            DataPlugTestContext.Execute("UPDATE Accounts SET TaxEngineSettingsNeedsToUpload = 1, TaxEngineVersion = 0, CountryHoldingSite = 'FR', DefaultUserTaxClass = @ID, DefaultUEUserTaxClass = 0 WHERE ID = @Account",
                new KeyValuePair<string, object>("ID", oxId), new KeyValuePair<string, object>("Account", AccountId));
        }

        /// <summary>Sets one of the account's switches (a column of Accounts), as its settings form does.</summary>
        public void SetAccount(string column, bool value)
        {
            DataPlugTestContext.Execute("UPDATE Accounts SET " + column + " = @Value WHERE ID = @ID",
                new KeyValuePair<string, object>("Value", value), new KeyValuePair<string, object>("ID", AccountId));
        }

        /// <summary>How many rows of that local table wait for upload (a sync row each).</summary>
        public int Pending(string table)
        {
            SignIn();
            using (var service = new SyncTablesCRUDService())
                return service.SelectList(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("TableName", table)).Count;
        }
    }
}
