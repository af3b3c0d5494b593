namespace IxdeNia.Sys.ITCData.Data.Query
{
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using System;

    /// <summary>
    /// Define how the MapClasses and is MapFields are filled from a DataReader
    /// </summary>
    [Flags]
    public enum ITCBindingMode
    {
        /// <summary>
        /// The fields of the datareader are assigned in the OM fields. If the field isn't present
        /// in the datareader, then the OM field is ignore
        /// </summary>
        Champs = 1,
        /// <summary>
        /// the joins of the datareader are assigned in the OM joins field (MapClass). If the field isn't present
        /// in the datareader, then the OM field is ignore
        /// </summary>
        Jointures = 2,
        /// <summary>
        /// Aggregates and expressions take bits 4 and 8; 0x10 is unused and PrimaryKey uses 0x20.
        /// </summary>
        Agregats = 4,
        Exp = 8,
        /// <summary>
        /// The fields of the datareader are assigned in the OM primary and segmented key  field. If the
        /// key field isn't present in the datareader, then the key fields is ignored... the assignment is
        /// made with the datareader fields
        /// </summary>
        PrimaryKey = 0x20
    }
}
