/*
 * Supplies this assembly's localized string resources to the ITCAbstractSRProvider base by
 * returning the ResourceManager of the resource class Resources.SR.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using IxdeNia.Sys.ComposantModel;
using Ox.WinApplicationServices.Resources;

namespace Ox.WinApplicationServices
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal sealed class SRWinApplicationServices : ITCAbstractSRProvider
    {
        # region Public Properties

        public override ResourceManager SR
        {
            get { return Resources.SR.ResourceManager; }
        }
        #endregion
    }
}
