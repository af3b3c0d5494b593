/*
 * Answers which optional modules and connector scripts are available for the current account, and
 * picks the label shown for a connector menu entry. Most checks test tags in
 * InnerServicesHelper.Modules and, for connectors, a per-account directory check in Misc.
 * MenuConfigConnectorByOpenScript refills the shared _openScriptsFuncList with the six connector
 * checks and counts how many return true through OpenScriptsInstalledCount. It uses that count to
 * choose between a generic label and one connector's own label. GetAppIDName maps application IDs
 * to display names and falls back to that menu logic for unknown IDs.
 */
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxComponentModel;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices.Helpers;
using System;
using System.Collections.Generic;

namespace Ox.DataPlug.Application.Services
{
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(IModulesService))]
    [OxManageInstanceService]
    internal sealed class _ModulesService : _AsyncEventCrossDomain, IModulesService
    {
        #region IModulesService #######################################################

        /// <summary>
        /// Scheduler support is decided only by the [SCHEDULER] tag in the module list, and the
        /// same tag gates every connector check below.
        /// </summary>
        public bool SchedulerIsActive()
        {
            bool returnValue = InnerServicesHelper.Modules.Contains("[SCHEDULER]");
            return returnValue;
        }

        public bool ExcelScheduledIsInstalled()
        {
            // All three conditions must hold. Because && stops at the first false one, the
            // directory check runs only when both module tags are present.
            bool returnValue =
                InnerServicesHelper.Modules.Contains("[EXCEL]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.ExcelScheduledDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        /// <summary>
        /// This tag both enables this answer and disables each per-connector check below, so the
        /// two kinds of answer exclude each other.
        /// </summary>
        public bool OpenScriptIsActive()
        {
            return InnerServicesHelper.Modules.Contains("[TALEND]");
        }

        public bool SageOneIsInstalled()
        {
            // The connector checks here and below share one pattern: the tag tested by
            // OpenScriptIsActive must be absent and the scheduler tag present, and only then is
            // the account's directory checked. Whenever the open-script tag is present, they all
            // return false.
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.SageOneDirInstalled(InnerServicesHelper.Identity.AccountId);
            return returnValue;
        }

        public bool TSRevisoIsInstalled()
        {
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.TSRevisoDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        public bool TSAlyanteIsInstalled()
        {
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.TSAlyanteDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        public bool TSFattureInCloudIsInstalled()
        {
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.TSFattureInCloudDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        public bool TSMetodoIsInstalled()
        {
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.TSMetodoDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        public bool SageFacturaPlusOpenScriptIsInstalled()
        {
            bool returnValue =
                !InnerServicesHelper.Modules.Contains("[TALEND]") &&
                InnerServicesHelper.Modules.Contains("[SCHEDULER]") &&
                Misc.SageFacturaPlusDirInstalled(InnerServicesHelper.Identity.AccountId);

            return returnValue;
        }

        public int FacturaPlusScriptsCount()
        {
            // Returns 0 without reading the account's scripts when the open-script tag is present
            // or the scheduler tag is missing, matching the conditions of the connector checks.
            if ((!InnerServicesHelper.Modules.Contains("[TALEND]")) && (InnerServicesHelper.Modules.Contains("[SCHEDULER]")))
                return Misc.SageFacturaPlusScriptsCount(InnerServicesHelper.Identity.AccountId);
            else
                return 0;
        }

        public List<string> GetScriptsAuthorizedByValnetiaRights()
        {
            // A single "*" entry stands for every script when the open-script module is present.
            // Otherwise only the fixed entries listed below are returned.
            if (InnerServicesHelper.Modules.Contains("[TALEND]"))
                return new List<string> { "*" };
            else
                return new List<string> { "_Ox_Default_Script_", "Ox_DP_SageOne_", "Ox_DP_TSReviso_", "Ox_DP_TSAlyante_","Ox_DP_TSFattureInCloud_","Ox_DP_TSMetodo_"  };
        }

        public string RelatedItemsSeparator()
        {
            // These four separators come from application settings, so changing them needs no code
            // change; their values are not checked here.
            return Properties.Settings.Default.RelatedItemsSeparator;
        }

        public string CharacteristicsSeparator()
        {
            return Properties.Settings.Default.CharacteristicsSeparator;
        }

        public string CharacteristicsValuesSeparator()
        {
            return Properties.Settings.Default.CharacteristicsValuesSeparator;
        }

        public string CharacteristicsAssignmentSeparator()
        {
            return Properties.Settings.Default.CharacteristicsAssignmentSeparator;
        }

        public string MenuConfigConnectorByOpenScript()
        {
            string returnValue = string.Empty;
            // When the open-script module is present, no connector check runs at all, since each
            // of them would return false.
            if (OpenScriptIsActive())
                returnValue = SR.OpenScript;
            else
            {
                // The list is cleared before refilling so that repeated calls do not pile up
                // delegates and inflate the count. The order of adding does not affect the count.
                _openScriptsFuncList.Clear();
                _openScriptsFuncList.Add(SageFacturaPlusOpenScriptIsInstalled);
                _openScriptsFuncList.Add(SageOneIsInstalled);
                _openScriptsFuncList.Add(TSRevisoIsInstalled);
                _openScriptsFuncList.Add(TSAlyanteIsInstalled);
                _openScriptsFuncList.Add(TSFattureInCloudIsInstalled);
                _openScriptsFuncList.Add(TSMetodoIsInstalled);


                // Two or more installed connectors give the generic scheduled label; for example,
                // the first and third checks returning true give a count of 2. With exactly one,
                // the else-if chain below finds it and returns its own label. With none,
                // ExcelScheduledIsInstalled decides between the scheduled label and the plain
                // connector label. Each check reached in the chain runs again, repeating its
                // directory test.
                if (OpenScriptsInstalledCount() > 1)
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelScheduled;
                else if (SageOneIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelSageOneScheduled;
                else if (TSRevisoIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelTSRevisoScheduled;
                else if (TSAlyanteIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelTSAlyanteScheduled;
                else if (TSFattureInCloudIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelTSFattureInCloudScheduled;
                else if (TSMetodoIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelTSMetodoScheduled;
                else if (SageFacturaPlusOpenScriptIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelSageFacturaPlusScheduled;
                else if (ExcelScheduledIsInstalled())
                    returnValue = Ox.InternalConstants.Resources.SR.ExcelScheduled;
                else
                    returnValue = Ox.InternalConstants.Resources.SR.ConnectorExcel;
            }
            return returnValue;
        }
        #endregion IModulesService



        #region OxService #############################################################
        public override bool IsAsyncOperation
        {
            get { return true; }
        }
        #endregion OxService



        #region Internal Members ######################################################

        /// <summary>
        /// Instance state written by MenuConfigConnectorByOpenScript and read by
        /// OpenScriptsInstalledCount. Its contents reflect the current modules only right after
        /// that method refills it.
        /// </summary>
        public List<Func<bool>> _openScriptsFuncList = new List<Func<bool>>();

        int OpenScriptsInstalledCount()
        {
            int returnValue = 0;

            // Every delegate is invoked with no early exit, so each directory check runs even
            // after the count passes 1.
            foreach (Func<bool> item in _openScriptsFuncList)
            {
                if (item.Invoke())
                    returnValue++;
            }

            return returnValue;
        }

        #endregion Internal Members



        #region IModulesService
        public string GetAppIDName(string appID)
        {
            // ToLower makes the match case-insensitive against the listed lowercase IDs. A null
            // appID throws NullReferenceException before any case is tested.
            switch (appID.ToLower())
            {
                case "f24c03deb7a348a59a1852e883bdbc3d":
                    return Ox.InternalConstants.Resources.SR.SageGC100cv3;
                case "73bf2de9cd844a05a4d962cf2c65587e":
                    return Ox.InternalConstants.Resources.SR.SageGC100cv5;
                case "172a5cfffc7c4e60a3609020a52fba44":
                    return Ox.InternalConstants.Resources.SR.SageGC100cv6;
                case "8205df41defc4c4f8c8bfec3b610eaa6":
                    return Ox.InternalConstants.Resources.SR.SageGC100cv7;
                case "e986c660c648433ea4265c02a514a0c4":
                    return Ox.InternalConstants.Resources.SR.SageGC100cv8;
                case "4cb01396abed4e7886ea8698296fa7d6":
                    return Ox.InternalConstants.Resources.SR.SageGC100i7v9;
                case "17c1b282906125c0612a97456fc2686c":
                    return Ox.InternalConstants.Resources.SR.ExcelScheduled;
                case "ad480a68cf8075f2dd3c9a4d571a7ccd":
                    return Ox.InternalConstants.Resources.SR.SageFacturaPlus;
                case "e214b3d2a4bfe52f0d512913ce84adaa":
                    return Ox.InternalConstants.Resources.SR.SageOne;
                case "cf7aedc5d68ec4e06985cb9eab7e7748":
                    return Ox.InternalConstants.Resources.SR.TSReviso;
                case "7736672afbf6af1017d88556d083bf6c":
                    return Ox.InternalConstants.Resources.SR.TSAlyante;
                case "02110cf75d4b1321e109e2404fed98f9":
                    return Ox.InternalConstants.Resources.SR.TSFattureInCloud;
                 case "878ed3b43a1d4f75020da3f0ca972d47":
                    return Ox.InternalConstants.Resources.SR.TSMetodo;
                 // This ID and any unmatched ID both resolve through
                 // MenuConfigConnectorByOpenScript. Their label therefore depends on the modules
                 // and connectors installed rather than being fixed.
                 case "197ccf54646d9490628d2a8f5118d90a":
                    return MenuConfigConnectorByOpenScript();
                case "112afa085eaa418eba431a789ac3262c":
                    return Ox.InternalConstants.Resources.SR.ConnectorEBPGCOpenLine;
                case "9c12cba26ec441d9a600e63eaff16d3b":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50cCliel;
                case "8e68a9a2a9714d1c9b636503005c5cf2":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2017;
                case "0a4734c47d9341518b4adc07f3f78034":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2018;
                case "e327a976c8874841916f5d0488f84930":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2019;
                case "4809b12caf704641a528db5f42a9eda3":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2020;
                case "e4cddaa20f724963805d6fa51076b392":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2021;
                case "93cbbc2719c74ff3bb32a227ea616825":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2022;
                case "cb66b5b2a05c3b8eb9cb48f485731fbe":
                    return Ox.InternalConstants.Resources.SR.ConnectorSage200;
                case "118229ee467a0d39da448113b34b2a2c":
                    return Ox.InternalConstants.Resources.SR.ConnectorSageMurano;
                case "e3635c5bf1aa0cbec3055f69ca41dd44":
                    return Ox.InternalConstants.Resources.SR.ConnectorOpenScript;
                // An unknown ID is not reported as an error; it receives the computed connector
                // menu label.
                default:
                    return MenuConfigConnectorByOpenScript();
            }
        }
        #endregion
    }
}
