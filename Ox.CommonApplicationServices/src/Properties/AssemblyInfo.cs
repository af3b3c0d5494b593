using System.Runtime.CompilerServices;

// Ox.WinApplicationServices names this part's validators and ResourceMemberNameEntity in its entities' attributes.
[assembly: InternalsVisibleTo("Ox.WinApplicationServices")]
