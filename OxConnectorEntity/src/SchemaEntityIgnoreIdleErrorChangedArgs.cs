/*
 * Event data that relays a map column's IgnoreIdleError change for one member description.
 */
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les données pour <see cref="SchemaEntity.IgnoreIdleErrorChanged"/>
    /// </summary>
    public sealed class SchemaEntityIgnoreIdleErrorChangedArgs : SchemaEntityColumNameDestinationChangedArgs
    {
        /// <summary>
        /// Adds no state: sender, member and the column's change args pass to the base unchanged.
        /// </summary>
        internal SchemaEntityIgnoreIdleErrorChangedArgs(object sender, Ox.Sys.OxServices.Entity.IDescriptionMemberEntity descriptionMemberEntity, MapColumnIgnoreIdleErrorChangedArgs args) 
            : base(sender, descriptionMemberEntity, args)
        {
        }
    }
}
