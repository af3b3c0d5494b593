namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using System;

    /// <summary>
    /// Flags: Defaut (3) is Champ plus Jointure without Override, and All (7) adds Override.
    /// </summary>
    [Flags]
    public enum BindingMapClasseFlags
    {
        /// <summary>
        /// Include the MapFields direct, but exclude the MapFields heritated of the parent
        /// </summary>
        Champ = 1,
        /// <summary>
        /// Include the MapJointures direct, but exclude the MapJointures heritated of the parent
        /// </summary>
        Jointure = 2,
        /// <summary>
        /// Return object when this is defined as override
        /// </summary>
        Override = 4,
        /// <summary>
        /// Direct fields and direct joins only, excluding inherited members.
        /// </summary>
        Defaut = 3,
        /// <summary>
        /// Include all MapFields and MapJointures include the parent
        /// </summary>
        All = 7
    }
}
