using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de la fabrique de service
     /// </summary>
     #region FactoryServicesDuplicationServiceException Class
     [Serializable]
     public class FactoryServicesDuplicationServiceException : IxdeNia.Sys.ITCFactoryServices.FactoryServicesException
     {
         

         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesDuplicationServiceException.
         ///
         /// </summary>
         public FactoryServicesDuplicationServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesDuplicationServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public FactoryServicesDuplicationServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesDuplicationServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public FactoryServicesDuplicationServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesDuplicationServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected FactoryServicesDuplicationServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de la fabrique de service
     /// </summary>
     #region FactoryServicesNoFoundException Class
     [Serializable]
     public class FactoryServicesNoFoundException : IxdeNia.Sys.ITCFactoryServices.FactoryServicesException
     {
       
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesNoFoundException.
         ///
         /// </summary>
         public FactoryServicesNoFoundException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesNoFoundException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public FactoryServicesNoFoundException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesNoFoundException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public FactoryServicesNoFoundException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesNoFoundException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected FactoryServicesNoFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions sur les informations de services
     /// </summary>
     #region InfosServiceNullException Class
     [Serializable]
     public class InfosServiceNullException : IxdeNia.Sys.ITCFactoryServices.InfosServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceNullException.
         ///
         /// </summary>
         public InfosServiceNullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InfosServiceNullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InfosServiceNullException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de InfosServiceNullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InfosServiceNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de la fabrique de service
     /// </summary>
     #region InfosServiceException Class
     [Serializable]
     public class InfosServiceException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceException.
         ///
         /// </summary>
         public InfosServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InfosServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InfosServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InfosServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de InfosServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InfosServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de l'interface de la classe de service
     /// </summary>
     #region InterfaceFullNameServiceNullException Class
     [Serializable]
     public class InterfaceFullNameServiceNullException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InterfaceFullNameServiceNullException.
         ///
         /// </summary>
         public InterfaceFullNameServiceNullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InterfaceFullNameServiceNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InterfaceFullNameServiceNullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InterfaceFullNameServiceNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InterfaceFullNameServiceNullException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de InterfaceFullNameServiceNullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InterfaceFullNameServiceNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions sur les classe de service non autorisé pour la persistance
     /// </summary>
     #region NonAutorisePersistanceServiceException Class
     [Serializable]
     public class NonAutorisePersistanceServiceException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de NonAutorisePersistanceServiceException.
         ///
         /// </summary>
         public NonAutorisePersistanceServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de NonAutorisePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public NonAutorisePersistanceServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de NonAutorisePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public NonAutorisePersistanceServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de NonAutorisePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected NonAutorisePersistanceServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de la fabrique de service
     /// </summary>
     #region ServiceNoFoundException Class
     [Serializable]
     public class ServiceNoFoundException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ServiceNoFoundException.
         ///
         /// </summary>
         public ServiceNoFoundException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ServiceNoFoundException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ServiceNoFoundException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ServiceNoFoundException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ServiceNoFoundException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de ServiceNoFoundException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ServiceNoFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de Service
     /// </summary>
     #region ServiceException Class
     [Serializable]
     public class ServiceException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ServiceException.
         ///
         /// </summary>
         public ServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de ServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions des implémetations d'un service
     /// </summary>
     #region ImplementationServiceException Class
     [Serializable]
     public class ImplementationServiceException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ImplementationServiceException.
         ///
         /// </summary>
         public ImplementationServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ImplementationServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ImplementationServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ImplementationServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ImplementationServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de ImplementationServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ImplementationServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions d'une invalidité de SOA_Compilation pour une classe de service
     /// </summary>
     #region NoSynchronizableServiceException Class
     [Serializable]
     public class NoSynchronizableServiceException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de NoSynchronizableServiceException.
         ///
         /// </summary>
         public NoSynchronizableServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de NoSynchronizableServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public NoSynchronizableServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de NoSynchronizableServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public NoSynchronizableServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de NoSynchronizableServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected NoSynchronizableServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions d'initialisation de service
     /// </summary>
     #region InitServiceException Class
     [Serializable]
     public class InitServiceException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InitServiceException.
         ///
         /// </summary>
         public InitServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InitServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InitServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InitServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InitServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de InitServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InitServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de l'erreur de la cohérence de la classe de persistance vis à vis de service
     /// </summary>
     #region InvalidePersistanceServiceException Class
     [Serializable]
     public class InvalidePersistanceServiceException : ServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalidePersistanceServiceException.
         ///
         /// </summary>
         public InvalidePersistanceServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalidePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalidePersistanceServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalidePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalidePersistanceServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de InvalidePersistanceServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalidePersistanceServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAEnvirronementPorteeException Class
     /// <summary>
     /// Groups environment failures about scope under SOAEnvirronementException, so a handler for
     /// that base type also catches it.
     /// </summary>
     [Serializable]
     public class SOAEnvirronementPorteeException : SOAEnvirronementException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementPorteeException.
         ///
         /// </summary>
         public SOAEnvirronementPorteeException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementPorteeException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAEnvirronementPorteeException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementPorteeException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAEnvirronementPorteeException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementPorteeException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAEnvirronementPorteeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAEnvirronementIsolationException Class
     /// <summary>
     /// Groups environment failures about isolation under SOAEnvirronementException, so a catch on
     /// the base type still covers it.
     /// </summary>
     [Serializable]
     public class SOAEnvirronementIsolationException : SOAEnvirronementException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementIsolationException.
         ///
         /// </summary>
         public SOAEnvirronementIsolationException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementIsolationException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAEnvirronementIsolationException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementIsolationException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAEnvirronementIsolationException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementIsolationException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAEnvirronementIsolationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region InvalideFacadeSOAEnvirronementException Class
     /// <summary>
     /// Signals an environment failure about a facade; it derives from SOAEnvirronementException
     /// rather than from the facade-type exceptions.
     /// </summary>
     [Serializable]
     public class InvalideFacadeSOAEnvirronementException : SOAEnvirronementException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalideFacadeSOAEnvirronementException.
         ///
         /// </summary>
         public InvalideFacadeSOAEnvirronementException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideFacadeSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalideFacadeSOAEnvirronementException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideFacadeSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalideFacadeSOAEnvirronementException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideFacadeSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalideFacadeSOAEnvirronementException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}

namespace IxdeNia.Sys.ITCFactoryServices
{
     #region InvalideTypeFacadeServiceException Class
     /// <summary>
     /// Signals a facade type that is set but not accepted. Catching TypeFacadeServiceException
     /// covers it together with the null and not-filled-in cases.
     /// </summary>
     [Serializable]
     public class InvalideTypeFacadeServiceException : TypeFacadeServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeFacadeServiceException.
         ///
         /// </summary>
         public InvalideTypeFacadeServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalideTypeFacadeServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalideTypeFacadeServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalideTypeFacadeServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region InvalideTypeServiceException Class
     /// <summary>
     /// Signals a service type that is set but not accepted. It sits under TypeServiceException
     /// next to the null case.
     /// </summary>
     [Serializable]
     public class InvalideTypeServiceException : TypeServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeServiceException.
         ///
         /// </summary>
         public InvalideTypeServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalideTypeServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalideTypeServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalideTypeServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeFacadeServiceANullException Class
     /// <summary>
     /// Signals a facade type that is null, as opposed to one that is set but rejected.
     /// </summary>
     [Serializable]
     public class TypeFacadeServiceANullException : TypeFacadeServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceANullException.
         ///
         /// </summary>
         public TypeFacadeServiceANullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeFacadeServiceANullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeFacadeServiceANullException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceANullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeFacadeServiceANullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeFacadeServiceNonRenseigneException Class
     /// <summary>
     /// Signals a facade type that was never filled in. It is kept apart from the null case so a
     /// handler can tell the two apart.
     /// </summary>
     [Serializable]
     public class TypeFacadeServiceNonRenseigneException : TypeFacadeServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceNonRenseigneException.
         ///
         /// </summary>
         public TypeFacadeServiceNonRenseigneException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceNonRenseigneException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeFacadeServiceNonRenseigneException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceNonRenseigneException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeFacadeServiceNonRenseigneException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceNonRenseigneException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeFacadeServiceNonRenseigneException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeServiceANullException Class
     /// <summary>
     /// Signals a service type that is null. A catch on TypeServiceException covers it together
     /// with the invalid-type case.
     /// </summary>
     [Serializable]
     public class TypeServiceANullException : TypeServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceANullException.
         ///
         /// </summary>
         public TypeServiceANullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeServiceANullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeServiceANullException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceANullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeServiceANullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}

namespace IxdeNia.Sys.ITCFactoryServices
{
     #region InvalideTypeSyncServiceException Class
     /// <summary>
     /// Signals a synchronization type that does not pass the checks. It shares the
     /// TypeSyncServiceException base with the other sync-class failures.
     /// </summary>
     [Serializable]
     public class InvalideTypeSyncServiceException : TypeSyncServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeSyncServiceException.
         ///
         /// </summary>
         public InvalideTypeSyncServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalideTypeSyncServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalideTypeSyncServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideTypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalideTypeSyncServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions sur la classe de synchronisation
     /// </summary>
     #region NoClassSyncServiceException Class
     [Serializable]
     public class NoClassSyncServiceException : TypeSyncServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de NoClassSyncServiceException.
         ///
         /// </summary>
         public NoClassSyncServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de NoClassSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public NoClassSyncServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de NoClassSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public NoClassSyncServiceException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de NoClassSyncServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected NoClassSyncServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeSyncServiceANullException Class
     /// <summary>
     /// Signals a synchronization type that is null, as opposed to one that is missing or rejected.
     /// </summary>
     [Serializable]
     public class TypeSyncServiceANullException : TypeSyncServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceANullException.
         ///
         /// </summary>
         public TypeSyncServiceANullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeSyncServiceANullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceANullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeSyncServiceANullException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceANullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeSyncServiceANullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions sur l'invalidité des constructeurs de la classe de SyncService
     /// </summary>
     #region TypeSyncServiceInvalideConstructeurException Class
     [Serializable]
     public class TypeSyncServiceInvalideConstructeurException : TypeSyncServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceInvalideConstructeurException.
         ///
         /// </summary>
         public TypeSyncServiceInvalideConstructeurException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceInvalideConstructeurException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeSyncServiceInvalideConstructeurException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceInvalideConstructeurException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeSyncServiceInvalideConstructeurException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceInvalideConstructeurException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeSyncServiceInvalideConstructeurException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions sur l'incohérence du type de synchronisation de service
     /// </summary>
     #region TypeSyncServiceNonTrouveException Class
     [Serializable]
     public class TypeSyncServiceNonTrouveException : TypeSyncServiceException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceNonTrouveException.
         ///
         /// </summary>
         public TypeSyncServiceNonTrouveException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceNonTrouveException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeSyncServiceNonTrouveException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceNonTrouveException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeSyncServiceNonTrouveException(String message,System.Exception inner) : base(message,inner) {}
         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceNonTrouveException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeSyncServiceNonTrouveException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region ValidatorTypeErreurNullException Class
     /// <summary>
     /// Signals a validator error type that is null. It derives directly from ValidatorException.
     /// </summary>
     [Serializable]
     public class ValidatorTypeErreurNullException : ValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ValidatorTypeErreurNullException.
         ///
         /// </summary>
         public ValidatorTypeErreurNullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorTypeErreurNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ValidatorTypeErreurNullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorTypeErreurNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ValidatorTypeErreurNullException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorTypeErreurNullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ValidatorTypeErreurNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region ValidatorInvalideTypeErreurException Class
     /// <summary>
     /// Signals a validator error type that is set but not accepted. It derives directly from
     /// ValidatorException.
     /// </summary>
     [Serializable]
     public class ValidatorInvalideTypeErreurException : ValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ValidatorInvalideTypeErreurException.
         ///
         /// </summary>
         public ValidatorInvalideTypeErreurException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorInvalideTypeErreurException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ValidatorInvalideTypeErreurException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorInvalideTypeErreurException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ValidatorInvalideTypeErreurException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorInvalideTypeErreurException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ValidatorInvalideTypeErreurException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAValidatorException Class
     /// <summary>
     /// Is the intermediate base for SOA validation failures, so a single catch can take both the
     /// isolation case and the not-handled case.
     /// </summary>
     [Serializable]
     public class SOAValidatorException : ValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorException.
         ///
         /// </summary>
         public SOAValidatorException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAValidatorException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAValidatorException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAValidatorException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAValidatorIsolationException Class
     /// <summary>
     /// Signals a validation failure about isolation. It is a SOAValidatorException, so catching
     /// that type or ValidatorException also takes it.
     /// </summary>
     [Serializable]
     public class SOAValidatorIsolationException : SOAValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorIsolationException.
         ///
         /// </summary>
         public SOAValidatorIsolationException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorIsolationException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAValidatorIsolationException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorIsolationException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAValidatorIsolationException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorIsolationException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAValidatorIsolationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAValidatorNonGereException Class
     /// <summary>
     /// Signals a validation case that is not handled, under the SOA validator branch.
     /// </summary>
     [Serializable]
     public class SOAValidatorNonGereException : SOAValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorNonGereException.
         ///
         /// </summary>
         public SOAValidatorNonGereException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorNonGereException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAValidatorNonGereException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorNonGereException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAValidatorNonGereException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAValidatorNonGereException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAValidatorNonGereException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeServiceValidatorInvalideTypeException Class
     /// <summary>
     /// Signals a service type rejected by a validator. It derives directly from ValidatorException
     /// and not from TypeServiceException.
     /// </summary>
     [Serializable]
     public class TypeServiceValidatorInvalideTypeException : ValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorInvalideTypeException.
         ///
         /// </summary>
         public TypeServiceValidatorInvalideTypeException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorInvalideTypeException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeServiceValidatorInvalideTypeException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorInvalideTypeException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeServiceValidatorInvalideTypeException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorInvalideTypeException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeServiceValidatorInvalideTypeException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region ValidatorException Class
     /// <summary>
     /// Is the root of all validator failures and derives from ITCException like the other roots in
     /// this file.
     /// </summary>
     [Serializable]
     public class ValidatorException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de ValidatorException.
         ///
         /// </summary>
         public ValidatorException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public ValidatorException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public ValidatorException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de ValidatorException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected ValidatorException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeServiceValidatorNullException Class
     /// <summary>
     /// Signals a service type that reached a validator as null. It is separate from
     /// TypeServiceANullException and lives in the validator branch.
     /// </summary>
     [Serializable]
     public class TypeServiceValidatorNullException : ValidatorException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorNullException.
         ///
         /// </summary>
         public TypeServiceValidatorNullException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeServiceValidatorNullException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorNullException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeServiceValidatorNullException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceValidatorNullException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeServiceValidatorNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAEnvirronementException Class
     /// <summary>
     /// Is the root of environment failures: scope, isolation, facade, invalid environment and not
     /// initialised.
     /// </summary>
     [Serializable]
     public class SOAEnvirronementException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementException.
         ///
         /// </summary>
         public SOAEnvirronementException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAEnvirronementException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAEnvirronementException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAEnvirronementException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region InvalideSOAEnvirronementException Class
     /// <summary>
     /// Signals an environment whose settings are not accepted.
     /// </summary>
     [Serializable]
     public class InvalideSOAEnvirronementException : SOAEnvirronementException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de InvalideSOAEnvirronementException.
         ///
         /// </summary>
         public InvalideSOAEnvirronementException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public InvalideSOAEnvirronementException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public InvalideSOAEnvirronementException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de InvalideSOAEnvirronementException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected InvalideSOAEnvirronementException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeSyncServiceException Class
     /// <summary>
     /// Is the root of synchronization-class failures: invalid, missing class, null, bad
     /// constructor and not found.
     /// </summary>
     [Serializable]
     public class TypeSyncServiceException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceException.
         ///
         /// </summary>
         public TypeSyncServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeSyncServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeSyncServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeSyncServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeSyncServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeFacadeServiceException Class
     /// <summary>
     /// Is the root of facade-type failures: invalid, null and not filled in.
     /// </summary>
     [Serializable]
     public class TypeFacadeServiceException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceException.
         ///
         /// </summary>
         public TypeFacadeServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeFacadeServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeFacadeServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeFacadeServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeFacadeServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region TypeServiceException Class
     /// <summary>
     /// Is the root of service-type failures: invalid and null.
     /// </summary>
     [Serializable]
     public class TypeServiceException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceException.
         ///
         /// </summary>
         public TypeServiceException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public TypeServiceException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public TypeServiceException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de TypeServiceException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected TypeServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
     #region SOAEnvirronementNonInitException Class
     /// <summary>
     /// Thrown by ITCProviderFactoryServices on every service request when no "SOAEnvirronement"
     /// section was found at type initialisation.
     /// </summary>
     [Serializable]
     public class SOAEnvirronementNonInitException : SOAEnvirronementException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementNonInitException.
         ///
         /// </summary>
         public SOAEnvirronementNonInitException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementNonInitException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public SOAEnvirronementNonInitException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementNonInitException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public SOAEnvirronementNonInitException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de SOAEnvirronementNonInitException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected SOAEnvirronementNonInitException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
     /// Gestion du dump des exceptions de la fabrique de service
     /// </summary>
     #region FactoryServicesException Class
     [Serializable]
     public class FactoryServicesException : ITCException
     {
         #region Constructeurs

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesException.
         ///
         /// </summary>
         public FactoryServicesException() : base() { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesException.
         ///
         /// </summary>
         /// <param name="message"></param>
         public FactoryServicesException(String message) : base(message) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesException.
         ///
         /// </summary>
         /// <param name="message"></param>
         /// <param name="inner"></param>
         public FactoryServicesException(String message,System.Exception inner) : base(message,inner) { }

         /// <summary>
         /// Construit une nouvelle instance de FactoryServicesException.
         ///
         /// </summary>
         /// <param name="info"></param>
         /// <param name="context"></param>
         protected FactoryServicesException(SerializationInfo info, StreamingContext context) : base(info, context) { }

         #endregion

     }
     #endregion     
}
