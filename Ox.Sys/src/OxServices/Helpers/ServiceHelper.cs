using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Ressources;
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Fournit des méthodes statiques pour manipuler les services.
    /// </summary>
    public static class ServiceHelper
    {
        #region Private methods

        /// <summary>
        /// Every failure, including the argument checks, is rethrown either as
        /// OxInvalidCastException or as ServiceHelperException.
        /// </summary>
        private static T InnerCastAndCopyResult<T>(T result, Type returnType) where T : IResult
        {
            try
            {
                if (result == null)
                    throw new OxArgumentNullException("result");

                if (returnType == null)
                    throw new OxArgumentNullException("returnType");

                // returnType needs a public constructor with no parameters. A type that is not an
                // IResult fails the cast and is reported as an invalid cast.
                IResult res = (IResult)Activator.CreateInstance(returnType);
                // The new instance gets its values from result through SetResult, and the original
                // result is left as it was.
                res.SetResult(result);
                return (T)res;
            }
            catch (InvalidCastException ex)
            {
                throw new OxInvalidCastException(STRUtils.Format(SR.ServiceHelper_InvalidCast, returnType.FullName, "IResult"), ex);
            }
            catch (Exception ex)
            {
                throw new ServiceHelperException(SR.ServiceHelper_UnexpectedError, ex);
            }
        }

        #endregion Private methods

        #region Methods
        /// <summary>
        /// Tente de caster un resultat en retour les valeurs resultService et results et retourne le parametre.
        /// Peut lénrever une exception ServiceHelperException.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="ReturnType"></typeparam>
        /// <param name="result"></param>
        /// <returns></returns>
        public static T CastAndCopyResult<T, ReturnType>(T result)
            where T : IResult
            where ReturnType : IResult
        {
            return InnerCastAndCopyResult(result, typeof(ReturnType));
        }

        /// <summary>
        /// Tente de caster un resultat en retour les valeurs resultService et results et retourne le parametre.
        /// Peut lénrever une exception ServiceHelperException.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="result"></param>
        /// <param name="returnType"></param>
        /// <returns></returns>
        public static T CastAndCopyResult<T>(T result, Type returnType) where T : IResult
        {
            return InnerCastAndCopyResult(result, returnType);
        }

        /// <summary>
        /// Tente de caster un resultat en retour les valeurs resultService et results et retourne le parametre.
        /// Peut lénrever une exception ServiceHelperException.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="methodInfos"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static T CastAndCopyResult<T>(T result, IServiceMethodInfos methodInfos) where T : IResult
        {
            // A null methodInfos throws before the copy is made, and outside the wrapping done by
            // InnerCastAndCopyResult.
            return InnerCastAndCopyResult(result, methodInfos.ReturnType);
        }
        #endregion
    }

    /// <summary>
    /// Défini une expection de type OxTechnicalException.
    /// </summary>
    [Serializable]
    public class ServiceHelperException : OxTechnicalException
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe Ox.Sys.OxServices.Helpers.ServiceHelperException.
        /// </summary>
        public ServiceHelperException() { }
        /// <summary>
        /// Initialise une nouvelle instance de la classe Ox.Sys.OxServices.Helpers.ServiceHelperException avec comme paramètres le message.
        /// </summary>
        /// <param name="message"></param>
        public ServiceHelperException(string message) : base(message) { }
        /// <summary>
        /// Initialise une nouvelle instance de la classe Ox.Sys.OxServices.Helpers.ServiceHelperException avec comme paramètres le message et l'exception.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public ServiceHelperException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Constructeur de sérialisation.
        /// </summary>
        /// <param name="info">Informations de sérialisation.</param>
        /// <param name="context">Contexte de sérialisation.</param>
        protected ServiceHelperException(SerializationInfo info, StreamingContext context) : base(info, context) { } 
    }
}
