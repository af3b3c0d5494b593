/*
 * Relays errors raised by an app-domain context to AsyncOnError handlers through the base event
 * machinery. The constructor subscribes to the context's OnError, and the _AsyncOnError object is
 * the key under which handlers are stored and raised.
 */
using System;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// <b> Ox.Sys.OxComponentModel.OxAppDomainContextAsyncEvents</b><br />
    /// </summary>
    [Serializable]
    internal sealed class OxAppDomainContextAsyncEvents : _AsyncEvent
    {
        object _AsyncOnError = new object();

        public event OxAppDomainErrorHandler AsyncOnError
        {
            add { AddEvent(_AsyncOnError, value); }
            remove { RemoveEvent(_AsyncOnError, value); }
        }

        public OxAppDomainContextAsyncEvents(IOxAppDomainContext appDomainContext)
        {
            appDomainContext.OnError += new OxAppDomainErrorHandler(appDomainContext_OnError);
        }

        void appDomainContext_OnError(object sender, IOxAppDomainErrorArgs args)
        {
            // Handlers receive the object returned by args.Copy(), not the args that the context
            // raised.
            IITCObject copy = (IITCObject)args.Copy();
            DoEvent(sender, _AsyncOnError, ref copy);
        }

        public override bool IsAsyncOperation
        {
            get { return true; }
        }
    }
}
