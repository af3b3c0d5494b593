/*
 * Wraps a MapColumnIgnoreIdleErrorChangingArgs for schema-entity listeners, reading the before and
 * after IgnoreIdleError values and Cancel from the base Args by casting it back to that type.
 */
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity;

namespace OxConnectorEntity
{
    public sealed class SchemaEntityIgnoreIdleErrorChangingArgs : SchemaEntityColumNameDestinationChangedArgs
    {
        public bool BeforeIgnoreIdleError { get { return ((MapColumnIgnoreIdleErrorChangingArgs)Args).BeforeIgnoreIdleError; } }
        public bool AfterIgnoreIdleError { get { return ((MapColumnIgnoreIdleErrorChangingArgs)Args).AfterIgnoreIdleError; } }
        /// <summary>
        /// Setting Cancel stores the value on the wrapped args object, not in this class.
        /// </summary>
        public bool Cancel { get { return ((MapColumnIgnoreIdleErrorChangingArgs)Args).Cancel; } set { ((MapColumnIgnoreIdleErrorChangingArgs)Args).Cancel = value; } }

        /// <summary>
        /// Internal, so only this assembly creates it.
        /// </summary>
        internal SchemaEntityIgnoreIdleErrorChangingArgs(object sender, IDescriptionMemberEntity descriptionMemberEntity, MapColumnIgnoreIdleErrorChangingArgs args)
            : base(sender, descriptionMemberEntity, args) { }
    }
}
