/*
 * Wraps plug-in info as a message plug-in whose processor is created on first access and dropped
 * when it finalizes itself. The constructor rejects null info and info the collection check finds
 * without actions. The Processor getter builds the processor through the service's
 * FactoryProcessor, using a double-checked lock on SyncRoot. It initializes the processor if the
 * plug-in is already initialized and subscribes to its OnFinalisation event, whose handler clears
 * the field so the next access builds a new one. Processing forwards actions to that processor,
 * and the initialization and finalization hooks pass through to it only when one exists.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [Serializable]
    internal sealed class OxMessagePlugIn : OxAbstractPlugIn
    {
        /// <summary>
        /// Volatile so that the unlocked read in Processor sees a processor published by another
        /// thread, and also sees the null written by the finalization handler.
        /// </summary>
        private volatile IOxPlugInProcessor processor;

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoFinalizationProcessor(IOxIdentityAppDomain identity)
        {
            if (processor != null)
            {
                processor.Finalization(identity);
                // Cleared after Finalization so that the next Processor access creates a new
                // processor instead of reusing one that has been finalized.
                processor = null;
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitializationProcessor(IOxIdentityAppDomain identity)
        {
            if (processor != null)
            {
                processor.Initialization(identity);
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public OxMessagePlugIn(IOxPlugInInfo uid)
            : base(uid)
        {
            if (uid == null)
            {
                throw new Ox.Sys.ModelException.OxArgumentNullException("processor");
            }

            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(uid.Actions) == false)
            {
                throw new Ox.Sys.ModelException.OxArgumentException("no actions");
            }
        }

        /// <summary>
        /// The null check is repeated inside the lock, so only one thread creates a processor.
        /// </summary>
        public sealed override IOxPlugInProcessor Processor
        {
            get
            {
                IOxPlugInProcessor current = processor;
                if (current == null)
                {
                    lock (SyncRoot)
                    {
                        current = processor;
                        if (current == null)
                        {
                            current = Id.Service.FactoryProcessor.NewPlugInProcessor(this);
                            // DoInitializationProcessor only reaches a processor that already
                            // exists, so a processor created after the plug-in was initialized
                            // would otherwise miss that step.
                            if (IsInitialization == true)
                            {
                                current.Initialization(IdentityContext);
                            }
                            current.OnFinalisation += new EventHandler(processor_OnFinalisation);
                            // Assigned last, after initialization and subscription, so the
                            // unlocked read by other threads never returns a processor that is not
                            // yet prepared.
                            processor = current;
                        }
                    }
                }
                return current;
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void processor_OnFinalisation(object sender, EventArgs e)
        {
            // Ncessaire car le control est invalid, 
            //et il faut recrer un nouveau est conserver une ref seul valide 
            //pour les processus en attentes
            processor = null; 
        }

        public override IOxPlugInActionInfo[] Actions
        {
            get { return Id.Actions; }
        }

        public Ox.Sys.OxServices.Contracts.IResult Processing(IOxPlugInActionInfo action)
        {
            return Processor.Processing(action);
        }

        public override bool IsSynchronized
        {
            get { return true; }
        }

       
    }
}
