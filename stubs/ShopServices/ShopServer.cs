// Stand-in for the shop's web services: the server that Ox.ProxyApplicationServices's proxies post their forms to, and the
// EU VAT check (SOAP) that Ox.WinApplicationServices calls. It keeps what it is sent (in memory, and in files when given
// a data folder) and answers from that; nothing is canned. VAT rule: a number is valid only once a
// POST to /test/addValidVat has named it (country code and number, e.g. "FR12345678901").
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.Sys.Network;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;

namespace ShopServices
{
    /// <summary>
    /// One HttpListener on 127.0.0.1:port. Posts to any path: the form's Method picks the answer
    /// from the table below; a path ending in /checkVatService is the VAT check. The stand-in's own
    /// calls, for a test or a person: /test/placeOrder and /test/placeQuotation (body: the entity's
    /// XML, answer: its new OxID; the buyer and the products become the shop's), /test/newAccount (later sign-ins are a new account's, answer:
    /// its number), /test/addValidVat, and /test/set&lt;Name&gt; (body: the XML or
    /// value that the getter of that name answers: Modules, ProgressStates, CatalogAccessTypes,
    /// TaxRates, OptionValues, AccountProperties, IsDecimalQtyEnabled, IsDynamicImagesEnabled).
    /// </summary>
    internal static class ShopServer
    {
        private delegate ResultService Method(XElement[] data);

