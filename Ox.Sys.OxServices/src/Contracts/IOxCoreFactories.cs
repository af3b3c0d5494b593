/*
 * Factory contracts that each build one piece of the web-service metadata model. They produce a
 * dictionary, an assembly info from a loaded Assembly, and service infos from an assembly info and
 * its OxWSInfosAttribute. Method infos, id infos and virtual methods come from those, and
 * definitions wrap service and id infos. The security key filter and the service access controller
 * each take a dictionary, so one must exist before either is built.
 */
using System.Reflection;

namespace Ox.Sys.OxServices.Contracts
{
    public interface IOxFactorySecurityKeyFilter
    {
        IOxSecurityKeyFilter NewSecurityKeyFilter(IOxWSDictonary wsDictionary);
    }

    public interface IOxFactoryServiceAccessController
    {
        IOxServiceAccessController NewServiceAccessController(IOxWSDictonary wsDictionary);
        IOxCachedAuthorization NewCachedAuthorization();
    }

    public interface IOxFactoryWSAssemblyInfos
    {
        IOxWSAssemblyInfo NewWSAssemblyInfo(Assembly assembly);
    }

    public interface IOxFactoryWSDefinition
    {
        IOxWSDefinition NewWSDefinition(IOxWSInfos wsInfos);
    }

    public interface IOxFactoryWSDictonary
    {
        IOxWSDictonary GetWSDictonary();
    }

    public interface IOxFactoryWSInfos
    {
        IOxWSInfos NewWSInfos(IOxWSAssemblyInfo assemblyInfo, Rules.OxWSInfosAttribute rule);
        IOxWSInfos[] NewGetWSInfos(IOxWSAssemblyInfo assemblyInfo);
    }

    public interface IOxFactoryWSMethodDefinition
    {
        IOxWSMethodDefinition NewWSMethodDefinition(IOxIdMethodInfo wsMethod);
    }

    public interface IOxFactoryWSMethodInfo
    {
        IOxWSMethodInfos[] NewGetWSMethodInfos(IOxWSInfos wsInfos);
        IOxWSMethodInfos NewWSMethodInfos(IOxWSInfos wsInfos, Rules.OxWSMethodInfosAttribute rule);

        IOxIdMethodInfo[] NewGetIdsMethodInfo(IOxWSMethodInfos methodInfos);
        IOxIdMethodInfo NewGetIdMethodInfo(IOxWSMethodInfos methodInfos);

        IOxWSVirtualMethodInfos NewGetVirtualWSMethod(IOxWSMethodInfos wsMethodInfos, Rules.OxWSVirtualMethodAttribute rule);
        IOxWSVirtualMethodInfos[] NewGetVirtualWSMethods(IOxWSInfos wsInfo);
    }
}
