/*
 * Hands the inherited scheduler-task label provider this connector's SR resources: its resource
 * manager, and the culture currently set on SR, read again at each property get.
 */
using System.Globalization;



using Ox.Sys.OxServices.Scheduling;

namespace Ox.SageMuranoConnector.Scheduling
{
    internal sealed class SageMuranochedulerTaskProviderName : AbstractLibelleSchedulerTaskProvider
    {
        #region Overriden method

        protected override System.Resources.ResourceManager GetRessourceManager()
        {
            return Resources.SR.ResourceManager;
        }

        public override CultureInfo GetCultureInfo
        {
            get { return Resources.SR.Culture; }
        }
        #endregion

    }
}
