using System;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    /// <summary>
    /// Exception sur la mauvaise configuration d'une instance de type ITCDataTableQuery.
    /// </summary>
    [Serializable]
    public class ConfigurationQueryException : ITCException
    {
        public ConfigurationQueryException() { }
        public ConfigurationQueryException(string message) : base(message) { }
        public ConfigurationQueryException(string message, Exception inner) : base(message, inner) { }
        protected ConfigurationQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }


    /// <summary>
    /// Exception sur le nom de la découpage par défaut.
    /// </summary>
    [Serializable]
    public class DefautOrderByQueryException : ITCException
    {
        public DefautOrderByQueryException() { }
        public DefautOrderByQueryException(string message) : base(message) { }
        public DefautOrderByQueryException(string message, Exception inner) : base(message, inner) { }
        protected DefautOrderByQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Exception sur le nom d'un découpage non répertorié dans la liste des découpage proposé par le service.
    /// </summary>
    [Serializable]
    public class NameOrderByQueryException : ITCException
    {
        public NameOrderByQueryException() { }
        public NameOrderByQueryException(string message) : base(message) { }
        public NameOrderByQueryException(string message, Exception inner) : base(message, inner) { }
        protected NameOrderByQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Exception sur le découpage de l'enregistrement en cours.
    /// </summary>
    [Serializable]
    public class OrderByQueryException : ITCException
    {
        public OrderByQueryException() { }
        public OrderByQueryException(string message) : base(message) { }
        public OrderByQueryException(string message, Exception inner) : base(message, inner) { }
        protected OrderByQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
