/*
 * Static HTTP helpers that send form-encoded GET and POST requests and return the whole response
 * body as a string, using settings shared by the whole process: user agent, proxy mode, proxy with
 * credentials, and read and write encodings. Every request goes through New_HttpWebRequest, which
 * applies the user agent and proxy; then Init_HttpWebRequest sets the method, content type and
 * body, and Transfert reads and closes the response. The form overloads turn name/value
 * collections into "key=value&" text for the query string or the body. AddUserAgent, the ProxyType
 * setter and SetProxy lock a shared object, while getters and request building read the fields
 * without locking.
 */
namespace IxdeNia.Sys.Network.HTTPTransport.Utils
{
    using IxdeNia.Sys;
    using IxdeNia.Sys.ITCCollection;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.Network.HTTPTransport.Utils.Classes;
    using IxdeNia.Sys.Utils;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;

    public static class HTTPTransportUtils
    {
        private const string cst_FrmKeyValue = "{0}={1}";
        private const string cst_SepKeyValue = "&";
        private const string cst_FrmURLTransfert = "{0}?{1}";
        public const string M_POST = "POST";
        public const string M_GET = "GET";
        public const string CT_FORM = "application/x-www-form-urlencoded";
        /// <summary>
        /// Null until the first AddUserAgent call; while it is null, requests keep HttpWebRequest's
        /// own User-Agent.
        /// </summary>
        private static string userAgent;
        private static IWebProxy _proxy;
        private static ICredentials _Credential;
        private static HTTPProxyType _ProxyType;
        /// <summary>
        /// Used by the overloads that take no explicit encoding; both encodings start as UTF-8.
        /// </summary>
        private static Encoding _DefautReadEncoding = Encoding.UTF8;
        private static Encoding _DefautWriteEncoding = Encoding.UTF8;
        /// <summary>
        /// Null means GetNameCultureInfos falls back to the current thread's UI culture.
        /// </summary>
        private static CultureInfo _CultureInfo;
        /// <summary>
        /// The CultureInfo setter locks on the type instead of this object, so it does not
        /// serialize with the methods and setter that use this lock.
        /// </summary>
        private static IITCSyncClasse objSynv = StaticObjectSync.NewSyncObject();

        private static void AppliedUserAgent(HttpWebRequest request)
        {
            if (userAgent != null)
            {
                request.UserAgent = userAgent;
            }
        }

        public static void AddUserAgent(object owner, string useragent)
        {
            lock (objSynv.SyncRoot)
            {
                // The check runs inside the lock, so a blank value throws without touching the
                // stored user agent.
                if (STRUtils.IsNullOrWhiteSpace(useragent))
                {
                    throw new ITCArgumentException("useragent not defined");
                }
                if (userAgent == null)
                {
                    userAgent = useragent;
                }
                else
                {
                    // Values accumulate: adding "A" then "B" gives "A;B", and adding "A" again
                    // gives "A;B;A".
                    userAgent = userAgent + ";" + useragent;
                }
            }
        }

        public static void DeleteUserAgent(object owner, string useragent)
        {
            throw new ITCNotImplementedException("DeleteUserAgent");
        }

        public static void ClearUserAgent(object owner, string useragent)
        {
            throw new ITCNotImplementedException("ClearUserAgent");
        }

        public static string UserAgent
        {
            get
            {
                return userAgent;
            }
        }

        public static string CompleteUrl(string url)
        {
            if (!STRUtils.IsNullOrEmpty(url) && !url.EndsWith("/"))
            {
                url = url + "/";
            }
            return url;
        }

        public static HTTPProxyType ProxyType
        {
            get
            {
                return _ProxyType;
            }
            set
            {
                lock (objSynv.SyncRoot)
                {
                    // Only these three values are stored; any other value, such as an integer cast
                    // to the enum, throws and leaves the previous mode in place.
                    switch (value)
                    {
                        case HTTPProxyType.None:
                        case HTTPProxyType.ProxyUser:
                        case HTTPProxyType.ProxyIE:
                            _ProxyType = value;
                            break;

                        default:
                            throw new ITCArgumentException("Invalid HTTPProxyType " + value.ToString());
                    }
                }
            }
        }

        public static ICredentials Credential
        {
            get
            {
                return _Credential;
            }
        }

        public static IWebProxy Proxy
        {
            get
            {
                return _proxy;
            }
        }

        public static void SetProxy(string username, string password, string address)
        {
            // Address and password are required, but username is passed on unchecked.
            if (STRUtils.IsNullOrEmpty(address))
            {
                throw new ITCArgNullException("address");
            }
            if (STRUtils.IsNullOrEmpty(password))
            {
                throw new ITCArgNullException("password");
            }
            lock (objSynv.SyncRoot)
            {
                // A malformed address makes the Uri constructor throw before any field changes.
                // The proxy is used only while ProxyType is ProxyUser.
                _proxy = new WebProxy(new Uri(address));
                _Credential = new NetworkCredential(username, password);
                _proxy.Credentials = _Credential;
            }
        }

