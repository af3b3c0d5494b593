using System.Reflection;

using IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Module.Attributes;
using ZalteRix;

// A module of the class registry, which registers the driver under its name when the assembly
// loads (ITCManagerDriver finds drivers by that name, e.g. OxSqlceConnection).
[assembly: ModuleInfos(ITCDllType.FrameWork, "787816B9-252E-4DCF-B785-2BFBBCE5A3F1")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: RegisterDriverInAssembly(typeof(ZalteRixDriver), "SQLServerCeDriver")]
