/*
 * Class attribute that names a provider type implementing IITCProviderConfiguration;
 * NewConfiguration creates an instance of it and calls Initialisation with the context and the
 * data class, returning the provider itself as the configuration.
 */
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.Utils;
using System;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ProviderConfigurationQueryAttribute.
	[System.AttributeUsage(AttributeTargets.Class,AllowMultiple = false,Inherited = true)]
	public sealed class ProviderConfigurationQueryAttribute : AbstractConfigurationQueryAttribute
	{
		/// <summary>
		/// Interface matched by full name in both constructors.
		/// </summary>
		private static string INameProvider = typeof (IITCProviderConfiguration).FullName;
		private Type provider;
		
		public Type Provider
		{
			get
			{
				return provider;
			}
		}
		
		/// <summary>
		/// Loads the type by name with the given case rule; an empty name, an unloaded type or a
		/// type without the interface each end in an exception, so provider is never left null.
		/// </summary>
		public ProviderConfigurationQueryAttribute (string in_FullNameProvider,bool in_IgnoreCase)
		{
			if ( STRUtils.IsNullOrEmpty (in_FullNameProvider) )
				throw new Exception ("Pas de provider");
				
			Type type = TypeUtils.GetTypeCharge (in_FullNameProvider,false,in_IgnoreCase);
			if ( type == null )
				throw new ITCException ("Pas de provider");
			
			if ( ClassUtils.CheckInterface (type,ProviderConfigurationQueryAttribute.INameProvider,false) )
			{
				provider = type;
				return;
			}
			
			throw new ITCException ("Pas de provider");
		}
		
		public ProviderConfigurationQueryAttribute (Type provider)
		{
			if ( provider == null )
				throw new ITCException ("Pas de provider");
				
			if ( ClassUtils.CheckInterface (provider,ProviderConfigurationQueryAttribute.INameProvider,false) )
			{
				this.provider = provider;
				return;
			}
			
			throw new ITCException ("Pas de provider");
		}
		
		protected override IITCProviderConfiguration NewConfiguration(object context,Type type)
		{
			// If the instance is not an IITCProviderConfiguration, Initialisation is skipped and
			// null is returned.
			IITCProviderConfiguration provider = ClassUtils.NewInstance (this.provider) as IITCProviderConfiguration;
			if (provider != null)
			{
				try
				{
					provider.Initialisation (context,type);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return provider;
		}	
	}
	#endregion ProviderConfigurationQueryAttribute.
}
