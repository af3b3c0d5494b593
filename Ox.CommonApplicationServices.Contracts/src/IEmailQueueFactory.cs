/*
 * Factory creating email queue entities through the shared entity factory contract.
 */
using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonApplicationServices.Contracts{
    public interface IEmailQueueFactory : IOxEntityFactory
    {
        IEmailQueueEntity NewEmailQueueEntity();

    }
}
