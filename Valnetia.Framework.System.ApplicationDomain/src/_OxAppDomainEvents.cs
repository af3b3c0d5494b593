/*
 * Holds the plug-in lifecycle events of one application domain: load, after-load and after-unload,
 * each with a plain variant and an Async variant. Handlers are stored in the inherited _AsyncEvent
 * store, keyed by private sentinel objects. The internal Do methods check which variants have
 * handlers and build a separate args object only for those. They raise the plain variant with a
 * false flag, then the Async one with true, and return only the plain variant's result. The owner
 * domain is passed as sender, and its identity is stamped into every args object.
 */
namespace Ox.Sys.ApplicationDomain
{
    using System;
    using Ox.Sys.OxComponentModel;
    using IxdeNia.Sys.Interfaces;
    using Ox.Sys.OxServices.Contracts;
    using System.Security;
    using System.Security.Policy;
    using Ox.Sys.OxComponentModel.OxPlugIn;
    using System.Security.Permissions;

    sealed class _OxAppDomainEvents : _AsyncEvent, IOxAppDomainEvents
    {
        /// <summary>
        /// Passed as the event sender. Its Identity is copied into each args object built below.
        /// </summary>
        private readonly IOxAppDomain owner;

        /// <summary>
        /// Each field is a distinct key object that picks out one event's handler list in the base
        /// store; only object identity matters. Reassigning a field after handlers were added would
        /// leave them unreachable through the accessors.
        /// </summary>
        private object _OnLoadPlugIn = new object();
        private object _OnAfterUnLoadPlugIn = new object();
        private object _OnAsyncLoadPlugIn = new object();
        private object _OnAsyncAfterUnLoadPlugIn = new object();
        private object _OnAfterLoadPlugIn = new object();
        private object _OnAsyncAfterLoadPlugIn = new object();

