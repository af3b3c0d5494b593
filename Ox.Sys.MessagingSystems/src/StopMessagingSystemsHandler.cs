/*
 * When the app domain is finalized, removes every registered messaging server through the runtime;
 * initialization does nothing.
 */
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

namespace Ox.Sys.MessagingSystems
{
    internal class StopMessagingSystemsHandler : AbstractAppDomainHandler
    {
        protected override void DoInitialize(object sender)
        {
            //nothing
        }

        protected override void DoFinalize(object sender)
        {
            // auto stop all service
            OxMessagingRunTime.RemoveAll();
        }
    }
}
