using System.Reflection;
using System.Runtime.CompilerServices;

// The connector infos read the file version of the connector's assembly.
[assembly: AssemblyFileVersion("1.0.0.0")]

[assembly: InternalsVisibleTo("Ox.Tests")]
