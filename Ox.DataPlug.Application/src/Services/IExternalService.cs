/*
 * Declares a WCF service contract, named ExternalServiceDataplug, with one operation,
 * RequestClose, that a client calls to close the application.
 */
#region Directives

using System.ServiceModel;

#endregion

namespace Ox.DataPlug.Application.Services
{
    [ServiceContract(Namespace = "https://www.vendor.example/Dataplug", Name = "ExternalServiceDataplug")]
    internal interface IExternalService
    {
        /// <summary>
        /// Requests the close.
        /// </summary>
        [OperationContract]
        void RequestClose();
    }
}
