/*
 * Service exception thrown by AbstractFactoryApplicationServices.NewServices for a contract with
 * no registered class; it offers the standard exception constructors, including the serialization
 * one that a [Serializable] exception needs.
 */
using System;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Entity
{
    [Serializable]
    public class FactoryApplicationServicesException : OxServiceException
    {
        public FactoryApplicationServicesException() { }
        public FactoryApplicationServicesException(string message) : base(message) { }
        public FactoryApplicationServicesException(string message, Exception inner) : base(message, inner) { }
        protected FactoryApplicationServicesException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
