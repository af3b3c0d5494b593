using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("IxdeNia.Sys")]
