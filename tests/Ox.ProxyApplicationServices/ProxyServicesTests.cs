/*
 * Runs the admin proxy against an HttpStub in the same process, which records every request and
 * answers according to the Method field of the posted form. ShopServer creates the stub on first
 * use and points the proxies at it through the URL= start argument, once for the whole process.
 * Tests then read the recorded requests in the order they were sent with stub.Next(). Since that
 * queue is shared, each test must take every request it caused.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.Network;
using Xunit;

namespace Ox.Tests.ProxyApplicationServices
{
    /// <summary>
    /// The shop web services behind the proxies: one listener on 127.0.0.1, reached as the program
    /// reaches the shop stand-in, through the URL= start argument (set once per process, as the
    /// service addresses are read once).
    /// </summary>
    internal static class ShopServer
    {
        /// <summary>
        /// Guards the lazy creation, since test classes can run in parallel and reach Stub at the
        /// same time.
        /// </summary>
        private static readonly object sync = new object();
        private static HttpStub stub;

        public static HttpStub Stub
        {
            get
            {
                lock (sync)
                {
                    if (stub == null)
                    {
                        // Every request to the stub goes to Answer.
                        stub = new HttpStub(Answer);
                        // The program's entry assembly gives the application id; here the tests do.
                        OxWSInformations.SetAppId(new KeyValuePair<string, string>("Ox.Tests", "OXTESTS"));
                        // Setting the arguments makes ContextUrl read the URL= entry and contact
                        // the server once. The assert below takes that GET off the queue so later
                        // Next() calls return only the tests' own requests.
                        ContextUrl.SetArgsContext = new[] { "NOSCHEDULER", "URL=" + stub.Url + "shop" };
                        Assert.False(ContextUrl.IsError);
                        Assert.StartsWith("GET /shop/ ", stub.Next().RequestLine);
                    }
                    return stub;
                }
            }
        }

        /// <summary>
        /// The proxies post the call as a UTF-8 form body, which this decodes back to text.
        /// </summary>
        public static string Form(HttpStub.Request request)
        {
            return Encoding.UTF8.GetString(request.Body);
        }

        /// <summary>
        /// Each match includes the trailing '&amp;', so a method whose name merely starts with
        /// another's is not taken for it.
        /// </summary>
        private static Tuple<int, string> Answer(HttpStub.Request request)
        {
            string form = Form(request);
            // Always fails with a 500 so that the error handler and retry path can be exercised.
            if (form.Contains("Method=IsDecimalQtyEnabled&"))
                return Tuple.Create(500, "down");
            if (form.Contains("Method=SetDataPlugInfos&"))
                return Xml(new DataResultService<int>(7));
            if (form.Contains("Method=GetDataPlugInfos&"))
                return Xml(new DataResultService<DataPlugInfosEntity>(new DataPlugInfosEntity { Version = "9.1", Users = 4 }));
            // Any other call gets an empty 200 reply.
            return Tuple.Create(200, "");
        }

        private static Tuple<int, string> Xml(object reply)
        {
            // The reply is serialized to XML from its runtime type, the form in which the proxies
            // read it back.
            return Tuple.Create(200, SerializationUtils.SaveXMLToStr(reply.GetType(), reply));
        }
    }

    public class ProxyServicesTests
    {
        [Fact]
        public void CallIsPostedAsTheShopExpectsAndItsReplyRead()
        {
            HttpStub stub = ShopServer.Stub;
            using (var service = new ProxyAdminServices())
            {
                using (IDataResult<int> result = service.SetDataPlugInfos(new TestIdentity(3), new DataPlugInfosEntity { Version = "8.5" }))
                {
                    Assert.True(result.IsOk);
                    Assert.Equal(7, result.Data);
                }
                HttpStub.Request request = stub.Next();
                Assert.StartsWith("POST /shop/httpservices/AdminServices.aspx", request.RequestLine);
                string form = ShopServer.Form(request);
                // The form carries AppId, Token and Method, then the argument in a Data field.
                Assert.StartsWith("AppId=OXTESTS&Token=token&Method=SetDataPlugInfos&Data=", form);
                // The Data value runs from "Data=" to the end, minus the closing '&', and is
                // URL-decoded back to the entity's XML.
                string data = WebUtility.UrlDecode(form.Substring(form.IndexOf("Data=") + 5).TrimEnd('&'));
                Assert.Contains("<Version>8.5</Version>", data);

                using (IDataResult<IDataPlugInfosEntity> result = service.GetDataPlugInfos(new TestIdentity(3)))
                {
                    Assert.True(result.IsOk);
                    Assert.Equal("9.1", result.Data.Version);
                    Assert.Equal(4, result.Data.Users);
                }
                // A call with no argument posts no Data field; the form ends at the '&' after
                // Method.
                Assert.Equal("AppId=OXTESTS&Token=token&Method=GetDataPlugInfos&", ShopServer.Form(stub.Next()));
            }
        }

        [Fact]
        public void EachValueIsPostedInItsOwnDataField()
        {
            HttpStub stub = ShopServer.Stub;
            using (var service = new ProxyAdminServices())
            using (DataResultService<int> result = InnerURLServices.CallMethodService<DataResultService<int>>(service, "SetDataPlugInfos", new TestIdentity(3),
                new object[] { new DataPlugInfosEntity { Version = "1,1" }, new DataPlugInfosEntity { Version = "2" } }, null, InnerURLServices.GetWebMethodInfo("SetDataPlugInfos")))
                Assert.True(result.IsOk);
            // Five fields: AppId, Token and Method, then one Data field per value. Because "1,1"
            // arrives whole in the fourth field, a comma inside a value does not split it.
            string[] fields = ShopServer.Form(stub.Next()).TrimEnd('&').Split('&');
            Assert.Equal(5, fields.Length);
            Assert.Contains("<Version>1,1</Version>", WebUtility.UrlDecode(fields[3]));
            Assert.Contains("<Version>2</Version>", WebUtility.UrlDecode(fields[4]));
        }

        [Fact]
        public void TransportErrorGoesToTheOwnersHandler()
        {
            HttpStub stub = ShopServer.Stub;
            using (var service = new ProxyAdminServices())
            {
                int calls = 0;
                // The handler runs once per failed attempt. Retry is true after the first failure,
                // so the call is sent again, and false after the second, so the result is returned
                // as an error after two attempts.
                service.SendError += (sender, args) =>
                {
                    calls++;
                    Assert.True(args.Result.IsError);
                    args.Retry = calls < 2;
                };
                using (IDataResult<int> result = service.IsDecimalQtyEnabled(new TestIdentity(3)))
                {
                    Assert.True(result.IsError);
                    Assert.Equal(2, calls);
                }
            }
            // Both attempts reached the server, one request each.
            Assert.Contains("Method=IsDecimalQtyEnabled&", ShopServer.Form(stub.Next()));
            Assert.Contains("Method=IsDecimalQtyEnabled&", ShopServer.Form(stub.Next()));
        }
    }
}
