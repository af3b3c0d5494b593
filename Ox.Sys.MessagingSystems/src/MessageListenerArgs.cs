using System;
using Ox.Sys.OxServices;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.MessagingSystems
{
    /// <summary>
    /// Message listener args implementation.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    internal sealed class MessageListenerArgs : OxAgregatResult, IMessageListenerArgs
    {
        /// <summary>
        /// Identity.
        /// </summary>
        public IOxIdentityMessaging Identity { get; private set; }

        /// <summary>
        /// Exception.
        /// </summary>
        private readonly Exception innerError;

        /// <summary>
        /// 'Exception d'erreur.
        /// </summary>
        public Exception InnerError
        {
            get { return innerError; }
        }

        /// <summary>
        /// Action type
        /// </summary>
        private readonly MessageListenerAction action;

        /// <summary>
        /// Action type.
        /// </summary>
        public MessageListenerAction Action
        {
            get { return action; }
        }

        /// <summary>
        /// Object message.
        /// </summary>
        private readonly object messsage;

        /// <summary>
        /// Object message.
        /// </summary>
        public object Messsage
        {
            get { return messsage; }
        }

        /// <summary>
        /// Detail de l'exception.
        /// </summary>
        public string DetailException
        {
            get
            {
                // When there is no error, the result is an empty string, never null, so callers
                // can show it directly.
                if (!IsError)
                {
                    return string.Empty;
                }
                else
                {
                    // The innermost exception found at construction is formatted, not the outer
                    // error held by the result.
                    return OxErrorHelper.ExceptionToString(innerError, false);
                }
            }
        }

        /// <summary>
        /// Constructeur interne.
        /// </summary>
        /// <param name="identity">Identité de serveur en question.</param>
        /// <param name="action">Action.</param>
        /// <param name="result">Resultat exécution.</param>
        /// <param name="messsage">Objet message.</param>
        internal MessageListenerArgs(IOxIdentityMessaging identity, MessageListenerAction action, IResult result, object messsage)
        {
            Identity = identity;
            this.action = action;
            this.messsage = messsage;
            // Result is assigned before the error check so that IsError, used later by
            // DetailException, reflects the same result.
            Result = result;

            // A null or non-error result leaves innerError null. Result.Error is read only when
            // the result reports an error.
            if (ResultServiceHelper.IsError(result))
            {
                innerError = OxErrorHelper.FindInnerException(result.Error);
            }
            else
            {
                innerError = null;
            }
        }
    }
}
