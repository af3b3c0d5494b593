/*
 * Marks a concrete class as the implementation of a service contract interface;
 * AbstractFactoryApplicationServices reads it when building its registry. It is allowed at most
 * once per class and is not inherited, so each subclass must carry its own.
 */
using System;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Entity
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxRegistryApplicationServiceAttribute : OxBaseAttribute
    {
        #region propriétés

        /// <summary>
        /// Obtenir le contract de ce service.
        /// </summary>
        public Type Contract { get { return contract; } }
        #endregion propriétés

        #region fields
        private Type contract;
        #endregion fields

        #region constructor

        /// <summary>
        /// Checked when reflection instantiates the attribute, which happens during the factory's
        /// scan: a null contract throws OxArgumentNullException and a non-interface contract throws
        /// OxTechnicalException.
        /// </summary>
        public OxRegistryApplicationServiceAttribute(Type contract)
        {
            if ((object)contract == null) { throw new OxArgumentNullException("contract"); }

            this.contract = contract;
            if (!this.contract.IsInterface)
            { throw new OxTechnicalException("contract is not Interface: " + contract.FullName); }
        }
        #endregion constructor
    }
}
