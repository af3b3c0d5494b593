using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;

using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Fonctions utilitaires pour les composants.
	/// </summary> 
	public static class ComponentUtils
	{
		/// <summary>
		/// Indique si l'objet est utilisé en mode design.
		/// </summary>
		public static bool IsDesignMode(object obj)
		{
			IComponent component = obj as IComponent;
			IServiceProvider serviceProvider = obj as IServiceProvider;
			if (component != null)
			{
				// For a component, its Site is used as the service provider, even when the object
				// is itself an IServiceProvider.
				serviceProvider = component.Site;
			}
			if (serviceProvider != null)
			{
				// A designer host service or a design-time license mode means design mode. Either
				// one is enough.
				return serviceProvider.GetService(typeof(IDesignerHost)) != null
					|| LicenseManager.UsageMode == LicenseUsageMode.Designtime;
			}
			else
			{
				// Without a site, this check alone decides. It stays false for sited objects that
				// are outside a designer.
				return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
			}
		}
	}
}
