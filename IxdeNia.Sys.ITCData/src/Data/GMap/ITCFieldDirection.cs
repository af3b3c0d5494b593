namespace IxdeNia.Sys.ITCData.Data.GMap
{
    using System;

    /// <summary>
    /// Define the direction of the parameter (input, output) of a field
    /// </summary>
    [Serializable]
    public enum ITCFieldDirection
    {
        /// <summary>
        /// Input direction
        /// </summary>
        Input = 1,
        /// <summary>
        /// Input and output direction
        /// </summary>
        InputOutput = 3,
        /// <summary>
        /// Output direction
        /// </summary>
        Output = 2,
        /// <summary>
        /// ReturnValue direction
        /// </summary>
        ReturnValue = 6
    }
}
