using System.Collections.Generic;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// The modules of the signed-in account, served by the application's root domain to the
    /// connector domains (the scripts authorized, installed connectors, separators of the lists).
    /// </summary>
    public interface IModulesService
    {
        bool SchedulerIsActive();

        bool ExcelScheduledIsInstalled();

        bool OpenScriptIsActive();

        bool SageOneIsInstalled();

        bool TSRevisoIsInstalled();

        bool TSAlyanteIsInstalled();

        bool TSFattureInCloudIsInstalled();

        bool TSMetodoIsInstalled();

        bool SageFacturaPlusOpenScriptIsInstalled();

        int FacturaPlusScriptsCount();

        /// <summary>
        /// Prefixes of the script names the account may run ("*" for all).
        /// </summary>
        List<string> GetScriptsAuthorizedByValnetiaRights();

        string RelatedItemsSeparator();

        string CharacteristicsSeparator();

        string CharacteristicsValuesSeparator();

        string CharacteristicsAssignmentSeparator();

        string MenuConfigConnectorByOpenScript();

        string GetAppIDName(string appID);
    }
}