        private static readonly object sync = new object();
        private static readonly Dictionary<string, int> tokens = new Dictionary<string, int>();
        private static int signInAccount = 1;
        private static readonly Dictionary<string, Method> methods = new Dictionary<string, Method>();
        private static Store store = new Store(null);

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ShopServices.exe <port> [datadir]");
                return 2;
            }
            if (args.Length > 1)
                store = new Store(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    context.Response.StatusCode = 200;
                }
                catch (ObjectDisposedException)
                {
                    // Mono's listener has refused the request itself (411 to a POST with no
                    // length) and closed its response before handing it on: it is not handled.
                    continue;
                }
                string reply;
                int status = 200;
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    lock (sync)
                        reply = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body);
                }
                catch (Exception err)
                {
                    status = 500;
                    reply = err.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string verb, string path, string body)
        {
            int test = path.IndexOf("/test/", StringComparison.OrdinalIgnoreCase);
            if (test >= 0)
                return TestCall(path.Substring(test + 6), body);
            if (path.EndsWith("/checkVatService", StringComparison.OrdinalIgnoreCase))
                return CheckVat(body);
            if (verb != "POST")
                return "";

            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            string method = form["Method"];
            string token = form["Token"];
            string[] data = form.GetValues("Data") ?? new string[0];

            // A token handed out is checked as the shop does: the answer names its account, "id;name"
            // ("1;shop", after /test/newAccount "2;shop2", ...).
            if (method == "TokenServices" && token != null && tokens.ContainsKey(token))
            {
                int id = tokens[token];
                return Xml(new DataResultService<string>(id + ";shop" + (id > 1 ? id.ToString() : "")));
            }
            // Sign-in: any key is taken, and gets a token of the account signing in now, which the
            // other methods accept.
            if (method == "GetToken")
            {
                if (string.IsNullOrEmpty(data.FirstOrDefault()))
                    return Xml(new ResultService((int)AuthenticationStatusCode.Unauthorized, "No account"));
                string issued = "T" + Guid.NewGuid().ToString("N");
                tokens.Add(issued, signInAccount);
                return Xml(new DataResultService<string>(issued));
            }
            if (token == null || !tokens.ContainsKey(token))
                // Refused as the shop refuses an identity: AuthenticationStatusCode.Unauthorized.
                return Xml(new ResultService((int)AuthenticationStatusCode.Unauthorized, "Invalid token"));

            Method answer;
            if (method == null || !methods.TryGetValue(method, out answer))
                return Xml(new ResultService(501, "Method not kept by the stand-in: " + method));
            return Xml(answer(data.Where(d => d.TrimStart().StartsWith("<")).Select(d => XElement.Parse(d)).ToArray()));
        }

        private static string TestCall(string name, string body)
        {
            if (name.Equals("placeOrder", StringComparison.OrdinalIgnoreCase))
                return store.Put("orders", Placed(XElement.Parse(body)), null, Root).ToString();
            if (name.Equals("placeQuotation", StringComparison.OrdinalIgnoreCase))
                return store.Put("quotations", Placed(XElement.Parse(body)), null, Root).ToString();
            if (name.Equals("newAccount", StringComparison.OrdinalIgnoreCase))
                return (++signInAccount).ToString();
            if (name.Equals("addValidVat", StringComparison.OrdinalIgnoreCase))
                store.Set("ValidVat", store.Get("ValidVat") + body.Trim() + "\n");
            else if (name.StartsWith("set", StringComparison.OrdinalIgnoreCase))
                store.Set(name.Substring(3), body);
            return "";
        }

        /// <summary>
        /// An order or quotation placed by a shopper, as the shop keeps it: from a user of the shop
        /// (the one of its UserEmail, else a new one with its billing names), each line of a product
        /// of the shop (the one of its ItemSKU, else a new one with its name), carrying the SKU of that
        /// product as its ItemSKUOriginal where the order has none.
        /// </summary>
        private static XElement Placed(XElement placed)
        {
            string email = Child(placed, "UserEmail");
            if (email != null && Child(placed, "UserOxID") == null)
                SetChild(placed, "UserOxID", Row("users", "Email", email, new XElement("User", new XElement("Email", email),
                    new XElement("FirstName", Child(placed, "BillingFirstName")), new XElement("LastName", Child(placed, "BillingLastName")))).ToString());
            foreach (XElement line in placed.Elements().Where(e => e.Name.LocalName.EndsWith("Items")).SelectMany(e => e.Elements()))
            {
                if (Child(line, "ItemSKU") != null && Child(line, "ItemOxID") == null)
                    SetChild(line, "ItemOxID", Row("products", "ItemSKU", Child(line, "ItemSKU"), new XElement("Product",
                        new XElement("ItemSKU", Child(line, "ItemSKU")), new XElement("Name", Child(line, "ItemName")))).ToString());
                int product;
                XElement row;
                if (Child(line, "ItemSKUOriginal") == null && int.TryParse(Child(line, "ItemOxID"), out product)
                    && store["products"].TryGetValue(product, out row) && Child(row, "ItemSKU") != null)
                    SetChild(line, "ItemSKUOriginal", Child(row, "ItemSKU"));
            }
            return placed;
        }

        /// <summary>The id of the row of the table whose key is value, else of the new row made.</summary>
        private static int Row(string table, string key, string value, XElement made)
        {
            int id = store[table].Where(r => Child(r.Value, key) == value).Select(r => r.Key).FirstOrDefault();
            return id != 0 ? id : store.Put(table, made, null, Root);
        }

        #region the methods
        static ShopServer()
        {
            // Rows the shop numbers: found again by the OxID sent, else by the natural key named.
            Keep("ProductImport ProductV2Import Product_AddWithSharedStock", "products", "ItemSKU", Id);
            Keep("UserImport UserAdd UserUpdate", "users", "Email", Id);
            Keep("ImageImportFromStrBytes", "images", "FileName", Id);
            // A discount rule is numbered in its rule part (DiscountRuleEntity), the rest names the product or user.
            foreach (string name in "DiscountRuleLinkToProductPriceUpdate DiscountRuleCustomPriceUpdate DiscountRuleProductFamilyUserUpdate".Split(' '))
                methods[name] = d => Id(store.Put("discountRules", d[0], null, r => r.Elements().FirstOrDefault(e => e.Name.LocalName.StartsWith("DiscountRule")) ?? r));
            Keep("SalesRepImport SalesRepAdd SalesRepUpdate", "salesReps", "Code", Id);
            Keep("TaxClassProduct_Update", "productTaxClasses", null, Id);
            Keep("TaxClassUser_Update", "userTaxClasses", null, Id);
            Keep("TaxRate_Update", "taxRates", null, Id);
            Keep("TaxRule_Update", "taxRules", null, Id);
            Keep("UserUpdateAdditionalShippingAddress", "shippingAddresses", null, Id);
            Keep("AddToEmailQueue", "emailQueue", null, Int);
            Delete("ImageDelete", "images");
            Delete("DiscountRuleDelete", "discountRules");
            Delete("SalesRepDelete", "salesReps");
            Delete("UserDeleteShippingAddress", "shippingAddresses");

            // Rows of a product (named by its OxID or ItemSKU): one a product, or added each time.
            OfProduct("ProductWebBlockUpdate", "webBlocks", true, Id);
            OfProduct("ProductAttributesUpdate", "attributes", true, Id);
            OfProduct("ProductRemoteURLUpdate", "remoteUrls", true, Id);
            OfProduct("ProductCharacteristicsUpdate", "characteristics", true, Id);
            OfProduct("Product_UpdateBundledItems ProductUpdateBundledItems", "bundles", true, Int);
            OfProduct("ProductUpdatePackaging Product_UpdatePackaging", "packaging", true, Int);
            OfProduct("ProductAddCrossSellItem", "crossSell", false, Id);
            OfProduct("ProductAddUpSellItem", "upSell", false, Id);
            OfProduct("Product_AddLinkedItem ProductAddLinkedItem", "linked", false, Id);
            OfProduct("Product_UpdateUserPricePerPackaging ProductUpdateUserPricePerPackaging", "userPackagingPrices", false, Int);
            // Deletes of a product's rows: the element of the row that names the product.
            DeleteOf("ProductDeleteAllCharacteristics", "characteristics", null, Int);
            DeleteOf("ProductDeleteAllCrossSellItems", "crossSell", "Item", Id);
            DeleteOf("ProductDeleteAllUpSellItems", "upSell", "Item", Id);
            DeleteOf("ProductDeleteAllRelatedItemOf", "crossSell", "RelatedItem", Id);
            DeleteOf("ProductDeleteAllLowerEndItems", "upSell", "RelatedItem", Id);
            // One link: the stored row whose product and linked product are the request's.
            Func<XElement, string, string> linkRef = (e, n) => ProductRef(e.Elements().FirstOrDefault(c => c.Name.LocalName == n));
            methods["ProductDeleteLinkedItem"] = d => Id(store.Remove("linked", (id, row) => linkRef(row, "Item") == linkRef(d[0], "Item") && linkRef(row, "LinkedItem") == linkRef(d[0], "LinkedItem")));
            DeleteOf("ProductDeletePackaging", "packaging", null, Int);
            DeleteOf("ProductDeleteUserPackagingPrices", "userPackagingPrices", null, Int);

            Get<ProductEntity>("ProductGet", "products", "ItemSKU");
            Get<ProductV2Entity>("Product_Get", "products", "ItemSKU");
            Get<UserEntity>("UserGet", "users", "Email");
            Get<OrderEntity>("OrderGet OrderGetDetails OrderGetMoreDetails", "orders", null);
            Get<OrderV2Entity>("Order_Get Order_GetDetails Order_GetMoreDetails", "orders", null);
            Get<QuotationEntity>("QuotationGet QuotationGetDetails QuotationGetMoreDetails", "quotations", null);
            Get<QuotationV2Entity>("Quotation_Get Quotation_GetDetails Quotation_GetMoreDetails", "quotations", null);
            Get<TaskQueueEntity>("GetTaskQueueInfos", "tasks", null);
            // A discount rule file becomes a task, done at once (ProcessStep 10: TaskQueueStatus.Succeeded).
            methods["DiscountRuleImportFromStrBytes"] = d =>
            {
                SetChild(d[0], "ProcessStep", "10");
                return Id(store.Put("tasks", d[0], null, Root));
            };
            methods["ProductCount"] = d => Id(store["products"].Count);
            methods["OrderCount"] = d => Int(store["orders"].Count);
            methods["QuotationCount"] = d => Int(store["quotations"].Count);
            methods["OrderGetList"] = d =>
            {
                var list = New<OrderListEntity>();
                list.OrderList = store["orders"].Keys.Select(id => { var o = New<OrderIdEntity>(); o.OxId = id; return o; }).ToArray();
                return new DataResultService<OrderListEntity>(list);
            };
            methods["QuotationGetList"] = d =>
            {
                var list = New<QuotationListEntity>();
                list.QuotationList = store["quotations"].Keys.Select(id => { var q = New<QuotationIdEntity>(); q.OxId = id; return q; }).ToArray();
                return new DataResultService<QuotationListEntity>(list);
            };

            // Values of the account: set by the program, or by a test through /test/set<Name>.
            Setting<OxAccountModules>("ModulesGet", "Modules");
            Setting<OxAccountIdentityProperties>("AccountPropertiesGet", "AccountProperties");
            Setting<ProgressStateListEntity>("ProgressStateGetList", "ProgressStates");
            Setting<CatalogAccessTypeListEntity>("CatalogAccessTypeGetList", "CatalogAccessTypes");
            Setting<TaxRateListEntity>("TaxRateGetList", "TaxRates");
            Setting<OptionValuesEntity>("OptionValuesGet", "OptionValues");
            Setting<DataPlugInfosEntity>("GetDataPlugInfos", "DataPlugInfos");
            Setting<DataPlugOnlineInfosEntity>("GetDataPlugOnlineInfos", "DataPlugOnlineInfos");
            Put("SetDataPlugInfos", "DataPlugInfos", Int);
            Put("SetDataPlugOnlineInfos", "DataPlugOnlineInfos", Int);
            Put("DiscountRuleUpdateComputeMode", "DiscountRuleComputeMode", Id);
            Put("TaxEngineMode_Update", "TaxEngineMode", Id);
            Flag("IsDecimalQtyEnabled", "IsDecimalQtyEnabled", null);
            Flag("IsDynamicImagesEnabled", "IsDynamicImagesEnabled", null);
            Flag("GetRestrictedAdminStatus", "RestrictedAdmin", null);
            Flag("ActivateRestrictedAdmin", "RestrictedAdmin", "1");
            Flag("DeactivateRestrictedAdmin", "RestrictedAdmin", "0");
            Flag("DiscountRuleEnableStockID", "DiscountRuleStockID", "1");
            Flag("DiscountRuleDisableStockID", "DiscountRuleStockID", "0");

            methods["ProgressStateGet"] = d =>
            {
                var list = (ProgressStateListEntity)SettingValue(typeof(ProgressStateListEntity), "ProgressStates");
                var found = (list.ProgressStateList ?? new ProgressStateEntity[0]).FirstOrDefault(p => p.OxId == OxId(d[0]));
                return found == null ? NotFound("Progress state") : new DataResultService<ProgressStateEntity>(found);
            };
            methods["Product_Import"] = d => new DataResultService<ProductIdEntity>(
                Convert<ProductIdEntity>(store["products"][store.Put("products", d[0], x => Child(x, "ItemSKU"), Root)]));
            methods["Product_BatchImport"] = d => ProductIds(Items(d[0], "ProductArray").Select(p => store.Put("products", p, x => Child(x, "ItemSKU"), Root)).Select(id => store["products"][id]));
            methods["ProductCharacteristicsBatchUpdate"] = d => ProductIds(Items(d[0], "CharacteristicsArray").Select(c => store["characteristics"][store.Put("characteristics", c, ProductRef, null)]));
            methods["ImageImportFromUrl"] = d => new DataResultService<ImageGalleryIdEntity>(
                Convert<ImageGalleryIdEntity>(store["images"][store.Put("images", d[0], x => Child(x, "FileName") ?? Child(x, "Url"), Root)]));

            // Order tracking: the order takes the progress state; the log is kept beside it.
            methods["OrderUpdateTracking"] = d =>
            {
                XElement order;
                int orderId;
                if (!int.TryParse(Child(d[0], "OrderID"), out orderId) || !store["orders"].TryGetValue(orderId, out order))
                    return NotFound("Order");
                if (Child(d[0], "ProgressStateID") != null)
                    SetChild(order, "ProgressStateID", Child(d[0], "ProgressStateID"));
                store.Put("orders", order, null, Root);
                return Int(store.Put("orderProgressStates", d[0], null, null));
            };
            methods["OrderUpdateTransportInfo"] = d =>
            {
                XElement order;
                if (!store["orders"].TryGetValue(OxId(d[0]), out order))
                    return NotFound("Order");
                foreach (string name in new[] { "TrackingNumber", "TrackingUrl", "TransportName", "TrackingNumberReturn" })
                    if (Child(d[0], name) != null)
                        SetChild(order, name, Child(d[0], name));
                return Id(store.Put("orders", order, null, Root));
            };
        }

        private static void Keep(string names, string table, string key, Func<int, ResultService> reply)
        {
            foreach (string name in names.Split(' '))
                methods[name] = d => reply(d.Select(x => store.Put(table, x, key == null ? null : (Func<XElement, string>)(r => Child(r, key)), Root)).LastOrDefault());
        }

        private static void OfProduct(string names, string table, bool onePerProduct, Func<int, ResultService> reply)
        {
            foreach (string name in names.Split(' '))
                methods[name] = d => reply(d.Select(x => store.Put(table, x, onePerProduct ? ProductRef : (Func<XElement, string>)null, null)).LastOrDefault());
        }

        private static void Delete(string name, string table)
        {
            methods[name] = d =>
            {
                int id = OxId(d[0]);
                return store.Remove(table, (rowId, row) => rowId == id) == 0 ? NotFound(table) : Id(id);
            };
        }

        private static void DeleteOf(string name, string table, string element, Func<int, ResultService> reply)
        {
            methods[name] = d =>
            {
                string product = ProductRef(d[0]);
                return reply(store.Remove(table, (id, row) => ProductRef(element == null ? row : row.Elements().FirstOrDefault(e => e.Name.LocalName == element)) == product));
            };
        }

        private static void Get<T>(string names, string table, string key) where T : class
        {
            foreach (string name in names.Split(' '))
                methods[name] = d =>
                {
                    XElement row;
                    if (!store[table].TryGetValue(OxId(d[0]), out row) && key != null)
                        row = store[table].Values.FirstOrDefault(r => Child(d[0], key) != null && Child(r, key) == Child(d[0], key));
                    return row == null ? NotFound(table) : new DataResultService<T>(Convert<T>(row));
                };
        }

        private static void Setting<T>(string name, string setting) where T : class
        {
            methods[name] = d =>
            {
                object value = SettingValue(typeof(T), setting);
                return value == null ? NotFound(setting) : new DataResultService<T>((T)value);
            };
        }

        private static void Put(string name, string setting, Func<int, ResultService> reply)
        {
            methods[name] = d =>
            {
                store.Set(setting, d[0].ToString());
                return reply(1);
            };
        }

        private static void Flag(string name, string setting, string value)
        {
            methods[name] = d =>
            {
                if (value != null)
                    store.Set(setting, value);
                int flag;
                int.TryParse(store.Get(setting), out flag);
                return Int(flag);
            };
        }
        #endregion

        #region helpers
        private static XElement Root(XElement row) { return row; }

        private static ResultService Id(int id) { return new ValnetiaIdResult(id); }

        private static ResultService Int(int value) { return new DataResultService<int>(value); }

        /// <summary>Not found: an error (500) with the sub-code the program takes for "does not exist" (1001).</summary>
        private static ResultService NotFound(string what) { return new ResultService(500, 1001, what + " not found"); }

        /// <summary>The account's value set under that name; lists and modules are empty until set, the rest not found.</summary>
        private static object SettingValue(Type type, string setting)
        {
            string xml = store.Get(setting);
            if (xml != null)
                return Convert(type, XElement.Parse(xml));
            return setting.StartsWith("DataPlug") ? null : Activator.CreateInstance(type, true);
        }

        private static DataResultService<ProductIdListEntity> ProductIds(IEnumerable<XElement> rows)
        {
            var list = New<ProductIdListEntity>();
            list.ProductIdArray = rows.Select(r => Convert<ProductIdEntity>(r)).ToArray();
            return new DataResultService<ProductIdListEntity>(list);
        }

        /// <summary>The entries of a batch: the elements of its array.</summary>
        private static IEnumerable<XElement> Items(XElement batch, string array)
        {
            return batch.Elements().Where(e => e.Name.LocalName == array).SelectMany(e => e.Elements()).Select(e => new XElement(e)).ToList();
        }

        /// <summary>The product a row belongs to: its OxID, else its ItemSKU.</summary>
        private static string ProductRef(XElement e)
        {
            if (e == null)
                return null;
            int id = OxId(e);
            return id > 0 ? "#" + id : Child(e, "ItemSKU");
        }

        /// <summary>The entities' constructors are internal: the service side makes them.</summary>
        private static T New<T>() { return (T)Activator.CreateInstance(typeof(T), true); }

        private static T Convert<T>(XElement row) { return (T)Convert(typeof(T), row); }

        /// <summary>A stored row read as another entity of the same data (V1/V2 forms, id entities).</summary>
        private static object Convert(Type type, XElement row)
        {
            var copy = new XElement(row);
            copy.Name = row.Name.Namespace + RootName(type);
            return SerializationUtils.LoadStrObjectXML(copy.ToString(), type);
        }

        private static string RootName(Type type)
        {
            var root = (System.Xml.Serialization.XmlRootAttribute)System.Attribute.GetCustomAttribute(type, typeof(System.Xml.Serialization.XmlRootAttribute), false);
            return root != null && !string.IsNullOrEmpty(root.ElementName) ? root.ElementName : type.Name;
        }

        internal static int OxId(XElement e)
        {
            int id;
            return e != null && int.TryParse(Child(e, "OxID"), out id) ? id : 0;
        }

        /// <summary>The text of a child element, null when absent, empty or nil.</summary>
        internal static string Child(XElement e, string name)
        {
            XElement child = e.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return child == null || child.Value.Length == 0 ? null : child.Value;
        }

        internal static void SetChild(XElement e, string name, string value)
        {
            XElement child = e.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            if (child == null)
                e.Add(child = new XElement(e.Name.Namespace + name));
            child.Attributes().Where(a => a.Name.LocalName == "nil").Remove();
            child.Value = value;
        }

        private static string Xml(object reply)
        {
            return SerializationUtils.SaveXMLToStr(reply.GetType(), reply);
        }

        /// <summary>The EU VAT check (SOAP 1.1, document/literal): valid once named through /test/addValidVat.</summary>
        private static string CheckVat(string body)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace types = "urn:ec.europa.eu:taxud:vies:services:checkVat:types";
            XElement request = XDocument.Parse(body).Descendants(types + "checkVat").First();
            string country = (string)request.Element(types + "countryCode");
            string number = (string)request.Element(types + "vatNumber");
            bool valid = (store.Get("ValidVat") ?? "").Split('\n').Contains(country + number);
            return new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
                new XElement(soap + "Body", new XElement(types + "checkVatResponse",
                    new XElement(types + "countryCode", country),
                    new XElement(types + "vatNumber", number),
                    new XElement(types + "requestDate", DateTime.Today.ToString("yyyy-MM-dd")),
                    new XElement(types + "valid", valid ? "true" : "false"),
                    new XElement(types + "name", valid ? "---" : ""),
                    new XElement(types + "address", valid ? "---" : ""))))).ToString();
        }
        #endregion
    }
}
