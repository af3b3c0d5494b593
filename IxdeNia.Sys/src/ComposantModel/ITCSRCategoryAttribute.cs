/*
 * Category attribute whose text is a resource key resolved through a provider type. The
 * constructor checks that provider through SRAttributeControler.CheckSRProvider and rejects a null
 * provider or an empty key.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class ITCSRCategoryAttribute : ITCCategoryAttribute
    {
        private Type typeOfSRProvider;

        /// <seealso cref="IITCSRAttribute{IITCStringValue}.TypeOfSRProvider"/>
        public Type TypeOfSRProvider
        {
            get { return typeOfSRProvider; }
        }

        protected override string GetLocalizedString(string value)
        {
            // The value argument is ignored here; the key stored at construction is what gets
            // looked up.
            return SRAttributeControler.GetString(typeOfSRProvider, this.categoryValue);
        }

        string categoryValue;

        public ITCSRCategoryAttribute(string resourceName, Type srProvider)
        {
            if (srProvider == null)
                throw new ITCArgNullException("srProvider");
            if (STRUtils.IsNullOrEmpty(resourceName))
                throw new ITCArgNullException("resourceName");

            SRAttributeControler.CheckSRProvider(srProvider);
            this.typeOfSRProvider = srProvider;
            this.categoryValue = resourceName;
        }
    }
}
