using System.Reflection;
using Ox.Sys.OxServices.Entity;

namespace Ox.ProxyApplicationServices
{
	/// <summary>
	/// Passes its own assembly so the base factory looks for service types in this assembly.
	/// </summary>
	sealed class FactoryProxyApplicationServices
	: AbstractFactoryApplicationServices
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FactoryProxyApplicationServices"/> class.
		/// </summary>
		public FactoryProxyApplicationServices() : 
			base(typeof(FactoryProxyApplicationServices).Assembly)
		{
		}
	}
}
