using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Arguments of a failed form post: the error result, and whether the post may be sent again
    /// (set <see cref="Retry"/> to send it again).
    /// </summary>
    public sealed class HttpFormPostErrorArgs : EventArgs
    {
        private readonly IResult result;
        private readonly bool canRetry;

        internal HttpFormPostErrorArgs(IResult result, bool canRetry)
        {
            this.result = result;
            this.canRetry = canRetry;
        }

        public IResult Result { get { return result; } }

        public bool CanRetry { get { return canRetry; } }

        public bool Retry { get; set; }
    }

    /// <summary>
    /// A form post to a URL: its form and query values, encodings, and the handler told of an
    /// error.
    /// </summary>
    public class HttpFormPost : OxObject
    {
        private readonly string url;
        private readonly ITCNameValueCollection formValues = new ITCNameValueCollection();
        private readonly ITCNameValueCollection queryValues = new ITCNameValueCollection();

        public HttpFormPost(string url)
        {
            this.url = url;
            this.ReadEncoding = HTTPTransportUtils.DefautReadEncoding;
            this.WriteEncoding = HTTPTransportUtils.DefautWriteEncoding;
        }

        public event HttpFormPostErrorHandler OnError;

        public string Url { get { return url; } }

        public Encoding ReadEncoding { get; set; }

        public Encoding WriteEncoding { get; set; }

        internal ITCNameValueCollection FormValues { get { return formValues; } }

        internal ITCNameValueCollection QueryValues { get { return queryValues; } }

        /// <summary>
        /// Adds a form field; a name given several times is sent several times.
        /// </summary>
        public void NewFormValue(KeyValuePair<string, string> value)
        {
            formValues.Add(value.Key, value.Value);
        }

        public void NewQueryValue(KeyValuePair<string, string> value)
        {
            queryValues.Add(value.Key, value.Value);
        }

        /// <summary>
        /// Tells the handler of the error; true when it asks to send the post again.
        /// </summary>
        internal bool DoError(IResult result, bool canRetry)
        {
            HttpFormPostErrorHandler handler = OnError;
            if (handler == null)
                return false;
            HttpFormPostErrorArgs args = new HttpFormPostErrorArgs(result, canRetry);
            handler(this, args);
            return canRetry && args.Retry;
        }
    }

    /// <summary>
    /// HTTP calls of the services, on top of <see cref="HTTPTransportUtils"/> (proxy, user agent):
    /// errors come back as error results instead of exceptions.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// The response to a GET of <paramref name="url"/>; the caller closes it.
        /// </summary>
        public static IDataResult<HttpWebResponse> GetResponse(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HTTPTransportUtils.ApliedProxy(request);
                if (HTTPTransportUtils.UserAgent != null)
                    request.UserAgent = HTTPTransportUtils.UserAgent;
                return new DataResultService<HttpWebResponse>((HttpWebResponse)request.GetResponse());
            }
            catch (Exception ex)
            {
                return OxErrorHelper.GetDataResultError<HttpWebResponse>(OxErrorHelper.GetMessageException(ex), ex, false);
            }
        }

        /// <summary>
        /// Posts the form and returns the reply's text. On a transport error the post's handler is
        /// told, and the post is sent again as long as it asks to.
        /// </summary>
        public static IDataResult<string> Transfert_FormPost(HttpFormPost formPost)
        {
            if (formPost == null)
                throw new OxArgumentNullException("formPost");
            while (true)
            {
                try
                {
                    return new DataResultService<string>(HTTPTransportUtils.Transfert_FormPost(formPost.Url, formPost.QueryValues, formPost.FormValues, formPost.ReadEncoding, formPost.WriteEncoding));
                }
                catch (Exception ex)
                {
                    IDataResult<string> result = OxErrorHelper.GetDataResultError<string>(OxErrorHelper.GetMessageException(ex), ex, false);
                    if (!formPost.DoError(result, ex is WebException))
                        return result;
                    result.Dispose();
                }
            }
        }
    }
}
