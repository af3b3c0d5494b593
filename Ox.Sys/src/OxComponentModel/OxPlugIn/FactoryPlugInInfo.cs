/*
 * Builds the info for one plug-in command id. First it collects the actions declared on the id's
 * metadata. Then it reads OxPlugInInfoAttribute for Ignore, AutoLoad, Text, Description and
 * ToolTip. Each display string still null or empty falls back to the matching ITC description,
 * display name or tooltip attribute. Text finally falls back to the command id's Id string.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class FactoryPlugInInfo : IOxFactoryPlugInInfo
    {
        #region IOxFactoryPlugInInfo Members

        public IOxPlugInInfo NewPlugInInfo(IOxPlugInServices service, IOxCommandId cmdId)
        {
            // Actions are gathered first because the info constructor takes them; the value may be
            // null when the metadata declares no action attributes.
            IOxPlugInActionInfo[] actions = service.FactoryPlugInActionInfo.GetPlugInActionInfo(service, cmdId.MetaData);
            OxPlugInInfoAttribute att = null;
            if (null != cmdId.MetaData)
                att = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxPlugInInfoAttribute, ICustomAttributeProvider>(cmdId.MetaData, false);
            // Without an OxPlugInInfoAttribute, Ignore defaults to false and AutoLoad keeps the
            // info's own default.
            OxPlugInInfo result = new OxPlugInInfo(cmdId, actions, service,att!=null?att.Ignore:false);
            if (null != cmdId.MetaData)
            {
                if (null != att)
                {
                    result.AutoLoadValue = att.AutoLoad;
                    result.Description = att.Description;
                    result.Text = att.Text;
                    result.ToolTip = att.ToolTip;
                }
                // Example: an OxPlugInInfoAttribute with an empty Description plus an
                // ITCDescriptionAttribute on the same type gives the ITC description.
                if (STRUtils.IsNullOrEmpty(result.Description))
                {
                    ITCDescriptionAttribute desc = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDescriptionAttribute, ICustomAttributeProvider>(cmdId.MetaData, false);
                    if (desc != null)

                        result.Description = desc.Description;
                }
                if (STRUtils.IsNullOrEmpty(result.Text))
                {
                    ITCDisplayNameAttribute disp = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCDisplayNameAttribute, ICustomAttributeProvider>(cmdId.MetaData, false);
                    if (disp != null)
                        result.Text = disp.DisplayName;
                }
                if (STRUtils.IsNullOrEmpty(result.ToolTip))
                {
                    ITCToolTipAttribute disp = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<ITCToolTipAttribute, ICustomAttributeProvider>(cmdId.MetaData, false);
                    if (disp != null)
                        result.ToolTip = disp.ToolTip;
                }
            }
            // This last fallback also runs when the command id has no metadata at all.
            if (STRUtils.IsNullOrEmpty(result.Text))
                result.Text = cmdId.Id.ToString();
            return result;
        }

        #endregion
    }
}
