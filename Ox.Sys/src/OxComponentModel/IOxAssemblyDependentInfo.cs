/*
 * Assembly file info extended with a version comparison mode and a check mode.
 */
using IxdeNia.Sys.Module;
using IxdeNia.Sys;

namespace Ox.Sys.OxComponentModel
{
    public interface IOxAssemblyDependentInfo : IITCInfosFileAssembly
    {
        SignificantVersion CompareMode { get; }
        AssemblyDependentCheckMode CheckMode { get; }

    }
}
