/*
 * Runs the before and after handlers attached to a mapped class around a query, and can replace
 * the execution context with a transactional one. A static table maps each query kind to its
 * handler attribute type. GetHandlersQuery reads those attributes from the mapped type, creates
 * each handler and puts it in the before or after list. DoHandlerQuery runs one list in order and
 * closes the context on cancel or failure, and FreeHandlers disposes both lists. NewContext reads
 * a HandlerTransactionAttribute and, when its flags include the current query kind, returns a new
 * driver with a transaction already started.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    // Les types des handlers
    internal static class HandlerQueryControleur
    {
        private static Type _TypeHandlerQueryDelete;
        private static Type _TypeHandlerQueryUpdate;
        private static Type _TypeHandlerQueryInsert;
        private static Type _TypeHandlerQuerySelect;


        /// <summary>
        /// Synchronized wrapper keyed by query kind; a kind with no entry, such as tr_Scalar, looks
        /// up as null.
        /// </summary>
        private static Hashtable _TypeHandlers; // Collection des types de hanlders

        static HandlerQueryControleur()
        {
            _TypeHandlerQueryDelete =typeof(HandlerQueryDeleteAttribute);
            _TypeHandlerQueryUpdate = typeof(HandlerQueryUpdateAttribute);
            _TypeHandlerQueryInsert = typeof(HandlerQueryInsertAttribute);
            _TypeHandlerQuerySelect = typeof(HandlerQuerySelectAttribute);
            // Must run after the four type fields are set, because InitHandlers reads them into
            // the table.
            _TypeHandlers = InitHandlers();
        }

        // Initialisation des handlers
        private static Hashtable InitHandlers()
        {
            return Hashtable.Synchronized(new Hashtable()
            {
                { ITCTypeRequete.tr_Delete, _TypeHandlerQueryDelete },
                { ITCTypeRequete.tr_Update, _TypeHandlerQueryUpdate },
                { ITCTypeRequete.tr_Insert, _TypeHandlerQueryInsert },
                { ITCTypeRequete.tr_Select,_TypeHandlerQuerySelect },

            });
        }

        // Retourne le type handler
        private static Type TypeHandler(ITCTypeRequete commandeType)
        {
            // A kind not in the table gives null here.
            return (Type)_TypeHandlers[commandeType];
        }

        // Libère les handlers d'une requête
        public static void FreeHandlers(ref List<IITCHandlerQuery> HandlersBefore, ref List<IITCHandlerQuery> HandlersAfter)
        {
            // Disposal only happens when IsElementListe passes; the nulling below happens in
            // either case.
            if (HandlersBefore.IsElementListe<IITCHandlerQuery>())
            {
                HandlersBefore.ClearAndDispose<IITCHandlerQuery>();
            }
            if (HandlersAfter.IsElementListe<IITCHandlerQuery>())
            {

                HandlersAfter.ClearAndDispose<IITCHandlerQuery>();

            }

            // Assigned through ref, so the caller's own variables are cleared too.
            HandlersBefore = null;
            HandlersAfter = null;
        }

        // Les handlers d'une requête
        internal static ITCManagerDriver GetHandlersQuery(ITCMapClasse rootMapClass, ref List<IITCHandlerQuery> HandlersBefore, ref List<IITCHandlerQuery> HandlersAfter, ITCTypeRequete in_Commande, ITCManagerDriver managerDriver)
        {
            // Recherche des attributs handler dans le type RootClass
            AbstractHandlerQueryAttribute[] attrLst = (AbstractHandlerQueryAttribute[])
                                                    StandardAttributeUtils.GetCustomAttributes(HandlerQueryControleur.TypeHandler(in_Commande), rootMapClass.MapType, false);
            // S'il 'il y a pas de data alors l'interface n'est pas géré
            // On retourne le manager en court d'utilisation;
            if (attrLst.IsElementArray())
            {
                // Déclaration des listes d'handler
                HandlersAfter = new List<IITCHandlerQuery>(attrLst.Length);
                // The lists are only created when attributes are found; otherwise the caller's
                // references stay as they came in. Each list is sized to the full count because
                // any attribute may go to either list.
                HandlersBefore = new List<IITCHandlerQuery>(attrLst.Length);
                foreach (AbstractHandlerQueryAttribute h in attrLst)
                {
                    // création d'une instance handler
                    IITCHandlerQuery handler = h.NewHandler();
                    // Quel est la positione de l'exceution
                    switch (h.StepMode)
                    {
                        // Example: two Before attributes and one After give HandlersBefore two
                        // entries and HandlersAfter one, in the order the attributes were
                        // returned.
                        case StepExecuteMode.Before:
                            HandlersBefore.Add(handler);
                            break;
                        case StepExecuteMode.After:
                            HandlersAfter.Add(handler);
                            break;
                        default:
                            // Any other step value stops the loop with an exception, and handlers
                            // already created stay in the lists.
                            throw new StepExecuteModeException("Step mode inconnue ! " + h.StepMode);
                    }
                }
            }
            // The driver passed in is returned unchanged, whatever attributes are found.
            return managerDriver;
        }

        internal static void DoHandlerQuery(object sender, List<IITCHandlerQuery> handlers, ITCHandlerQueryArgs args)
        {
            // A list that fails this check runs nothing and leaves the context open.
            if (handlers.IsElementListe<IITCHandlerQuery>())
            {
                bool isCloseConnexion = false;
                Exception exception = null;
                // Lever l'évenment
                try
                {

                    // Handlers run in list order, and the first one that sets args.Cancel stops
                    // the rest.
                    foreach (IITCHandlerQuery handler in handlers)
                    {
                        // Execution du handler
                        try
                        {

                            handler.Handler(sender, args);
                            if (args.Cancel)
                            {
                                isCloseConnexion = true;
                                // Returning here still runs the finally, which closes the context
                                // with a null exception.
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The flag is set before the rethrow so that the finally closes the
                            // context and receives the wrapped error.
                            isCloseConnexion = true;
                            exception = new HandlerExecuteException("Erreur lors de l'exécution du handler " + handler.GetType().FullName, ex);
                            throw exception;
                        }

                    }
                }
                finally
                {
                    // The context is closed only on cancel or failure; after a normal run it stays
                    // open for the query.
                    if (isCloseConnexion)
                    {
                        args.Context.InternalClose(true, exception, args.ErrorTag);
                    }
                }
            }
        }

        // Nouvelle classe argument
        internal static ITCHandlerQueryArgs NewArgs(ITCManagerDriver context, object instance, ITCTypeRequete commande, StepExecuteMode step)
        {
            return new ITCHandlerQueryArgs(context, commande, instance, step);
        }
        //Crée une classe context adaptée
        internal static ITCManagerDriver NewContext(ITCManagerDriver context, ITCMapClasse mapClasse, ITCTypeRequete commandeType)
        {
            // The attribute allows one use per class, so index 0 is the only one; a class without
            // it keeps the context unchanged.
            HandlerTransactionAttribute[] trans = StandardAttributeUtils.GetCustomAttributes<HandlerTransactionAttribute, Type>(mapClasse.MapType, false);
            if (trans.IsElementArray())
            {
                return NewContext(context, trans[0], commandeType);
            }
            return context;
        }
        // Crée un context pour une transaction ou non
        private static ITCManagerDriver NewContext(ITCManagerDriver context, HandlerTransactionAttribute handlerTransaction, ITCTypeRequete commandeType)
        {
            if (context == null)
            {
                throw new ITCArgNullException("context");
            }
            // An already open context is refused rather than reused.
            if (context.IsOpen)
            {
                throw new HandlerTransactionAttributeException("Connexion déjà Ouverte");
            }
            // With no isolation, or with a transaction already running on the context, the context
            // is used as is.
            if (handlerTransaction.Isolation == TransactionIsolation.ti_None || context.TransactionStarted)
            {
                return context;
            }
            HandlerTransaction t;
            // tr_Scalar and any unlisted kind throw, so only select, update, insert and delete can
            // start a transaction here.
            switch (commandeType)
            {
                case ITCTypeRequete.tr_Select:
                    t = HandlerTransaction.Select;
                    break;
                case ITCTypeRequete.tr_Update:
                    t = HandlerTransaction.Update;
                    break;
                case ITCTypeRequete.tr_Insert:
                    t = HandlerTransaction.Insert;
                    break;
                case ITCTypeRequete.tr_Delete:
                    t = HandlerTransaction.Delete;
                    break;
                case ITCTypeRequete.tr_Scalar:
                    throw new HandlerTransactionAttributeException("ITCTypeRequete.tr_Scalar");
                default:
                    throw new HandlerTransactionAttributeException(commandeType.ToString());
            }
            // StartTransaction is tested as a flag set. For an update, Select | Update passes
            // because the Update bit is present, while an insert with the same flags keeps the old
            // context.
            if ((t & handlerTransaction.StartTransaction) == t)
            {
                // The new driver reuses the caller's driver and connection string with the
                // attribute's isolation, and its transaction is started before it is returned.
                ITCManagerDriver mngDriver = new ITCManagerDriver(context.Driver, context.StrConnectionString, handlerTransaction.Isolation);
                mngDriver.StartTransaction();
                return mngDriver;
            }
            return context;
        }

    }
}
