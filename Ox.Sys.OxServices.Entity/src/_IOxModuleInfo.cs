using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// A module identified by its code.
    /// </summary>
    public interface _IOxModuleInfo : IOxModuleInfo, IITCIdInstance<string, _IOxModuleInfo>
    {
    }
}
