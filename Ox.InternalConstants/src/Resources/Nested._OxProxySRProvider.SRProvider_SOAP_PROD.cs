/*
 * Nested provider whose SR property returns the resource manager of SR_SOAP_PROD.
 * _OxProxySRProvider keeps one instance of it and returns it for the SOAP protocol with the
 * Production environment.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using Ox.InternalConstants.Resources;
using Ox.Sys.OxServices.Contracts;
using System.Resources;
namespace Ox.InternalConstants.Resources
{
	sealed partial class _OxProxySRProvider
	{
		/// <summary>
		/// Composant SRProvider_SOAP_PROD, implementation of ITCAbstractSRProvider
		/// </summary>
		sealed class SRProvider_SOAP_PROD : ITCAbstractSRProvider
		{
		
		/// <summary>
		/// Ctor
		/// </summary>
				public SRProvider_SOAP_PROD()
				{
				}
				
				
				/// <summary>
				/// The manager comes from a static member, so it does not depend on instance state.
				/// </summary>
				public override System.Resources.ResourceManager SR 
				{
					get	
					{ 
						return Ox.InternalConstants.Resources.SR_SOAP_PROD .ResourceManager;
					}
					}
		
				
			}


	
	}
}
