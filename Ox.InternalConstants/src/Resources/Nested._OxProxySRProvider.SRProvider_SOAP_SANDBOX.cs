/*
 * Nested provider whose SR property returns the resource manager of SR_SOAP_SANDBOX.
 * _OxProxySRProvider keeps one instance of it and returns it for the SOAP protocol with the
 * SandBox environment.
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
		/// Composant SRProvider_SOAP_SANDBOX, implementation of ITCAbstractSRProvider
		/// </summary>
		sealed class SRProvider_SOAP_SANDBOX : ITCAbstractSRProvider
		{
		
		/// <summary>
		/// Ctor
		/// </summary>
				public SRProvider_SOAP_SANDBOX()
				{
				}
				
				
				public override System.Resources.ResourceManager SR 
				{
					get	
					{ 
						// SR_SOAP_SANDBOX creates its ResourceManager on first access and caches
						// it in a static field, so repeated reads return the same manager.
						return Ox.InternalConstants.Resources.SR_SOAP_SANDBOX .ResourceManager;
					}
					}
		
				
			}


	
	}
}