        public static CultureInfo CultureInfo
        {
            get
            {
                return _CultureInfo;
            }
            set
            {
                lock (typeof(HTTPTransportUtils))
                {
                    _CultureInfo = value;
                }
            }
        }

        private static string GetNameCultureInfos()
        {
            if (_CultureInfo == null)
            {
                // Without a configured culture, the name comes from the calling thread, so it can
                // differ between threads.
                return Thread.CurrentThread.CurrentUICulture.Name;
            }
            return _CultureInfo.Name;
        }

        public static Encoding DefautWriteEncoding
        {
            get
            {
                return _DefautWriteEncoding;
            }
        }

        public static Encoding DefautReadEncoding
        {
            get
            {
                return _DefautReadEncoding;
            }
        }

        private static HttpWebResponse Inner_GetResponse(HttpWebRequest in_HttpRequest)
        {
            // HttpWebRequest.GetResponse throws WebException for error status codes and network
            // failures, and nothing in Transfert catches it.
            return (in_HttpRequest.GetResponse() as HttpWebResponse);
        }

        private static void Init_HttpWebRequest(HttpWebRequest in_HttpRequest, TypeMethode in_Methode, DefineContentType in_ContentType, byte[] in_FluxData)
        {
            // Method, content type and length are set before GetRequestStream because
            // HttpWebRequest does not allow changing them once the request stream has been
            // obtained.
            in_HttpRequest.Method = MethodeToString(in_Methode);
            in_HttpRequest.ContentType = DefineContentTypeToString(in_ContentType);
            if (CollectionUtils.IsElementArray(in_FluxData))
            {
                in_HttpRequest.ContentLength = in_FluxData.Length;
                in_HttpRequest.GetRequestStream().Write(in_FluxData, 0, in_FluxData.Length);
            }
            else
            {
                // Bodies that IsElementArray does not accept, such as the null body of the GET
                // helpers, are sent with a zero content length.
                in_HttpRequest.ContentLength = 0L;
            }
        }

        public static void ApliedProxy(WebRequest webrequest)
        {
            switch (_ProxyType)
            {
                // None leaves whatever proxy the request already has from WebRequest's defaults.
                case HTTPProxyType.None:
                    break;

                case HTTPProxyType.ProxyUser:
                    // ProxyUser without an earlier SetProxy call fails here, when each request is
                    // created, not when the mode is set.
                    if (_proxy == null)
                    {
                        throw new ITCArgNullException("Proxy");
                    }
                    webrequest.Proxy = _proxy;
                    break;

                case HTTPProxyType.ProxyIE:
                {
                    // ProxyIE uses the system proxy settings and keeps the request's default proxy
                    // when none is returned.
                    IWebProxy systemProxy = WebRequest.GetSystemWebProxy();
                    if (systemProxy == null)
                    {
                        break;
                    }
                    webrequest.Proxy = systemProxy;
                    break;
                }
                default:
                    throw new ITCArgumentException("Invalid HTTPProxyType " + _ProxyType.ToString());
            }
        }

        private static HttpWebRequest New_HttpWebRequest(string in_UrlAbsolute)
        {
            // This is a process-wide ServicePointManager setting, so setting it here also affects
            // later requests made by other code; request bodies are sent without waiting for a
            // 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            // The 'as' cast gives null for URLs whose scheme does not create an HttpWebRequest.
            HttpWebRequest webrequest = WebRequest.Create(in_UrlAbsolute) as HttpWebRequest;
            AppliedUserAgent(webrequest);
            ApliedProxy(webrequest);
            return webrequest;
        }

        public static string DefineContentTypeToString(DefineContentType in_DefineContenteType)
        {
            // Formulaire is the only supported content type; every other value throws.
            if (in_DefineContenteType != DefineContentType.Formulaire)
            {
                throw new HTTPTransportUtilsContentTypeException("ContentType inconnu : " + in_DefineContenteType.ToString());
            }
            return "application/x-www-form-urlencoded";
        }

        public static string MethodeToString(TypeMethode in_Methode)
        {
            switch (in_Methode)
            {
                case TypeMethode.POST:
                    return "POST";

                case TypeMethode.GET:
                    return "GET";
            }
            // Reached for any enum value other than POST and GET.
            throw new HTTPTransportUtilsMethodeException("Type  de la méthode inconnu : " + in_Methode.ToString());
        }

        public static TypeMethode StringToMethode(string in_Methode)
        {
            if (STRUtils.IsNullOrEmpty(in_Methode))
            {
                throw new HTTPTransportUtilsMethodeException("Type  de la méthode inconnu indéfinie : Valeur chaine à null ou non renseigné!");
            }
            // Any other non-empty text, such as "PUT", falls through to GET instead of failing.
            if (STRUtils.IdemTEXT(in_Methode, "POST"))
            {
                return TypeMethode.POST;
            }
            return TypeMethode.GET;
        }

