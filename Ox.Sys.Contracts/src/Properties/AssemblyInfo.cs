using System.Runtime.CompilerServices;

// Parts that use internal contracts of Ox.Sys.Contracts.
[assembly: InternalsVisibleTo("Ox.Sys")]
[assembly: InternalsVisibleTo("Valnetia.Framework.System.ApplicationDomain")]
[assembly: InternalsVisibleTo("Ox.Sys.MessagingSystems")]
[assembly: InternalsVisibleTo("Ox.CRUDServices")]
[assembly: InternalsVisibleTo("Ox.Sys.OxServices.Data")]
[assembly: InternalsVisibleTo("Ox.Sys.OxServices.Scheduling")]
