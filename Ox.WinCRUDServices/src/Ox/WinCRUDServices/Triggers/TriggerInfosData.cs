/*
 * Before-step trigger that stamps audit times on an ISetInfosData record. For plug-in records it
 * also fills UID and, when missing, AppID from the current app-domain context. The After step does
 * nothing.
 */
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.Sys.OxComponentModel;

namespace Ox.WinCRUDServices.Triggers
{
    public sealed class TriggerInfosData : ITCAbstractHandlerQuery
    {
        protected override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            switch (args.StepMode)
            {
                case StepExecuteMode.Before:
                    var dataModel = (ISetInfosData)args.HandlerParam;

                    // Inserts set Created and Modified to the same instant; every other command
                    // updates only Modified.
                    if (args.Commande == ITCTypeRequete.tr_Insert)
                        dataModel.Modified = dataModel.Created = System.DateTime.Now;
                    else
                        dataModel.Modified = System.DateTime.Now;

                    var dataPlugIn = args.HandlerParam as Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn;
                    // Skipped when the record is not a plug-in or there is no current app-domain
                    // context. An AppID that is already set is kept.
                    if (dataPlugIn != null && OxAppDomainManager.CurrentAppDomainContext != null)
                    {
                        dataPlugIn.UID = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.AssemblyId;
                        if(string.IsNullOrEmpty(dataPlugIn.AppID))
                            dataPlugIn.AppID = OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();
                    }
                    break;
            }
        }
    }
}
