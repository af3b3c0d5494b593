using System.Runtime.CompilerServices;

// 043 names this part's validators and ResourceMemberNameEntity in its entities' attributes.
[assembly: InternalsVisibleTo("Ox.WinApplicationServices")]
