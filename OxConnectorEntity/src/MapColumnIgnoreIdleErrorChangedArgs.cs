/*
 * Event data for a completed, uncancelled change of a map column's IgnoreIdleError flag.
 */
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les arguments pour <see cref="IMapColumn.IgnoreIdleErrorChanged"/>
    /// </summary>
    public sealed class MapColumnIgnoreIdleErrorChangedArgs : MapColumnColumnNameChangedArgs
    {
        #region CONSTRUCTOR
        /// <summary>
        /// Holds only the column's result, which a changing handler may have replaced.
        /// </summary>
        internal MapColumnIgnoreIdleErrorChangedArgs(Ox.Sys.OxServices.ResultService result)
            : base(result)
        {
        }
        #endregion
    }
}