        public _OxAppDomainEvents(IOxAppDomain owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Custom accessors route subscriptions into the base store under the matching key instead
        /// of a compiler-made delegate field. The other five events follow the same pattern.
        /// </summary>
        public event LoadPlugInHandler OnAfterUnLoadPlugIn
        {
            add
            {
                AddEvent(_OnAfterUnLoadPlugIn, value);
            }

            remove
            {
                RemoveEvent(_OnAfterUnLoadPlugIn, value);
            }
        }
        
        public event LoadPlugInHandler OnLoadPlugIn
        {
            add
            {
                AddEvent(_OnLoadPlugIn, value);
            }
            remove
            {
                RemoveEvent(_OnLoadPlugIn, value);
            }
        }


        public event LoadPlugInHandler OnAsyncLoadPlugIn
        {
            add
            {
                this.AddEvent(this._OnAsyncLoadPlugIn, value);
            }
            remove
            {
                this.RemoveEvent(this._OnAsyncLoadPlugIn, value);
            }
        }

        
        public event LoadPlugInHandler OnAsyncAfterUnLoadPlugIn
        {
            add
            {
                AddEvent(_OnAsyncAfterUnLoadPlugIn, value);
            }
            remove
            {
                RemoveEvent(_OnAsyncAfterUnLoadPlugIn, value);
            }
        }

        public event LoadPlugInHandler OnAfterLoadPlugIn
        {
            add
            {
                AddEvent(_OnAfterLoadPlugIn, value);
            }
            remove
            {
                RemoveEvent(_OnAfterLoadPlugIn, value);
            }
        }


        public event LoadPlugInHandler OnAsyncAfterLoadPlugIn
        {
            add
            {
                AddEvent(_OnAsyncAfterLoadPlugIn, value);
            }
            remove
            {
                RemoveEvent(_OnAsyncAfterLoadPlugIn, value);
            }
        }

        public override bool IsAsyncOperation
        {
            get { return true; }
        }

        /// <summary>
        /// Raised after a plug-in is loaded into a child domain. Both args objects are built with
        /// AcceptCancel false, so any handler calling SetError on them gets an exception.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal IResult DoOnAfterLoadPlugIn(IOxAppDomainChild child,string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            // Checking for handlers first avoids building args objects that no handler would see.
            bool hasone = base.Contains(_OnAfterLoadPlugIn);
            bool hasAsyncEvent = base.Contains(_OnAsyncAfterLoadPlugIn);

            // The plain and Async variants each get their own args object, so a change made by one
            // group of handlers is not seen by the other.
            IOxLoadPlugInArgs args = hasone == true ? new _OxLoadPlugInArgs() 
            { Setup = plugInSetup , 
                Identity=owner.Identity, 
                FilePlugIn = filePlugIn, 
                AppDomainChild = child,
                AcceptCancel = false} : null;
            
            IOxLoadPlugInArgs argsAsync = hasAsyncEvent == true ? new _OxLoadPlugInArgs() 
                                          {   Setup = plugInSetup, 
                                              Identity=owner.Identity, 
                                              FilePlugIn = filePlugIn, 
                                              AppDomainChild = child,
                                              AcceptCancel = false } : null;

            IResult result=null;

            if (null != args )
            {
                // The plain event is raised first with false. Its return value, cast to IResult,
                // becomes the method's result.
                result = (IResult)base.DoEvent<IOxLoadPlugInArgs>(owner, _OnAfterLoadPlugIn, ref args, false);
                
            }

            if (null != argsAsync)
            {
                // The Async event is raised after the plain one with true, and whatever it returns
                // is discarded.
                base.DoEvent<IOxLoadPlugInArgs>(owner, _OnAsyncAfterLoadPlugIn, ref argsAsync, true);
            }

            // Null when no plain after-load handler is attached.
            return result;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal IResult DoOnLoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            bool hasone = base.Contains(_OnLoadPlugIn);
            bool hasasyncEvent = base.Contains(_OnAsyncLoadPlugIn);

            // Before load, the plain handlers get AcceptCancel true, so they may call SetError to
            // put an error into the args. The Async handlers get false and cannot.
            IOxLoadPlugInArgs args = hasone == true ? new _OxLoadPlugInArgs() 
                                     { Setup = plugInSetup, 
                                         Identity=owner.Identity, 
                                         FilePlugIn = filePlugIn, 
                                         AppDomainChild=null, 
                                         AcceptCancel=true } : null;
            IOxLoadPlugInArgs argsAsync = hasasyncEvent == true ? new _OxLoadPlugInArgs() 
                                          {   Setup = plugInSetup,
                                              Identity=owner.Identity, 
                                              FilePlugIn = filePlugIn,
                                              AppDomainChild=null,
                                              AcceptCancel=false } : null;

            IResult result = null;

            if (null != args)
            {
                 // Only this plain raise can produce the returned result; the Async raise below
                 // does not affect it.
                 result = (IResult)base.DoEvent<IOxLoadPlugInArgs>(owner, _OnLoadPlugIn, ref args, false);
            }
            
            if (null != argsAsync)
            {
                base.DoEvent<IOxLoadPlugInArgs>(owner, _OnAsyncLoadPlugIn, ref argsAsync, true);
            }

            return result;

        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal IResult DoOnUnLoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            bool hasone = base.Contains(_OnAfterUnLoadPlugIn);
            bool hasasyncEvent = base.Contains(_OnAsyncAfterUnLoadPlugIn);

            // Unload uses the same split: the plain after-unload handlers may set an error, while
            // the Async ones receive a non-cancellable args object.
            IOxLoadPlugInArgs args = hasone == true ? new _OxLoadPlugInArgs() 
            { Setup = plugInSetup, 
              Identity=owner.Identity,
              FilePlugIn = filePlugIn, 
              AppDomainChild=null,
              AcceptCancel=true} : null;
            
            IOxLoadPlugInArgs argsAsync = hasasyncEvent == true ? new _OxLoadPlugInArgs() 
            { 
                Setup = plugInSetup,  
                Identity = owner.Identity, 
                FilePlugIn = filePlugIn,
                AppDomainChild = null,
                AcceptCancel = false } : null;

            IResult result = null;

            if (null != args)
            {
                
                // Raised under the after-unload keys, so OnAfterUnLoadPlugIn subscribers see it
                // and OnLoadPlugIn subscribers do not.
                result = (IResult)base.DoEvent<IOxLoadPlugInArgs>(owner, _OnAfterUnLoadPlugIn, ref args,false);
                
            }

            if (null != argsAsync)
            {
                base.DoEvent<IOxLoadPlugInArgs>(owner, _OnAsyncAfterUnLoadPlugIn, ref argsAsync,true);

                
            }

            return result;

        }
    }
}
