/*
 * Query handler that vets a query before it runs. It allows only the Before step and refuses
 * DELETELIST commands. It then requires the handler parameter to be an IValnetiaData whose
 * AccountsId is positive. Every failure surfaces as a TriggerCheckValnetiaDataException.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices
{
    /// <summary>
    /// Trigger pour le conteneur des données ValnetiaData
    /// </summary>
    public sealed class TriggerCheckValnetiaData : ITCAbstractHandlerQuery
    {
        private static void CheckTrigger(ITCHandlerQueryArgs args)
        {
            // Any step other than Before is rejected.
            if (args.StepMode != StepExecuteMode.Before)
            {
                throw new TriggerCheckValnetiaDataException(SR.TriggerCheckValnetiaDataException_InvalidStepMode);
            }

            // DELETELIST is rejected outright, before the parameter is inspected.
            if (args.Commande == ITCTypeRequete.DELETELIST)
            {
                throw new TriggerCheckValnetiaDataException(STRUtils.Format(SR.TriggerCheckValnetiaDataException_InvalidCommande, args.Commande));
            }
        }

        protected override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            CheckTrigger(args);
            try
            {
                IValnetiaData data = (IValnetiaData)args.HandlerParam;
                // Zero or negative account ids are refused, e.g. AccountsId 0 throws with 0 in the
                // message.
                if (data.AccountsId <= 0)
                {
                    throw new TriggerCheckValnetiaDataException(STRUtils.Format(SR.TriggerCheckValnetiaDataException_InvalidAccountId, data.AccountsId));
                }
            }
            catch (InvalidCastException cex)
            {
                // A parameter of the wrong type is reported with its actual type name and the
                // expected interface name; a null parameter would throw NullReferenceException
                // here instead.
                throw new TriggerCheckValnetiaDataException(STRUtils.Format(SR.TriggerCheckValnetiaDataException_InvalidCast, args.HandlerParam.GetType().FullName, typeof(IValnetiaData).FullName, cex));
            }
        }

    }
}
