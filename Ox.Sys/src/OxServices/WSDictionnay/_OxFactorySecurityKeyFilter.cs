/*
 * Factory whose NewSecurityKeyFilter returns a new _SecurityKeyFilter bound to the given
 * dictionary on every call.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class _OxFactorySecurityKeyFilter : IOxFactorySecurityKeyFilter
	{

		#region IOxFactorySecurityKeyFilter Membres

		public IOxSecurityKeyFilter NewSecurityKeyFilter(IOxWSDictonary wsDictionary)
		{
			return new _SecurityKeyFilter(wsDictionary);
		}

		#endregion
	}
}
