/*
 * Attribute for classes, properties and fields, inherited by subclasses and allowed once per
 * target.
 */
#region Using Référence
using System;

using Ox.Sys;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

#endregion

namespace Ox.Sys.OxServices
{
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property |
                    AttributeTargets.Field,
                    AllowMultiple = false, Inherited = true)]
    public sealed class IgnoreServicePropertyInfosAttribute : OxBaseAttribute
    {
        #region methods
        public bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }

        /// <summary>
        /// Starts as true, so applying the attribute without setting Ignore already means ignore.
        /// </summary>
        private bool ignore = true;
        #endregion
    }
}
