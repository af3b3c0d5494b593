using System.Reflection;

using IxdeNia.Sys.Drivers.SQLServer;
using IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Module.Attributes;

// A module of the class registry, which registers the driver under its name when the assembly
// loads (ITCManagerDriver finds drivers by that name).
[assembly: ModuleInfos(ITCDllType.FrameWork, "74316D01-E78A-48E6-AF5F-40728AA41D93")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: RegisterDriverInAssembly(typeof(ITCSQLServerDriver), "SQLServerDriver")]
