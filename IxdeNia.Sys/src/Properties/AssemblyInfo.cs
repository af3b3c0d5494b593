using System.Runtime.CompilerServices;

// OxBindingScheduledTaskDesign (DordeVel) binds its task list through ITCReadOnlyList.
[assembly: InternalsVisibleTo("DordeVel")]
