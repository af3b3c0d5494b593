/*
 * Runs HttpHelper against a local HttpListener on a free loopback port. It covers a form post with
 * body and query values, a plain GET, and failures against a port nobody listens on. For each
 * exchange, a background task serves exactly one request and records what it received, and the
 * test joins that task before reading those fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.OxSys
{
    public class HttpHelperTests
    {
        /// <summary>
        /// Port 0 lets the system choose a free port. The listener is stopped at once so that
        /// HttpListener can bind the port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void FormPostSendsItsValuesAndReadsTheReply()
        {
            int port = FreePort();
            string prefix = "http://127.0.0.1:" + port + "/";
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(prefix);
                server.Start();
                string received = null, query = null;
                // Serves a single request and copies out the body and the query for the asserts
                // that follow Wait.
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext context = server.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                        received = reader.ReadToEnd();
                    query = context.Request.Url.Query;
                    byte[] reply = Encoding.UTF8.GetBytes("<ok/>");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                });

                var post = new HttpFormPost(prefix + "service");
                post.NewFormValue(new KeyValuePair<string, string>("Method", "GetToken"));
                // The space and the & must be form-encoded, or the & would split the value into a
                // second field. The assert below compares against WebUtility.UrlEncode.
                post.NewFormValue(new KeyValuePair<string, string>("Data", "a b&c"));
                // Query values travel in the URL, not the body, so they are checked through
                // Url.Query.
                post.NewQueryValue(new KeyValuePair<string, string>("Id", "7"));
                using (IDataResult<string> result = HttpHelper.Transfert_FormPost(post))
                {
                    // Waiting for the server task makes its writes to received and query visible
                    // before they are asserted.
                    Assert.True(serve.Wait(10000));
                    Assert.True(result.IsOk);
                    Assert.Equal("<ok/>", result.Data);
                }
                Assert.Contains("Method=GetToken", received);
                Assert.Contains("Data=" + WebUtility.UrlEncode("a b&c"), received);
                Assert.Contains("Id=7", query);

                Task answer = Task.Run(() =>
                {
                    HttpListenerContext context = server.GetContext();
                    context.Response.ContentType = "image/png";
                    context.Response.Close();
                });
                using (IDataResult<HttpWebResponse> response = HttpHelper.GetResponse(prefix + "image.png"))
                {
                    Assert.True(response.IsOk);
                    Assert.Equal("image/png", response.Data.ContentType);
                    // The caller closes the HttpWebResponse it receives.
                    response.Data.Close();
                }
                Assert.True(answer.Wait(10000));
            }
        }

        [Fact]
        public void FailedPostIsRetriedWhileTheHandlerAsks()
        {
            // A freshly freed port has no listener, so the post fails.
            var post = new HttpFormPost("http://127.0.0.1:" + FreePort() + "/none");
            int calls = 0;
            post.OnError += (sender, args) =>
            {
                calls++;
                Assert.True(args.CanRetry);
                Assert.True(args.Result.IsError);
                // On the first call 1 < 2 asks for a retry; on the second, 2 < 2 is false, so the
                // handler runs exactly twice.
                args.Retry = calls < 2;
            };
            using (IDataResult<string> result = HttpHelper.Transfert_FormPost(post))
            {
                Assert.Equal(2, calls);
                Assert.True(result.IsError);
                // A failed post carries no data.
                Assert.Null(result.Data);
            }

            using (IDataResult<HttpWebResponse> response = HttpHelper.GetResponse("http://127.0.0.1:" + FreePort() + "/"))
                Assert.True(response.IsError);
        }
    }
}
