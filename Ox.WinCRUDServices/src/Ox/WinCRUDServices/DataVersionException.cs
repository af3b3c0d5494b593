using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Exception levée lorsque l'on essaye de repercuter les données d'une version différente dans la version courante
    /// </summary>
    [Serializable]
    public class DataVersionException : OxTechnicalException
    {
        #region Constructeurs
        /// <summary>
        /// Parameterless constructor kept so the exception can be created without a message, as
        /// other exception types allow.
        /// </summary>
        public DataVersionException()
        {
        }

        public DataVersionException(string message)
            : base(message)
        {
        }

        public DataVersionException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Serialization constructor required by the Serializable attribute so the exception can
        /// cross application domain boundaries.
        /// </summary>
        protected DataVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion
    }
}
