namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    using System;

    /// <summary>
    /// Mode define the moment when a event is executed (before or after a requesting queries) 
    /// depending on the operation performed
    /// </summary>
    [Serializable]
    public enum StepExecuteMode
    {
        /// <summary>
        /// Values start at 1, so zero names no step.
        /// </summary>
        Before = 1,
        After = 2
    }
}
