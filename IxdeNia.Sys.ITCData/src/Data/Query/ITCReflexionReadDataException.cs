using System;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    /// <summary>
    /// Exception lancée par un provider ITCProviderReadData lors de la lecture d'une classe mappée objet-relationnelle. 
    /// </summary>
    [Serializable]
    public class ProviderReadDataException : ITCException
    {
        public ProviderReadDataException() { }
        public ProviderReadDataException(string message) : base(message) { }
        public ProviderReadDataException(string message, Exception inner) : base(message, inner) { }
        protected ProviderReadDataException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }


    /// <summary>
    /// Exception lancée par un provider ITCReflexionReadData lors de la lecture d'une classe mappée objet-relationnelle.
    /// </summary>
    [Serializable]
    public class ReflexionProviderReadDataException : ITCException
    {
        public ReflexionProviderReadDataException() { }
        public ReflexionProviderReadDataException(string message) : base(message) { }
        public ReflexionProviderReadDataException(string message, Exception inner) : base(message, inner) { }
        protected ReflexionProviderReadDataException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
