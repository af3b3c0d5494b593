/*
 * Read-only event arguments that carry a service's property descriptor and method descriptor, both
 * set once by the constructor. The Obsolete attribute has its error flag set to true, so any
 * reference to this type fails to compile.
 */
#region Using References
using System;
using IxdeNia.Sys;
#endregion
namespace Ox.Sys.OxServices
{
    /// <summary>
    /// envoi des instances propertyInfo et methodeInfo sur les méthodes de services.
    /// </summary>
    [Obsolete("Nom implémenté!!", true)]
    public sealed class CallMethodServiceArgs : ITCEventArgs
    {
        #region field
        private IServicePropertyInfos propertyInfos;
        private IServiceMethodInfos methodInfos;
        #endregion

        #region properties
        public IServicePropertyInfos PropertyInfos
        {
            get
            {
                return this.propertyInfos;
            }
        }
        public IServiceMethodInfos MethodInfos
        {
            get
            {
                return this.methodInfos;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Neither argument is checked, so either one can be null.
        /// </summary>
        public CallMethodServiceArgs(IServicePropertyInfos propertyInfos, IServiceMethodInfos methodInfos)
        {
            this.propertyInfos = propertyInfos;
            this.methodInfos = methodInfos;
        }
        #endregion
    }
}
