#region Using References
using System;
using System.Security.Principal;
using System.Security.Permissions;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using TxT = Ox.Sys.OxServices.Ressources.SR;
using ITCService = IxdeNia.Sys.ITCFactoryServices.Classes.ITCService;
using IITCService = IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCService;
#endregion

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// Classe abstraite 
    /// </summary>
    [Serializable]
    public abstract class OxAbstractService : ITCService
    {
      #region Constructeur

      /// <summary>
      /// Constructeur non accessible par un client du service.
      /// </summary>
      protected OxAbstractService()
          : base()
      {
      }

      #endregion
      #region static methodes

      /// <summary>
      /// Détruit un service 'IITCService' valide.
      /// Les services null ou non valide ne seront pas traité et ne génèreront pas d'exeption.
      /// </summary>
      /// <remarks>
      ///  Cette méthode est utilisée dans les modeles et services à la place de Dispose.
      ///  Si le service n'est pas valide ou null elle ne jettera pas d'exception.
      /// </remarks>
      /// <param name="service">Service.</param>
      public static void FreeService(IITCService service)
      {
        // Only non-persistent services are freed; null services or services without InfosElement
        // are skipped silently.
        if (service != null && service.InfosElement != null && service.InfosElement.IsPersistant == false)
        {
          ClassUtils.FreeObject(service);
        }      
      }

      #endregion

      #region Appels services

      /// <summary>
      /// Caste l'instance transmise vers le type Target et emit une Exception en cas d'erreur. 
      /// </summary>
      /// <param name="in_Instance"></param>
      protected static T CastAndCheckInstance<T, IT>(IT in_Instance)
                                              where T : IT
      {
        // Si l'instance est du bon type
        if (ClassUtils.ClassIs<T>(in_Instance) == true)
        {
          // Reached only when the instance has the target type.
          return (T) in_Instance;
        }
        // sinon erreur de casting.
        string traceStack = 
            ReflexionUtils.GetTargetSite(1, InfosTargetSite.FullNameDeclaringType | InfosTargetSite.TargetSignatureFullNameType | InfosTargetSite.ReturnDescriptionFullNameType);

        // A wrong type and a null instance both throw OxInvalidCastException, each with its own
        // message.
        if (in_Instance != null)
        {
          throw new OxInvalidCastException(
              STRUtils.Format(TxT.OxAbstractService_InvalidCast,
                              typeof(IT).FullName,
                              typeof(T).FullName,
                              traceStack));
        }
        // signalement que l'instance transmise est null
        throw new OxInvalidCastException(
            STRUtils.Format(TxT.OxAbstractService_InstanceIsNull,
                            traceStack));
      }
      #endregion
    }
}
