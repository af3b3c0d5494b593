/*
 * Resolves resource element names, either for a member or for an assembly metadata item.
 * IsCanGetNameElementByType tests whether an owning type is handled.
 */
using System;
using IxdeNia.Sys.Utils;
using System.Reflection;

namespace IxdeNia.Sys.OxRessourceManager
{
    public interface IGetNameElementRessource
    {
        bool IsCanGetNameElementByType(Type ownerRessource);
        String GetNameElementByType(MemberInfo memberInfo);
        String GetNameElementByAssembly(Assembly ownerRessource, AssemblyRessourceInfosType infosType);
    }

}
