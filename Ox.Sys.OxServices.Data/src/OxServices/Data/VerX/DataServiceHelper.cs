/*
 * Provides static entry points to the VersX service registered for the current identity. Each
 * method repeats the lookup through OxAppDomainHelper.FindSysService. When a service is found, the
 * method forwards the call and returns its result. Otherwise it returns an error result with the
 * text "VersXService not started" instead of throwing. GetService returns the raw lookup, which
 * both handler base classes null-check before use.
 */
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.Data.VerX
{
    public static class DataServiceHelper
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult RestoreDataBaseWait(string fileName, DataBaseWaitHandler callBack, object argument)
        {
            // The service is looked up on each call rather than cached, so each call reaches
            // whichever service is registered for the current identity at that moment.
            IOxVersXService item = OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);

            if (item != null)
                return item.RestoreDataBaseWait(fileName, callBack, argument);

            return ResultServiceHelper.NewError("VersXService not started");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IDataResult<IOxInfoVersXDataBase> InfoDataBase()
        {
            IOxVersXService item = OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
            // Unlike the other methods, InfoDataBase wraps the service's return value itself, as a
            // successful data result. The failure branch yields an empty error result typed to
            // IOxInfoVersXDataBase.
            if (item != null)
                return ResultServiceHelper.NewDataResultOk(item.InfoDataBase());

            return ResultServiceHelper.NewDataResultEmptyError<IOxInfoVersXDataBase>("VersXService not started");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult RestoreDataBase(string fileName)
        {
            IOxVersXService item = OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
            if (item != null)
                return item.RestoreDataBase(fileName);

            return ResultServiceHelper.NewError("VersXService not started");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult MajDataBaseWait(DataBaseWaitHandler callBack, object argument)
        {
            IOxVersXService item = OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
            if (item != null)
                return item.MajDataBaseWait(callBack, argument);

            return ResultServiceHelper.NewError("VersXService not started");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult MajDataBase()
        {
            IOxVersXService item = OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
            if (item != null)
                return item.MajDataBase();

            return ResultServiceHelper.NewError("VersXService not started");
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IOxVersXService GetService()
        {
            return OxAppDomainHelper.FindSysService<IOxVersXService>(OxAppDomainManager.CurrentIdentity);
        }
    }

}
