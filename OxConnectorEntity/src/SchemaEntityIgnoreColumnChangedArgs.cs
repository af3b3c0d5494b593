/*
 * Schema-level event data after an ignore-column toggle, adding nothing beyond the column, member
 * description and shared result of the base.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
	public sealed class SchemaEntityIgnoreColumnChangedArgs : SchemaEntityColumNameDestinationChangedArgs
	{
		internal SchemaEntityIgnoreColumnChangedArgs(object sender, IDescriptionMemberEntity descriptionMemberEntity, MapColumnColumnNameChangedArgs args) : base(sender, descriptionMemberEntity, args)
		{ }
	}
}
