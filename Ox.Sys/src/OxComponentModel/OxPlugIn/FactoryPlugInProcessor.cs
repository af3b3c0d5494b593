/*
 * Creates the processing object for a plug-in. The handler factory is an
 * OxPlugInProcessorHandlerAttribute on the plug-in's metadata when present, otherwise the factory
 * held by the plug-in's services. That factory builds the handler, and the plug-in and handler are
 * joined in an OxPlugInProcessing.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    sealed internal class FactoryPlugInProcessor : IOxFactoryPlugInProcessor
	{
        #region IOxFactoryPlugInProcessor Members

        public IOxPlugInProcessor NewPlugInProcessor(IOxPlugIn plugIn)
        {
            IOxPlugInServices services = plugIn.Id.Service;
            // The attribute is assigned directly as the factory, so a type-level attribute
            // overrides the services' default handler factory for that plug-in alone.
            IOxFactoryPlugInProcessorHandler handlerhandler = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxPlugInProcessorHandlerAttribute, ICustomAttributeProvider>(plugIn.Info.Id.MetaData, false);
            if (null == handlerhandler)
                handlerhandler = services.FactoryPlugInProcessorHandler;
            IOxPlugInProcessorHandler handler = handlerhandler.NewPlugInProcessorHandler(plugIn);
            return new OxPlugInProcessing(plugIn, handler);
        }

        #endregion
	}
}
