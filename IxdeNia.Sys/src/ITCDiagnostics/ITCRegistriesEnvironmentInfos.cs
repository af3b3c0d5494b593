/*
 * Configuration collection of ITCEnvironmentInfosConfElement entries.
 */
using System;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCDiagnostics
{
    public sealed class ITCRegistriesEnvironmentInfos : ITCConfigurationElementCollection<ITCEnvironmentInfosConfElement>, IITCRegistriesEnvironmentInfos
    {
        #region ITCConfigurationElementCollection<ITCEnvironmentInfosConfElement> Membres

        /// <summary>
        /// Each element is keyed by its Name, so two entries with the same Name share one key.
        /// </summary>
        protected override Object GetElementKey(ITCEnvironmentInfosConfElement element)
        {
            return element.Name;
        }

        #endregion

    }
}
