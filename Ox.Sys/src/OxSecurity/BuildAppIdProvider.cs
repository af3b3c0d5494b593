/*
 * Reads an assembly's OxISVAppIdAttribute and returns its AppId as both the key and the value of a
 * pair. Returns null when the assembly carries no such attribute, and throws
 * OxArgumentNullException for a null assembly.
 */
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity
{
    class BuildAppIdProvider : OxObject,IBuildAppIdProvider
    {
        public virtual KeyValuePair<string, string>? GetAssemblyAppId(Assembly assembly)
        {
            if (assembly != null)
            {
                // The false argument skips inherited attributes. Because the attribute allows only
                // one per assembly, only the first element is used.
                OxISVAppIdAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<OxISVAppIdAttribute, Assembly>(assembly,false);
                if (CollectionUtils.IsElementArray(attributes))
                {
                    return new KeyValuePair<string, string>(attributes[0].AppId, attributes[0].AppId);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                throw new OxArgumentNullException("assembly");
            }
        }
    }
}
