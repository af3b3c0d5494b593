using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Tooltip attribute whose text comes from a resource provider. It stores the resource key and
    /// resolves it again on every read of ToolTip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ITCSRToolTipAttribute : ITCToolTipAttribute
    {
        private Type typeOfSRProvider;

        /// <seealso cref="IITCSRAttribute{ITCStringValue}.TypeOfSRProvider"/>
        public Type TypeOfSRProvider
        {
            get { return typeOfSRProvider; }
        }

        /// <summary>
        /// recupere la valeur du tooltip localisée
        /// spécifiée par la clé de resource
        /// </summary>
        public override string ToolTip
        {
            get
            {
                // The key is resolved at read time, not at construction, so TooolTipValue always
                // holds the key and never the translated text.
                return SRAttributeControler.GetString(typeOfSRProvider, this.TooolTipValue);
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="resourceName">clé de la ressource du tooltip</param>
        /// <param name="srProvider">implementation d'un ServiceResourceProvider</param>
        public ITCSRToolTipAttribute(string resourceName, Type srProvider)
        {
            if (srProvider == null)
                throw new ITCArgNullException("srProvider");
            if (STRUtils.IsNullOrEmpty(resourceName))
                throw new ITCArgNullException("resourceName");

            // The provider type is checked before it is stored, so an invalid provider fails when
            // the attribute is built rather than on the first read.
            SRAttributeControler.CheckSRProvider(srProvider);
            this.typeOfSRProvider = srProvider;
            this.TooolTipValue = resourceName;
        }
    }
}
