using System;
using System.Runtime.Serialization;

using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Module.Configuration.Classes
{
    /// <summary>
    /// Classe d'exception du plugin des module du fframwork.
    /// </summary>
    [Serializable]
    public class ITCInfosPlugInException : ITCFonctionsException
    {
        /// <summary>
        /// Crée une instance de <see cref="ITCInfosPlugInException"/>.
        /// </summary>
        /// <param name="_FonctionName"></param>
        /// <param name="_Message"></param>
        /// <param name="_InnerException"></param>
        public ITCInfosPlugInException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        { }
        /// <summary>
        /// Crée une instance de <see cref="ITCInfosPlugInException"/> sans exception d'origine.
        /// </summary>
        /// <param name="_FonctionName"></param>
        /// <param name="_Message"></param>
        public ITCInfosPlugInException(string _FonctionName, string _Message) : this(_FonctionName, _Message, null) { }


        /// <summary>
        /// Crée une instance de <see cref="ITCInfosPlugInException"/>
        /// ,utilise certaineq valeurs par défaut ( <see cref="String.Empty"/> ).
        /// </summary>
        public ITCInfosPlugInException() : base() { }

        /// <summary>
        /// Crée une instance de <see cref="ITCInfosPlugInException"/>, 
        /// et définit sa propriété Message avec ce qui est passé en parametre.
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public ITCInfosPlugInException(string message) : base(message) { }

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="ITCInfosPlugInException"/>,
        /// </summary>
        /// <param name="message">Message d'erreur à renvoyer.</param>
        /// <param name="inner">Exception à l'origine du renvoi d'erreur.</param>
        public ITCInfosPlugInException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Crée une instance de <see cref="ITCInfosPlugInException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected ITCInfosPlugInException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
