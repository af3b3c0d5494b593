/*
 * Chooses the resource provider for a pair of protocol and server environment. The four nested
 * providers are created once per instance as fields and returned on each matching call. Only REST
 * or SOAP combined with SandBox or Production yields a provider; every other pair throws
 * ITCException. ExpliciteDispose releases the four providers before the base cleanup runs.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.Resources;
using Ox.Sys.OxServices.Contracts;
namespace Ox.InternalConstants.Resources
{
	[System.Runtime.InteropServices.Guid("A5ED78A1-B610-4A1F-A6F1-BACE3797486B")]
    partial class _OxProxySRProvider : AbstractIdGuid<IOxProxySRProvider>, IOxProxySRProvider, IITCInstance
	{
        /// <summary>
        /// =========== DISPOSABLE 
        /// </summary>
        protected sealed override void ExpliciteDispose()
        {
           // The base dispose sits in finally, so it still runs if freeing one of the providers
           // throws.
           try
            {
                ClassUtils.FreeAndNull(ref _SRProvider_REST_PROD); 
                ClassUtils.FreeAndNull(ref _SRProvider_REST_SANDBOX); 
                ClassUtils.FreeAndNull(ref _SRProvider_SOAP_PROD); 
                ClassUtils.FreeAndNull(ref _SRProvider_SOAP_SANDBOX); 
            }
			finally
			{
                base.ExpliciteDispose();
            }
        }
        
        /// <summary>
        /// =========== COMPOSANTMODEL 
        /// </summary>
        private SRProvider_REST_PROD _SRProvider_REST_PROD = new SRProvider_REST_PROD();

        /// <summary>
        /// Field initializers run before the base constructor, so all four providers exist before
        /// base() executes.
        /// </summary>
        private SRProvider_REST_SANDBOX _SRProvider_REST_SANDBOX = new SRProvider_REST_SANDBOX();

        private SRProvider_SOAP_PROD _SRProvider_SOAP_PROD = new SRProvider_SOAP_PROD();

        private SRProvider_SOAP_SANDBOX _SRProvider_SOAP_SANDBOX = new SRProvider_SOAP_SANDBOX();

		/// <summary>
        /// Class enabled Ctor
        /// </summary>
        public _OxProxySRProvider():base()
		{
		}
		
			/// <summary>
			/// its a implementation of interface IOxProxySRProvider
			/// </summary>
			public IITCSRProvider GetSRProvider(Ox.Sys.OxServices.Contracts.OxProtocolType protocolType, Ox.Sys.OxServices.Contracts.OxEnvironmentServer environment)
			{
			// The message prefix tells the cases apart: "Unmanaged :" for an enum value named in a
			// case, and "Unknow :" for a value outside every case. For example, (SOAP, SandBox)
			// returns _SRProvider_SOAP_SANDBOX, (REST, Local) throws "Unmanaged :Local", and an
			// environment cast from an undefined number such as 99 reaches the default and throws
			// "Unknow :99".
			switch (protocolType)
			{
		case Ox.Sys.OxServices.Contracts.OxProtocolType.Undefined:
		// Undefined is a defined value that is deliberately rejected. It is reported as "Unmanaged",
		// not "Unknow".
		throw new ITCException("Unmanaged :" + protocolType.ToString());
		case Ox.Sys.OxServices.Contracts.OxProtocolType.REST:
		// Every branch of this inner switch returns or throws, so control never falls through into
		// the SOAP case.
		switch(environment)
      {

       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Unknown :
	 throw new ITCException("Unmanaged :"+environment.ToString()); 
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.SandBox :
    return _SRProvider_REST_SANDBOX;
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Production :
    return _SRProvider_REST_PROD;
       // Local (no server) has no REST resources, so it throws even though it is a known environment.
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Local :
	 throw new ITCException("Unmanaged :"+environment.ToString()); 

	default:
	 throw new ITCException("Unknow :"+environment.ToString()); 
	}

		case Ox.Sys.OxServices.Contracts.OxProtocolType.SOAP:
		switch(environment)
      {

       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Unknown :
	 throw new ITCException("Unmanaged :"+environment.ToString()); 
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.SandBox :
    return _SRProvider_SOAP_SANDBOX;
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Production :
    return _SRProvider_SOAP_PROD;
       case Ox.Sys.OxServices.Contracts.OxEnvironmentServer.Local :
	 throw new ITCException("Unmanaged :"+environment.ToString()); 

	default:
	 throw new ITCException("Unknow :"+environment.ToString()); 
	}

		// Assembly is a recognized protocol but has no provider.
		case Ox.Sys.OxServices.Contracts.OxProtocolType.Assembly:
		throw new ITCException("Unmanaged :" + protocolType.ToString());
		default:
		throw new ITCException("Unknow :"+protocolType.ToString()); 
		}
		
			}

			/// <summary>
			/// ReferenceType and IsReusable return fixed values and read no instance state.
			/// </summary>
			public ReferenceInstanceClassType ReferenceType
			{
				get
				{
					return ReferenceInstanceClassType.Instance;
				}
			}

			public bool IsReusable
			{
				get
				{
					return false;
				}
			}
	}
}
