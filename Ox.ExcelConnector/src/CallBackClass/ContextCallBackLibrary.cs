/*
 * Exposes the current identity and the desktop data file paths built from it. Each property reads
 * InnerServicesHelper.Identity on every access, so results follow whichever identity is current
 * when called.
 */
using Ox.CallBackLibrary;
using Ox.ExcelConnector.Helpers;
using Ox.Sys;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.WinEntity;


namespace Ox.ExcelConnector.CallBackClass
{
    sealed class ContextCallBackLibrary : OxObject, IContextAppDomainCallBackLibrary
    {
        public IWSIdentity CurrentIdentity => InnerServicesHelper.Identity;

        public string DataPathTempFileName => Misc.DeskTopDataPathTempFileName(InnerServicesHelper.Identity, true);
        public string DataPathFileName => Misc.DeskTopDataPathFileName(InnerServicesHelper.Identity);
    }
}
