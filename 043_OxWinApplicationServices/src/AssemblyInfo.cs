using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("11.40.0.0")]
