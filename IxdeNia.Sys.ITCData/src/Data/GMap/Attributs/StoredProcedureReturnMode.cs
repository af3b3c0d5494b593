namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using System;

    /// <summary>
    /// defines the return mode of a stored procedure to the end user. 
    /// </summary>
    [Serializable]
    public enum StoredProcedureReturnMode
    {
        /// <summary>
        /// returns an instance of the class
        /// </summary>
        ReaderToMapClass,
        /// <summary>
        /// returns an instance of the class and a return value of a method into the tuple
        /// </summary>
       ReaderToMapClassReturnValue,
        /// <summary>
        /// just returns the value of the return method
        /// </summary>
        ReturnValue,
        /// <summary>
        /// nothing returned
        /// </summary>
        None
    }
}
