using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("11.40.0.0")]
[assembly: AssemblyFileVersion("11.40.0.0")]
[assembly: InternalsVisibleTo("Ox.Tests")]
