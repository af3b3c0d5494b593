using System.Reflection;
using System.Runtime.CompilerServices;

// The connector infos read the file version of the connector's assembly.
[assembly: AssemblyFileVersion("1.0.0.0")]

// The application and the open-script connector read the connector's settings and share its helpers.
[assembly: InternalsVisibleTo("Ox.DataPlug.Application")]
[assembly: InternalsVisibleTo("Ox.OpenScriptConnector")]
[assembly: InternalsVisibleTo("Ox.Tests")]
