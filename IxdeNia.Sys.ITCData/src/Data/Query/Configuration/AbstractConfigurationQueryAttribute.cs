/*
 * Exposes IConfigurationQueryAttribute.NewConfiguration only through an explicit implementation
 * that forwards to a protected abstract method, so derived attributes implement creation without
 * making it public.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
	using IxdeNia.Sys.ITCData.Data.Query.Interfaces;

	public abstract class AbstractConfigurationQueryAttribute : ITCBaseAttribute, IConfigurationQueryAttribute {

		IITCProviderConfiguration IConfigurationQueryAttribute.NewConfiguration(object context, Type type) {
			return this.NewConfiguration(context, type);
		}

		protected abstract IITCProviderConfiguration NewConfiguration(object context, Type type);
	}
}
