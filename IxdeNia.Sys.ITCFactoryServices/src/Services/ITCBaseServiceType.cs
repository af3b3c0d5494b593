/*
 * Abstract base for services that report a type: subclasses supply Service_GetType, and
 * IITCServiceType.GetType forwards to it.
 */
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Services.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Services
{
    /// <summary>
    /// Classe de base pour un service typé
    /// </summary>
    public abstract class ITCBaseServiceType : ITCService, IITCServiceType
    {
        public abstract System.Type Service_GetType();

        #region IITCServiceType Membres

        #region constructeur
        protected ITCBaseServiceType()
        {
        }
        #endregion

        /// <summary>
        /// Implemented explicitly because the name matches object.GetType. Calls through
        /// IITCServiceType return Service_GetType, while GetType on a class reference still returns
        /// the runtime type.
        /// </summary>
        System.Type IITCServiceType.GetType()
        {
            return this.Service_GetType();
        }

        #endregion
    }
}
