/*
 * Exposes this assembly's generated SR resource manager through the IITCSRProvider interface, so
 * callers of that interface can look up the module's resources.
 */
using Ox.Sys;
using Ox.Sys.OxServices;
using System.Resources;

namespace Ox.SageMuranoConnector.Classes
{
    class SRProvider : OxObject, IxdeNia.Sys.ComposantModel.IITCSRProvider
    {

        #region IITCSRProvider Members

		public System.Resources.ResourceManager SR
		{
			get { return Ox.SageMuranoConnector.Resources.SR.ResourceManager; }
		}

		#endregion
	}
}
