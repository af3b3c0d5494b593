/*
 * Base for query handlers that routes the interface call to an overridden Handler and wraps any
 * error in HandlerQueryException after setting Cancel. When the sender is a list query, nothing
 * runs unless EnabledHandlerForListQuery is overridden to true. When ConvertDataToCollection is
 * also true, Handler runs once per element of the list, with each element placed in HandlerParam.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{

    // Base pour le handler des requêtes
    public abstract class ITCAbstractHandlerQuery : ITCObject, Interfaces.IITCHandlerQuery
    {


        protected abstract void Handler(object sender, ITCHandlerQueryArgs args);


        protected virtual Boolean ConvertDataToCollection { get { return false; } }
        protected virtual Boolean EnabledHandlerForListQuery { get { return false; } }

        private void _Handler(object sender, ITCHandlerQueryArgs args)
        {
            try
            {
                this.Handler(sender, args);
            }
            catch (Exception ex)
            {
                // Cancel is set before the throw, and because its setter never clears it, the
                // query stays cancelled.
                args.Cancel = true;
                throw new HandlerQueryException("Erreur dans la méthode surchargée : " + this.GetType().ToString() + ".Handler", ex);
            }

        }

        void Interfaces.IITCHandlerQuery.Handler(object sender, ITCHandlerQueryArgs args)
        {
            // Test si sender est de type IITCListQuery
            Interfaces.IITCListQuery list = sender as Interfaces.IITCListQuery;
            if (list != null)
            {


                // Both switches default to false, so a list sender gets no handler call unless a
                // subclass overrides them.
                if (this.EnabledHandlerForListQuery)
                {
                    if (this.ConvertDataToCollection)
                    {
                        // Les objet à convertir
                        Object[] arrObjs = list.FluxToArray();

                        // When this check fails, nothing runs and HandlerParam is left unchanged.
                        if (arrObjs.IsElementArray())
                        {
                            // Récup handler param
                            Object paramSav = args.HandlerParam;
                            // Pour une vision sur le sender comme une List et traitement de convertion en batch
                            foreach (Object obj in arrObjs)
                            {
                                args.HandlerParam = obj;
                                _Handler(sender, args);
                                // Returning on cancel skips the restore below, so HandlerParam
                                // keeps the element that cancelled.
                                if (args.Cancel) { return; }
                            }
                            // Restore handler param
                            args.HandlerParam = paramSav;
                        }
                    }
                    else
                    {
                        // Vision sur tout le sender
                        _Handler(sender, args);
                    }
                }
            }
            else
            {
                _Handler(sender, args);
            }
        }
    }
}
