/*
 * Collection of per-assembly elements keyed by the converted NameAssembly value; ThrowOnDuplicate
 * asks for an error when two elements name the same assembly.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;
namespace IxdeNia.Sys.Config.SOA
{
    public sealed class NameAssemblyFlagServiceCollection : ITCConfigurationElementCollection<NameAssemblyFlagService>
    {
        #region propriétés
        protected override bool ThrowOnDuplicate{get{return true;}}
		#endregion

		#region Impl
		protected override object GetElementKey(NameAssemblyFlagService element)
		{
			return element.NameAssembly;
		}
		#endregion
    }
}
