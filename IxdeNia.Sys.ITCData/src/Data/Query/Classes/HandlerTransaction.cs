namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    using IxdeNia.Sys.ITCData.ManagerDrivers.Classes;
    using System;

    /// <summary>
    /// List the databases operations that can be performed in InTransaction mode
    /// </summary>
    [Flags]
    public enum HandlerTransaction
    {
        /// <summary>
        /// Flags: All (15) sets every operation and CUD (7) leaves out Select.
        /// </summary>
        None = 0,
        Update = 1,
        Insert = 2,
        Delete = 4,
        Select = 8,
        /// <summary>
        /// Equal to HandlerTransaction.Udate | HandlerTransaction.Insert | HandlerTransaction.Delete | HandlerTransaction.Select
        /// </summary>
        All = 15,
        /// <summary>
        /// Equal to HandlerTransaction.Update | HandlerTransaction.Insert | HandlerTransaction.Delete
        /// </summary>
        CUD = 7
    }
}
