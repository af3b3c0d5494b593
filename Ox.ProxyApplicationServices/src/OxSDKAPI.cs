using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Ox.Sys;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCFactoryServices;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network.HTTPTransport;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.Sys.Network;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using System.Diagnostics;
using Ox.Sys.ModelException;

namespace Ox.ProxyApplicationServices
{
	/// <summary>
	/// Base type for errors raised by the SDK entry points; the serialization constructor keeps it
	/// serializable across boundaries.
	/// </summary>
	[Serializable]
	public class OxSDKException
	: OxTechnicalException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OxSDKException" /> class.
		/// </summary>
		public OxSDKException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="OxSDKException" /> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public OxSDKException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="OxSDKException" /> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The inner.</param>
		public OxSDKException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="OxSDKException" /> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected OxSDKException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[DebuggerDisplay("IsAuthentication = {IsAuthentication}")]
	public static class OxSDKHelpers
	{
		/// <summary>
		/// Delegate swapped by Authentication: it throws until a successful sign-in, then creates
		/// real services.
		/// </summary>
		static ITCGEventTypeSenderHandle<IApplicationService, Type> _NewServices;

		static bool isAuthentication;

		static IOxFactoryApplicationServices factoryServices;

		/// <summary>
		/// The user agent is registered once, when the class is first touched, before any request
		/// can be sent.
		/// </summary>
		static OxSDKHelpers()
		{
			_NewServices = NewService_AuthenticationNotCall;
			// Kept only so the static initializer runs InitSdK; the value is not read elsewhere.
			init = InitSdK();
		}

		static bool init;

		static bool InitSdK()
		{
			// Tags outgoing HTTP requests with the SDK assembly file version.
			HTTPTransportUtils.AddUserAgent(null, "OxSDK " + IxdeNia.Sys.Utils.StandardAttributeUtils.GetAssemblyFileVersion(typeof(OxSDKHelpers).Assembly));
			return true;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is authentication.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is authentication; otherwise, <c>false</c>.
		/// </value>
		public static bool IsAuthentication
		{ get { return isAuthentication; } }

		/// <summary>
		/// Installed before sign-in and after a failed one, so NewServices always fails until
		/// Authentication succeeds.
		/// </summary>
		static IApplicationService NewService_AuthenticationNotCall(Type type)
		{
			throw new OxSDKAuthenticationNotCallException();
		}

		static IApplicationService NewService(Type type)
		{
			return factoryServices.NewServices(type);
		}

		/// <summary>
		/// Runs before the authentication call, so IsAuthentication becomes true even when that
		/// call later fails.
		/// </summary>
		static void InnerInitialize()
		{
			factoryServices = new FactoryProxyApplicationServices();

			isAuthentication = true;
		}

		/// <summary>
		/// Affects every later HTTP request made through the shared transport, not just this SDK's
		/// calls.
		/// </summary>
		public static void DisableProxySetting()
		{
			IxdeNia.Sys.Network.HTTPTransport.Utils.HTTPTransportUtils.ProxyType = HTTPProxyType.None;
		}

		public static void ProxySettingGetIE()
		{
			IxdeNia.Sys.Network.HTTPTransport.Utils.HTTPTransportUtils.ProxyType = HTTPProxyType.IEPoxy;
		}

		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <param name="address"></param>
		public static void SetProxySetting(string username, string password, string address)
		{
			// The proxy type must be set to SpecificProxy for the address and credentials passed
			// next to be used.
			IxdeNia.Sys.Network.HTTPTransport.Utils.HTTPTransportUtils.ProxyType = HTTPProxyType.SpecificProxy;
			// USERNAME
			// PASSWORD
			// URL
			HTTPTransportUtils.SetProxy(username, password, address);
		}

		/// <summary>
		/// Authentifications the specified application identifier.
		/// </summary>
		/// <param name="appID">The application identifier.</param>
		/// <param name="token">The token.</param>
		/// <returns></returns>
		public static IDataResult<IWSIdentity> Authentication(string appID, string token)
		{
			// Only the trimmed copies are checked; the untrimmed appID and token are what get
			// stored and sent.
			string strTmp = STRUtils.Trim(appID);
			if (STRUtils.IsNullOrEmpty(strTmp))
				throw new OxArgumentNullException("appID");

			string tokenTrimmed = STRUtils.Trim(token);
			if (STRUtils.IsNullOrEmpty(tokenTrimmed))
				throw new OxArgumentNullException("token");

			// The app id is stored globally before sign-in so services created from here on pick
			// it up.
			OxWSInformations.SetAppId(new KeyValuePair<string, string>(appID, appID));


			InnerInitialize();

			ProxyWSIdentity identity = new ProxyWSIdentity(token);
			DataResultService<IWSIdentity> identityResult = new DataResultService<IWSIdentity>(identity);
			using (Ox.ProxyApplicationServices.Services.ProxyAuthenticationService serv = new Services.ProxyAuthenticationService())
			{
				DataResultService<string> ws = serv.Authentication(identity);
				// SdkNotSubscribe is treated as a failure even when the call itself reports no
				// error.
				if (ws.IsError || ws.StatusCode == (int)AuthenticationStatusCode.SdkNotSubscribe)
				{
					identityResult.SetResult(ws);
					// Unknown status codes from the server fall back to InternalError instead of
					// casting to an undefined enum value.
					if (Enum.IsDefined(typeof(AuthenticationStatusCode), ws.StatusCode))
					{
						identity.Status = (AuthenticationStatusCode)ws.StatusCode;
					}
					else
					{
						identity.Status = AuthenticationStatusCode.ErrorService;
					}
					// Resets to the throwing delegate, so a failed re-authentication disables
					// services enabled by an earlier success.
					_NewServices = NewService_AuthenticationNotCall;
				}
				else
				{
					_NewServices = NewService;

					string[] response = STRUtils.StringToArrayString(ws.Data, ';');

					// Eight fields are required; a ninth, the currency code, is optional.
					if (response.Length < 8)
						throw new OxTechnicalException("Incompatible version");
					// int.Parse and bool.Parse throw on malformed fields, after services have
					// already been enabled above.
					identity.AccountId = int.Parse(response[0]);
					identity.SiteName = response[1];
					identity.LangId = int.Parse(response[2]);
					identity.IsoLang = response[3];
					identity.CountryISOCode = response[4];
					identity.IsOpenEntreprise = bool.Parse(response[5]);
					identity.IsAdmin = bool.Parse(response[6]);
					identity.Email = response[7];
					// A missing or non-numeric ninth field leaves CurrencyCode at -1 instead of
					// failing sign-in.
					try
					{
						identity.CurrencyCode = int.Parse(response[8]);
					}
					catch
					{
						identity.CurrencyCode = -1;
					}
					identity.Status = AuthenticationStatusCode.Authorized;
				}
			}
			return identityResult;
		}

		/// <summary>
		/// Throws OxSDKAuthenticationNotCallException until Authentication has succeeded.
		/// </summary>
		public static T NewServices<T>() where T : IApplicationService
		{
			return (T)_NewServices(typeof(T));
		}
	}

