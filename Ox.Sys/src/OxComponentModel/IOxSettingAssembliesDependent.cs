/*
 * Settings giving the dependent DLL kinds and an optional version comparison mode.
 */
using IxdeNia.Sys;

namespace Ox.Sys.OxComponentModel
{
    public interface IOxSettingAssembliesDependent
    {
        OxDependentDllType DependentDllType { get; }
        SignificantVersion? CompareMode { get; }

    }
}
