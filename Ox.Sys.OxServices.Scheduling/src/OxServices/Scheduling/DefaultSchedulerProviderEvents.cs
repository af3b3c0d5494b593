/*
 * Relays the notifications of scheduler clients to the subscribers of this object, each one
 * through a synchronous event and an asynchronous one. RegistryTaskClient hooks four private
 * handlers onto a client, and UnRegistryTaskClient unhooks them. Each handler passes a pair of key
 * objects to _DoEvent. For each key that has subscribers, _DoEvent builds a fresh
 * IOxTaskHandlerArgs from the sender's current task and raises it through the inherited DoEvent.
 * The public events store and remove handlers under the same keys through the inherited AddEvent
 * and RemoveEvent, so each key field ties one event to the dispatch that fires it.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.Scheduling
{
    // evenement fournis par le schedulerprovider
    [Serializable]
    internal sealed class DefaultSchedulerProviderEvents : _AsyncEventCrossDomain, IOxSchedulerProviderEvents
    {
        // les objet inhibiteur
        private Object _Started = new Object();
        /// <summary>
        /// Each key is a distinct object compared only by identity, so its value carries no meaning
        /// and must not be shared between two events.
        /// </summary>
        private Object _Completed = new Object();
        private Object _Progressing = new Object();
        private Object _OnError = new Object();

        // les objet inhibiteur pour les événements async
        private Object _AsyncStarted = new Object();
        /// <summary>
        /// These async keys are kept apart from the synchronous ones above, so a handler added to
        /// AsyncStarted is never run by the synchronous dispatch of Started, and the reverse holds
        /// too.
        /// </summary>
        private Object _AsyncCompleted = new Object();
        private Object _AsyncProgressing = new Object();
        private Object _AsyncOnError = new Object();

        // les événements en exposition
        public event OxTaskHandler Started
        {
            // Asserting MemberAccess ends a stack walk for that permission at this accessor, so
            // callers need not hold it themselves; the same attribute is repeated on every
            // accessor and method below.
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_Started, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_Started, value); }
        }
        public event OxTaskHandler Completed
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_Completed, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_Completed, value); }
        }
        public event OxTaskHandler Progressing
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_Progressing, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_Progressing, value); }
        }
        public event OxTaskHandler OnError
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_OnError, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_OnError, value); }
        }

        // les événements en exposition
        public event OxTaskHandler AsyncStarted
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_AsyncStarted, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_AsyncStarted, value); }
        }
        public event OxTaskHandler AsyncCompleted
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_AsyncCompleted, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_AsyncCompleted, value); }
        }
        public event OxTaskHandler AsyncProgressing
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_AsyncProgressing, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_AsyncProgressing, value); }
        }
        public event OxTaskHandler AsyncOnError
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            add { AddEvent(_AsyncOnError, value); }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            remove { RemoveEvent(_AsyncOnError, value); }
        }

        // Constructeur |
        // -------------+
        // Construit une nouvelle instance de la classe DefaultSchedulerProviderEvents
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal DefaultSchedulerProviderEvents(IOxSchedulerProvider provider)
        {
        } // Fin du constructeur DefaultSchedulerProviderEvents
        /// <summary>
        /// Overrides the base property with a constant true for every instance.
        /// </summary>
        public override bool IsAsyncOperation
        {
            get
            {
                return true;
            }
        }

        // Nouveau |
        // --------+
        // construit une nouvelle instance de IOxTaskHandlerArgs
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IOxTaskHandlerArgs NewArgs(IOxScheduleTask task, int progressPercentage)
        {
            // Only the task's Identity and the percentage go into the args, and a null task throws
            // a NullReferenceException here.
            return new Default_Class.DefaultTaskHandlerArgs(task.Identity, progressPercentage);
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IOxTaskHandlerArgs NewArgs(IOxScheduleTask task)
        {
            // A percentage of -1 marks args that carry no progress value; the started, completed
            // and error paths all use it, and only WorkProgressing passes a real percentage.
            return NewArgs(task, -1);
        }

        // enregistre les notifications au client
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void RegistryTaskClient(IOxSchedulerClient client)
        {
            // Each subscription names a private handler of this instance, so registering the same
            // client twice makes every one of its notifications raise these events twice.
            client.WorkCompleted += new WorkCompletedHandler(client_WorkCompleted);
            client.WorkProgressing += new WorkProgressingHandler(client_WorkProgressing);
            client.WorkStarted += new WorkStartedHandler(client_WorkStarted);
            client.ErrorOccured += new WorkErrorHandler(client_WorkError);
        }
        // désenregistre la notification au client
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void UnRegistryTaskClient(IOxSchedulerClient client)
        {
            // Removing with a newly built delegate works because delegates compare equal when
            // their target and method match; a client that was never registered is left unchanged.
            client.WorkCompleted -= new WorkCompletedHandler(client_WorkCompleted);
            client.WorkProgressing -= new WorkProgressingHandler(client_WorkProgressing);
            client.WorkStarted -= new WorkStartedHandler(client_WorkStarted);
            client.ErrorOccured -= new WorkErrorHandler(client_WorkError);
        }

        // exécute l'événement 
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void _DoEvent(Object sender, Object key, Object asyncKey, int progressPercentage)
        {
            // délègue
            _DoEvent(sender, key, asyncKey, progressPercentage, String.Empty);
        }
        /// <summary>
        /// Worked case: WorkProgressing reports 40 while both Progressing and AsyncProgressing have
        /// subscribers, so two args objects are created, each holding the current task's identity
        /// and 40, and one is raised per key.
        /// </summary>
        private void _DoEvent(Object sender, Object key, Object asyncKey, int progressPercentage, String errorMsg)
        {
            // Builder le handler
            IOxSchedulerClient oSender = (IOxSchedulerClient)sender;

            IOxTaskHandlerArgs e = null;
            IITCMarshalByRefObject eventArgs = null;

            // While ITCDisposing is true the notification is dropped silently; the cast above
            // still runs first, so a sender that is not an IOxSchedulerClient throws even then.
            if (!ITCDisposing)
            {
                // Contains checks whether any handler is stored under the key, so no args are
                // built for an event that has no subscribers.
                if (Contains(key))
                {
                    // créé l'arg
                    e = this.NewArgs(oSender.CurrentTask, progressPercentage);

                    // ajoute le commentaire d'erreur si besoin
                    if (!String.IsNullOrEmpty(errorMsg))
                    {
                        // Error text that is null or empty leaves ErrorMessage as the args
                        // constructor set it; only client_WorkError passes any text.
                        e.ErrorMessage = errorMsg;
                    }

                    // execute l'événement
                    eventArgs = (IITCMarshalByRefObject)e;
                    // The final false raises the synchronous handlers, and the args are passed by
                    // ref to the inherited DoEvent.
                    DoEvent<IITCMarshalByRefObject>(this, key, ref eventArgs, false);
                }
                // A second args object is built rather than reusing e, so the async handlers never
                // get the instance the synchronous handlers were just given; the two branches are
                // independent, and either, both or neither may fire.
                if (Contains(asyncKey))
                {
                    // créé l'arg
                    e = this.NewArgs(oSender.CurrentTask, progressPercentage);

                    // ajoute le commentaire d'erreur si besoin
                    if (!String.IsNullOrEmpty(errorMsg))
                    {
                        e.ErrorMessage = errorMsg;
                    }

                    // execute l'événement async
                    eventArgs = (IITCMarshalByRefObject)e;
                    // Passing true here is the only difference from the synchronous call above,
                    // and it runs after that call has returned.
                    DoEvent<IITCMarshalByRefObject>(this, asyncKey, ref eventArgs, true);
                }
            }
        }

        // Évalué quand le l'événement OxTaskClient.WorkStarted est levé |
        // -------------------------------------------------------------+
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void client_WorkStarted(Object sender, WorkStartedArgs args)
        {
            // execute l'événement
            _DoEvent(sender, _Started, _AsyncStarted, -1);

        } // Fin du gestionnaire d'événement client_WorkStarted

        // Évalué quand le l'événement OxTaskClient.WorkProgressing est levé |
        // -------------------------------------------------------------------+
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void client_WorkProgressing(Object sender, WorkProgressingArgs args)
        {
            // execute l'événement
            _DoEvent(sender, _Progressing, _AsyncProgressing, args.ProgressPercentage);

        } // Fin du gestionnaire d'événement client_WorkProgressing

        // Évalué quand le l'événement OxTaskClient.WorkCompleted est levé |
        // -----------------------------------------------------------------+
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void client_WorkCompleted(Object sender, WorkCompletedArgs args)
        {
            // execute l'événement
            _DoEvent(sender, _Completed, _AsyncCompleted, -1);

        } // Fin du gestionnaire d'événement client_WorkCompleted

        // Évalué quand le l'événement OxTaskClient.ErrorOccured est levé |
        // ---------------------------------------------------------------+
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void client_WorkError(Object sender, WorkErrorArgs args)
        {
            // execute l'événement
            _DoEvent(sender, _OnError, _AsyncOnError, -1, args.ErrorMessage);

        } // Fin du gestionnaire d'événement client_WorkError
    }
}
