/*
 * Fallback factory used when no provider section is declared: it fetches the application section
 * registered under ITCEnvironmentInfosSection.SectionName from the active configuration manager
 * and casts it to the section interface.
 */
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    internal sealed class DefaultFactoryProviderEnvironmentInfosSection : ITCObject, IITCFactoryProviderEnvironmentInfosSection
    {
        #region IITCFactoryProviderEnvironmentInfosSection Membres

        public IITCEnvironmentInfosSection NewEnvironmentInfosSection()
        {
            return (IITCEnvironmentInfosSection)ConfigurationUtils.ActifConfigManager.GetApplicationSection(ITCEnvironmentInfosSection.SectionName);
        
        }

        #endregion

    }
}