	/// <summary>
	/// Raised when a service is requested before a successful Authentication call.
	/// </summary>
	[Serializable]
	public class OxSDKAuthenticationNotCallException : OxSDKException
	{
		public OxSDKAuthenticationNotCallException() : base() { }
		public OxSDKAuthenticationNotCallException(string message) : base(message) { }
		public OxSDKAuthenticationNotCallException(string message, Exception inner) : base(message, inner) { }
		protected OxSDKAuthenticationNotCallException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}

	/// <summary>
	/// Identity built from the sign-in reply; defaults of InternalError and -1 mark fields not yet
	/// filled by the server.
	/// </summary>
	[DebuggerDisplay("Status = {Status}; AccountId = {AccountId}; SiteName = {SiteName}; Email = {Email}")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	sealed class ProxyWSIdentity
	: OxObject, IWSIdentity
	{
		string _Token;
		string _SiteName;
		string _IsoLang;
		string _CountryISOCode;
		bool _IsOpenEntreprise;
		string _Email;
		bool _IsAdmin;
		/// <summary>
		/// Stays ErrorService unless Authentication sets another status.
		/// </summary>
		AuthenticationStatusCode _Status = AuthenticationStatusCode.ErrorService;
		int _AccountId = -1;
		int _InstanceID = 0;
		int _LangId = -1;
		int currencyCode;
		string securityKey;

		public ProxyWSIdentity(string token, AuthenticationStatusCode status)
		{
			_Token = token;
			_Status = status;
		}

		/// <summary>
		/// Gets or sets the name of the site.
		/// </summary>
		/// <value>
		/// The name of the site.
		/// </value>
		public string SiteName
		{
			get { return _SiteName; }
			internal set { _SiteName = value; }
		}

		public string Token
		{
			get { return _Token; }
		}

		/// <summary>
		/// Gets or sets the instance identifier.
		/// </summary>
		/// <value>
		/// The instance identifier.
		/// </value>
		public int InstanceID
		{
			get { return _InstanceID; }
			set { _InstanceID = value; }
		}

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>
		/// The status.
		/// </value>
		public AuthenticationStatusCode Status
		{
			get { return _Status; }
			internal set { _Status = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProxyWSIdentity"/> class.
		/// </summary>
		/// <param name="token">The token.</param>
		internal ProxyWSIdentity(string token)
		{ _Token = token; }

		/// <summary>
		/// Gets or sets the account identifier.
		/// </summary>
		/// <value>The account identifier.</value>
		public int AccountId
		{
			get { return _AccountId; }
			internal set { _AccountId = value; }
		}

		/// <summary>
		/// Gets the lang id.
		/// </summary>
		/// <value>The lang id.</value>
		public int LangId
		{
			get { return _LangId; }
			internal set { _LangId = value; }
		}

		/// <summary>
		/// Gets the iso lang.
		/// </summary>
		/// <value>The iso lang.</value>
		public string IsoLang
		{
			get { return _IsoLang; }
			internal set { _IsoLang = value; }
		}

		/// <summary>
		/// Gets the country ISO code.
		/// </summary>
		/// <value>The country ISO code.</value>
		public string CountryISOCode
		{
			get { return _CountryISOCode; }
			internal set { _CountryISOCode = value; }
		}

		/// <summary>
		/// Gets the email.
		/// </summary>
		/// <value>The email.</value>
		public string Email
		{
			get { return _Email; }
			internal set { _Email = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is admin.
		/// </summary>
		/// <value><c>true</c> if this instance is admin; otherwise, <c>false</c>.</value>
		public bool IsAdmin
		{
			get { return _IsAdmin; }
			internal set { _IsAdmin = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is open entreprise.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is open entreprise; otherwise, <c>false</c>.
		/// </value>
		public bool IsOpenEntreprise
		{
			get { return _IsOpenEntreprise; }
			internal set { _IsOpenEntreprise = value; }
		}

		/// <summary>
		/// Gets or sets the currency code.
		/// </summary>
		/// <value>
		/// The currency code.
		/// </value>
		public int CurrencyCode
		{
			get { return currencyCode; }
			internal set { currencyCode = value; }
		}

		/// <summary>
		/// Gets or sets the security key.
		/// </summary>
		/// <value>
		/// The security key.
		/// </value>
		public string SecurityKey
		{
			get { return securityKey; }
			internal set { securityKey = value; }
		}
	}
}