        public static string Transfert(string in_UrlAbsolute, byte[] in_FluxData, TypeMethode in_Methode, DefineContentType in_ContentType)
        {
            // Reads the response with DefautReadEncoding, which is UTF-8.
            return Transfert(in_UrlAbsolute, in_FluxData, in_Methode, in_ContentType, DefautReadEncoding);
        }

        public static string Transfert(string in_UrlAbsolute, byte[] in_FluxData, TypeMethode in_Methode, DefineContentType in_ContentType, Encoding in_ReadEncoding)
        {
            string str;
            // Request creation, proxy setup and body writing happen before the try blocks, so
            // failures there propagate with no response to close.
            HttpWebRequest request = New_HttpWebRequest(in_UrlAbsolute);
            Init_HttpWebRequest(request, in_Methode, in_ContentType, in_FluxData);
            HttpWebResponse response = Inner_GetResponse(request);
            try
            {
                // The body is decoded with in_ReadEncoding; the charset in the server's
                // Content-Type is not consulted.
                StreamReader reader = new StreamReader(response.GetResponseStream(), in_ReadEncoding);
                try
                {
                    str = reader.ReadToEnd();
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            finally
            {
                // The nested finally blocks close the reader and then the response, even when
                // reading throws.
                response.Close();
            }
            return str;
        }

        public static string Tranfert_FormGet(string in_UrlAbsolute)
        {
            return Transfert(in_UrlAbsolute, null, TypeMethode.GET, DefineContentType.Formulaire);
        }

        public static string Tranfert_FormGet(string in_UrlAbsolute, Encoding in_ReadEncoding)
        {
            return Transfert(in_UrlAbsolute, null, TypeMethode.GET, DefineContentType.Formulaire, in_ReadEncoding);
        }

        public static string Tranfert_FormPost(string in_UrlAbsolute, string in_Flux)
        {
            // in_Flux is sent as given, so it must already be form-encoded text; it is turned into
            // bytes with DefautWriteEncoding.
            return Transfert(in_UrlAbsolute, STRUtils.StringToByte(in_Flux, DefautWriteEncoding), TypeMethode.POST, DefineContentType.Formulaire);
        }

        public static string Tranfert_FormPost(string in_UrlAbsolute, string in_Flux, Encoding in_ReadEncoding, Encoding in_WriteEncoding)
        {
            return Transfert(in_UrlAbsolute, STRUtils.StringToByte(in_Flux, in_WriteEncoding), TypeMethode.POST, DefineContentType.Formulaire, in_ReadEncoding);
        }

        private static string GetNameValue(ITCNameValueCollection in_QueryValues)
        {
            // Pairs follow the order of AllKeys, and each key's values follow the order GetValues
            // returns.
            string[] allKeys = in_QueryValues.AllKeys;
            StringBuilder builder = new StringBuilder();
            string[] strArray = allKeys;
            for (int i = 0; i < strArray.Length; i++)
            {
                string key = strArray[i];
                // Only values are URL-encoded, not keys. Every pair gets a trailing '&', so
                // {a=1,b=2} gives "a=1&b=2&"; a repeated key gives one pair per value.
                foreach (string value in in_QueryValues.GetValues(key))
                {
                    builder.Append(STRUtils.Format("{0}={1}", new object[] { key, System.Net.WebUtility.UrlEncode(value) }));
                    builder.Append("&");
                }
            }
            return builder.ToString();
        }

        private static string SetValueQueryString(string in_UrlAbsolute, ITCNameValueCollection in_QueryValues)
        {
            if (CollectionUtils.IsElementListe(in_QueryValues))
            {
                string queryString = GetNameValue(in_QueryValues);
                return STRUtils.Format("{0}?{1}", new object[] { in_UrlAbsolute, queryString });
            }
            return in_UrlAbsolute;
        }

        public static string Transfert_FormPost(string in_UrlAbsolute, ITCNameValueCollection in_QueryValues, ITCNameValueCollection in_FormValues, Encoding in_ReadEncoding, Encoding in_WriteEncoding)
        {
            // Query values go into the URL and form values into the body, both built by
            // GetNameValue; the body bytes use in_WriteEncoding.
            return Transfert(SetValueQueryString(in_UrlAbsolute, in_QueryValues), STRUtils.StringToByte(GetNameValue(in_FormValues), in_WriteEncoding), TypeMethode.POST, DefineContentType.Formulaire, in_ReadEncoding);
        }

        public static string Transfert_FormGet(string in_UrlAbsolute, ITCNameValueCollection in_QueryValues)
        {
            // Sent as GET with no body, so the request carries a zero content length.
            return Transfert(SetValueQueryString(in_UrlAbsolute, in_QueryValues), null, TypeMethode.GET, DefineContentType.Formulaire);
        }
    }
}
