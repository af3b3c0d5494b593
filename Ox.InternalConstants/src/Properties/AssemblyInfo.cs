using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Ox.DataPlug.Application")]
[assembly: InternalsVisibleTo("Ox.SageMuranoConnector")]
[assembly: InternalsVisibleTo("Ox.ExcelConnector")]
[assembly: InternalsVisibleTo("Ox.OpenScriptConnector")]
