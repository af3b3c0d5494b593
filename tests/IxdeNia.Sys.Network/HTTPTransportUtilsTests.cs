/*
 * Drives HTTPTransportUtils against a local HttpStub and checks, from the raw request the stub
 * recorded, what went on the wire. It covers query strings for GET, URL-encoded form bodies for
 * POST, the user agent, routing through a proxy, and how refused connections and error statuses
 * surface as WebException. Each test starts its own stub on a free port and reads the request back
 * with Next. Proxy type and user agent are static settings, so the proxy test resets the proxy
 * type in a finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.Network.HTTPTransport;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using Xunit;

namespace Ox.Tests.Network
{
    public class HTTPTransportUtilsTests
    {
        // Not System.Web's HttpUtility: under Mono it swaps in the web configuration system, after
        // which the program's own sections no longer read.
        private static System.Collections.Generic.Dictionary<string, string> ParseQuery(string text)
        {
            var values = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                // Each pair splits at its first '=' only, so a value that contains '=' stays
                // whole. A pair with no '=' maps to null, and a repeated key keeps its last value.
                string[] kv = pair.Split(new[] { '=' }, 2);
                values[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : null;
            }
            return values;
        }

        /// <summary>
        /// The reply names the method from the request line, so "POST /svc HTTP/1.1" gives "Réponse
        /// POST". This checks both which method was sent and that non-ASCII reply text survives the
        /// UTF-8 decoding.
        /// </summary>
        private static Tuple<int, string> Ok(HttpStub.Request request) => Tuple.Create(200, "Réponse " + request.RequestLine.Split(' ')[0]);

        [Fact]
        public void FormGetSendsTheQueryValuesAndReadsTheReplyText()
        {
            using (var server = new HttpStub(Ok))
            {
                var query = new ITCNameValueCollection();
                query.Add("lang", "fr-FR");
                // The space and the '&' must be encoded; an unencoded '&' would split the value
                // into a second pair.
                query.Add("q", "a b&c");

                Assert.Equal("Réponse GET", HTTPTransportUtils.Transfert_FormGet(server.Url + "page", query));

                // The request target is the second word of the request line, for example
                // "/page?lang=fr-FR&q=...".
                string target = server.Next().RequestLine.Split(' ')[1];
                Assert.StartsWith("/page?", target);
                var sent = ParseQuery(target.Substring(target.IndexOf('?') + 1));
                Assert.Equal("fr-FR", sent["lang"]);
                Assert.Equal("a b&c", sent["q"]);
            }
        }

        [Fact]
        public void FormPostSendsTheFormInTheBodyAndTheQueryInTheUrl()
        {
            using (var server = new HttpStub(Ok))
            {
                var query = new ITCNameValueCollection();
                query.Add("Method", "GetToken");
                var form = new ITCNameValueCollection();
                // Quotes, angle brackets and a non-ASCII letter check that the form body is
                // encoded with the given encoding and decodes back unchanged.
                form.Add("Data", "<x a=\"1\">é</x>");
                form.Add("AppId", "42");

                string reply = HTTPTransportUtils.Transfert_FormPost(server.Url + "svc", query, form, Encoding.UTF8, Encoding.UTF8);

                Assert.Equal("Réponse POST", reply);
                HttpStub.Request request = server.Next();
                // Even for POST, the query collection goes into the URL, while the form values go
                // into the body.
                Assert.StartsWith("POST /svc?Method=GetToken", request.RequestLine);
                Assert.Equal(HTTPTransportUtils.CT_FORM, request.Headers["Content-Type"]);
                var sent = ParseQuery(Encoding.UTF8.GetString(request.Body));
                Assert.Equal("<x a=\"1\">é</x>", sent["Data"]);
                Assert.Equal("42", sent["AppId"]);
            }
        }

        [Fact]
        public void PlainFormPostSendsTheTextAsGivenWithTheUserAgent()
        {
            HTTPTransportUtils.AddUserAgent(null, "OxTests/041");
            using (var server = new HttpStub(Ok))
            {
                // This overload takes the body already encoded and sends it unchanged, which the
                // exact body comparison below confirms.
                Assert.Equal("Réponse POST", HTTPTransportUtils.Tranfert_FormPost(server.Url, "Method=Ping&Data=1"));

                HttpStub.Request request = server.Next();
                Assert.Equal("Method=Ping&Data=1", Encoding.UTF8.GetString(request.Body));
                Assert.Contains("OxTests/041", request.Headers["User-Agent"]);
            }
        }

        [Fact]
        public void SpecificProxySendsTheRequestThroughTheGivenProxy()
        {
            using (var proxy = new HttpStub(r => Tuple.Create(200, "via proxy")))
            {
                // The .invalid host cannot resolve, so the reply can only come back if the client
                // connects to the proxy stub instead.
                HTTPTransportUtils.ProxyType = HTTPProxyType.SpecificProxy;
                HTTPTransportUtils.SetProxy("user", "secret", proxy.Url);
                try
                {
                    Assert.Equal("via proxy", HTTPTransportUtils.Tranfert_FormGet("http://shop.example.invalid/ws/page"));
                    // A proxied request line carries the absolute URL rather than just the path.
                    Assert.StartsWith("GET http://shop.example.invalid/ws/page", proxy.Next().RequestLine);
                }
                finally
                {
                    // Resetting to None keeps later tests from routing through this stub, which
                    // stops when the using block ends.
                    HTTPTransportUtils.ProxyType = HTTPProxyType.None;
                }
            }
        }

        [Fact]
        public void TransportFailuresComeBackAsWebExceptions()
        {
            // Binding to port 0 and then stopping yields a port that was free a moment ago and now
            // has no listener, so the connect is refused with ConnectFailure.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var refused = Assert.Throws<WebException>(() => HTTPTransportUtils.Tranfert_FormGet("http://127.0.0.1:" + port + "/"));
            Assert.Equal(WebExceptionStatus.ConnectFailure, refused.Status);

            using (var server = new HttpStub(r => Tuple.Create(500, "boom")))
            {
                // A 500 reply does not come back as text. It arrives as a ProtocolError
                // WebException whose Response still carries the status code.
                var failed = Assert.Throws<WebException>(() => HTTPTransportUtils.Tranfert_FormPost(server.Url, "Method=Ping"));
                Assert.Equal(WebExceptionStatus.ProtocolError, failed.Status);
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)failed.Response).StatusCode);
            }
        }
    }
}
