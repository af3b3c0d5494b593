/*
 * Builds the action infos of one plug-in from the OxPlugInActionInfoAttribute instances on its
 * metadata. The attributes are sorted by Key, and each becomes an OxPlugInActionInfo. Its command
 * id comes from the service's command-id factory and uses the same metadata. Entries are keyed by
 * UId, so a repeated UId throws OxDuplicateActionException. With no such attributes the result is
 * null.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Reflection;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class FactoryPlugInActionInfo : IOxFactoryPlugInActionInfo
    {
        /// <summary>
        /// The attribute's Ignore goes to the constructor; Text, ToolTip, Description and Key are
        /// copied in the initializer.
        /// </summary>
        private static IOxPlugInActionInfo NewPlugInInfo(IOxPlugInServices service, OxPlugInActionInfoAttribute rule,ICustomAttributeProvider metaData)
        {
            return new OxPlugInActionInfo(service.FactoryCommandId.NewCommandId(service, rule.UidValue, rule.MenuGroupValue, metaData), rule.Ignore)
            {
                Text = rule.Text,
                ToolTip = rule.ToolTip,
                Description = rule.Description,
                Key=rule.Key
            };
        }

        #region IOxFactoryPlugInActionInfo Members

        public IOxPlugInActionInfo[] GetPlugInActionInfo(IOxPlugInServices service, System.Reflection.ICustomAttributeProvider metaData)
        {
            OxPlugInActionInfoAttribute[] att = StandardAttributeUtils.GetCustomAttributes<OxPlugInActionInfoAttribute, ICustomAttributeProvider>(metaData);
            // Null and empty lookups both fall through to the null return.
            if (null != att && att.Length != 0)
            {
              List<OxPlugInActionInfoAttribute> attListe = new List<OxPlugInActionInfoAttribute>(att);
                // Attributes with a null Key are placed first; others are ordered by the string
                // form of their keys, so keys "b" and "a" come out as "a", "b".
                attListe.Sort(delegate(OxPlugInActionInfoAttribute o1, OxPlugInActionInfoAttribute o2)
                {
                    if (null == o1.Key) return -1;
                    if (null == o2.Key) return 1;
                  return  o1.Key.ToString().CompareTo(o2.Key.ToString());
                });
                // Keying by UId turns a second attribute with the same UId into an exception
                // rather than a silent overwrite.
                Dictionary<string, IOxPlugInActionInfo> result = new Dictionary<string, IOxPlugInActionInfo>();
                foreach (OxPlugInActionInfoAttribute rule in attListe)
                    if (!result.ContainsKey(rule.UId))
                        result.Add(rule.UId, NewPlugInInfo(service, rule, metaData));
                    else
                        throw new OxDuplicateActionException(rule.UId.ToString());
                // The dictionary values are copied into a plain array sized to the number of
                // distinct UIds.
                IOxPlugInActionInfo[] att2 = new IOxPlugInActionInfo[result.Count];
                result.Values.CopyTo(att2, 0);
                return att2;
            }
            return null;

        }

        #endregion


    }
}
