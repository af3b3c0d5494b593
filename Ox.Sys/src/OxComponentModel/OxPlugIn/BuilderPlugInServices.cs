/*
 * Reads plug-in and root menu group declarations from an assembly's own attributes and turns them
 * into info objects. For each attribute, the Services object it carries supplies the factories.
 * FactoryCommandId builds a command id from the attribute's uid and menu group. For plug-ins,
 * FactoryPlugInInfo then builds the full info from that id. A repeated id within one assembly
 * throws and aborts the whole call. With no matching attributes, GetPlugInfo returns null while
 * GetRootMenuGroup returns an empty array.
 */
using System;
using IxdeNia.Sys.Utils;
using System.Reflection;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed internal class BuilderPlugInServices : IOxBuilderPlugInServices
    {
        #region IOxBuilderPlugInServices Members

        public IOxPlugInInfo[] GetPlugInfo(Assembly plugInAssembly)
        {
            IOxPlugInServices services=null;
            OxAbstractPlugInTypeAttribute[] plugins = StandardAttributeUtils.GetCustomAttributes<OxAbstractPlugInTypeAttribute, Assembly>(plugInAssembly, true);
            // Only when the attribute lookup yields elements is a result list built; it is sized
            // to the attribute count.
            if (CollectionUtils.IsElementArray(plugins))
            {
                ITCInterfaceList<OxPlugInInfo,IOxPlugInInfo> resultInternal = new ITCInterfaceList<OxPlugInInfo, IOxPlugInInfo>(plugins.Length);
                foreach (OxAbstractPlugInTypeAttribute pAtt in plugins)
                {
                    services = pAtt.Services;
                    // The duplicate test is made against the infos already added, so the second
                    // plug-in attribute with a given UId throws, naming the UId and the plug-in
                    // type.
                    if (resultInternal.Contains(pAtt.UId))
                        throw new OxDuplicatePlugInException(pAtt.UId.ToString() + " : " + pAtt.TypeOfPluIn.FullName);
                    // The plug-in type is passed as the metadata source, so later factories read
                    // action and display attributes from that type rather than from the assembly.
                    IOxCommandId cmdId = services.FactoryCommandId.NewCommandId(services, pAtt.UidValue, pAtt.MenuGroupValue, pAtt.TypeOfPluIn);
                    IOxPlugInInfo plugInInfo = services.FactoryPlugInInfo.NewPlugInInfo(services, cmdId);
                    resultInternal.Add(plugInInfo);
                }
                return resultInternal.ExtractIT();
            }
            return null;
        }

        public IOxCommandIdInfo[] GetRootMenuGroup(Assembly plugInAssembly)
        {
            IOxPlugInServices services = null;
            OxRootMenuGroupAttribute[] elements = StandardAttributeUtils.GetCustomAttributes<OxRootMenuGroupAttribute, Assembly>(plugInAssembly, true);
            if (CollectionUtils.IsElementArray(elements))
            {
                ITCInterfaceList<OxMenuGroupCommandIdInfo, IOxCommandIdInfo> resultInternal = new ITCInterfaceList<OxMenuGroupCommandIdInfo, IOxCommandIdInfo>(elements.Length);
                foreach (OxRootMenuGroupAttribute pAtt in elements)
                {
                    services = pAtt.Services;
                    // Root menu groups are checked for duplicates by UidValue, and the exception
                    // message names the group's Text.
                    if (resultInternal.Contains(pAtt.UidValue))
                        throw new OxDuplicateMenuGroupException(pAtt.UId.ToString() + " : " + pAtt.Text);
                    IOxCommandId cmdId;
                    // An empty Guid uid produces an empty command id that keeps only the menu
                    // group; in both branches the assembly itself serves as the metadata source.
                    if (pAtt.UidValue == Guid.Empty)
                        cmdId = services.FactoryCommandId.NewEnmptyCommandId(services,pAtt.MenuGroupValue, plugInAssembly);
                    else
                        cmdId = services.FactoryCommandId.NewCommandId(services, pAtt.UidValue, pAtt.MenuGroupValue, plugInAssembly);
                    // Ignore is fixed through the constructor, while the display strings are
                    // copied afterwards through their setters.
                    OxMenuGroupCommandIdInfo cmdIdInfo = new OxMenuGroupCommandIdInfo(cmdId, pAtt.Ignore);
                    cmdIdInfo.Description = pAtt.Description;
                    cmdIdInfo.Text = pAtt.Text;
                    cmdIdInfo.ToolTip = pAtt.ToolTip;
                    resultInternal.Add(cmdIdInfo);
                }
                return resultInternal.ExtractIT();
            }
            // Callers of this method get an empty array instead of null when the assembly declares
            // no root menu group.
            return CollectionUtils.EmptyArray<IOxCommandIdInfo>();
        }

        #endregion
    }
}
