using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Exception pour les proprietés n'ayant pas passé les tests de <see cref="ITCRegExValidator"/>
    /// </summary>
    [Serializable]
    public class ITCRegExValidatorException : ITCException
    {
        /// <summary>
        /// Crée une instance de <see cref="ITCRegExValidatorException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public ITCRegExValidatorException() : base() { }

        /// <summary>
        /// Crée une instance de <see cref="ITCRegExValidatorException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public ITCRegExValidatorException(string message) : base(message) { }

        /// <summary>
        /// Crée une instance de <see cref="ITCRegExValidatorException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public ITCRegExValidatorException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Crée une instance de <see cref="ITCRegExValidatorException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected ITCRegExValidatorException(SerializationInfo info, StreamingContext context): base(info, context) { }
    }
}
