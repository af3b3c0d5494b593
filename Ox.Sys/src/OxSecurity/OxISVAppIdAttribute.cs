/*
 * Assembly-level attribute holding an application id, allowed once per assembly and not inherited.
 * The constructor stores the argument trimmed.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxISVAppIdAttribute : OxBaseAttribute
    {
        private readonly string appId;

        public string AppId
        {
            get { return appId; }
        }

        public OxISVAppIdAttribute(string appId)
        {

            this.appId = STRUtils.Trim(appId);
            // Trimming happens first, so whitespace-only input such as "   " is rejected just like
            // null or empty text.
            if (STRUtils.IsNullOrEmpty(this.appId))
            {
                throw new OxArgumentException("appId is Empty");
            }
        }
    }
}
