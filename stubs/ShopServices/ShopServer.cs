// Stand-in for the shop's web services: the server that 031's proxies post their forms to.
// It keeps in memory what it is sent and answers from it; nothing is canned.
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
    /// One HttpListener on 127.0.0.1:port. Posts to any path: the form's Method picks the answer.
    /// /test/placeOrder (body: an order's XML) and /test/setModules (body: the modules' XML) are the
    /// stand-in's own, for a test or a person.
    /// </summary>
    internal static class ShopServer
    {
        private static readonly object sync = new object();
        private static readonly HashSet<string> tokens = new HashSet<string>();
        private static readonly Dictionary<string, string> products = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> users = new Dictionary<string, string>();
        private static readonly SortedDictionary<int, string> orders = new SortedDictionary<int, string>();
        private static string modules;

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ShopServices.exe <port>");
                return 2;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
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
            if (path.EndsWith("/test/placeOrder", StringComparison.OrdinalIgnoreCase))
            {
                var order = SerializationUtils.LoadStrObjectXML<OrderEntity>(body);
                order.OxId = orders.Count == 0 ? 1 : orders.Keys.Max() + 1;
                orders[order.OxId.Value] = SerializationUtils.SaveXMLToStr(typeof(OrderEntity), order);
                return order.OxId.Value.ToString();
            }
            if (path.EndsWith("/test/setModules", StringComparison.OrdinalIgnoreCase))
            {
                modules = body;
                return "";
            }
            if (verb != "POST")
                return "";

            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            string method = form["Method"];
            string token = form["Token"];
            string[] data = form.GetValues("Data") ?? new string[0];

            // Sign-in: any account is taken, and gets a token the other methods accept.
            if (method == "GetToken" || method == "TokenServices")
            {
                string account = method == "GetToken" ? data.FirstOrDefault() : token;
                if (string.IsNullOrEmpty(account))
                    return Xml(new ResultService((int)AuthenticationStatusCode.Unauthorized, "No account"));
                string issued = "T" + Guid.NewGuid().ToString("N");
                tokens.Add(issued);
                return Xml(new DataResultService<string>(issued));
            }
            if (token == null || !tokens.Contains(token))
                // Refused as the shop refuses an identity: AuthenticationStatusCode.Unauthorized.
                return Xml(new ResultService((int)AuthenticationStatusCode.Unauthorized, "Invalid token"));

            switch (method)
            {
                case "ProductImport":
                    foreach (string xml in data)
                        products[Key(xml, "ItemSKU")] = xml;
                    return Xml(new ValnetiaIdResult(data.Length));
                case "ProductGet":
                    return Get<ProductEntity>(products, Key(data.FirstOrDefault(), "ItemSKU"));
                case "UserImport":
                    foreach (string xml in data)
                        users[Key(xml, "Email")] = xml;
                    return Xml(new ValnetiaIdResult(data.Length));
                case "UserGet":
                    return Get<UserEntity>(users, Key(data.FirstOrDefault(), "Email"));
                case "OrderGetList":
                    {
                        var list = New<OrderListEntity>();
                        list.OrderList = orders.Keys.Select(id => { var o = New<OrderIdEntity>(); o.OxId = id; return o; }).ToArray();
                        return Xml(new DataResultService<OrderListEntity>(list));
                    }
                case "OrderGet":
                case "OrderGetDetails":
                    {
                        int id;
                        string xml;
                        if (int.TryParse(Key(data.FirstOrDefault(), "OxID"), out id) && orders.TryGetValue(id, out xml))
                            return Xml(new DataResultService<OrderEntity>(SerializationUtils.LoadStrObjectXML<OrderEntity>(xml)));
                        return Xml(new ResultService(404, "Unknown order"));
                    }
                case "ModulesGet":
                    // The licence list: none unless a test's own call set it.
                    return Xml(new DataResultService<OxAccountModules>(modules == null
                        ? new OxAccountModules() : SerializationUtils.LoadStrObjectXML<OxAccountModules>(modules)));
                default:
                    return Xml(new ResultService(501, "Method not kept by the stand-in: " + method));
            }
        }

        private static string Get<T>(Dictionary<string, string> store, string key) where T : class
        {
            string xml;
            if (key != null && store.TryGetValue(key, out xml))
                return Xml(new DataResultService<T>(SerializationUtils.LoadStrObjectXML<T>(xml)));
            return Xml(new ResultService(404, "Not found"));
        }

        /// <summary>The entities' constructors are internal: the service side makes them.</summary>
        private static T New<T>()
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        /// <summary>First element of that local name anywhere in the entity's XML.</summary>
        private static string Key(string xml, string name)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            XElement element = XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? null : element.Value;
        }

        private static string Xml(object reply)
        {
            return SerializationUtils.SaveXMLToStr(reply.GetType(), reply);
        }
    }
}
