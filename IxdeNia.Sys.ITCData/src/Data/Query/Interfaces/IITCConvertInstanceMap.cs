namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Query.Classes;

    /// <summary>
    /// Converted MapClasses instance results from a MapQuery. This interface support also
    /// customized instances
    /// </summary>
    public interface IITCConvertInstanceMap
    {
        /// <summary>
        /// Turns a query result instance into the instance handed to the caller, which may be a
        /// custom type.
        /// </summary>
        object ToConvert(object sender, ITCConvertInstanceMapArgs args);
    }
}
