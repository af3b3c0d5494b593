/*
 * Exposes the wrapped MapColumnColumnNameChangingArgs' old and new names and its Cancel at schema
 * level. Setting Cancel here sets it on the column args, so the veto is seen by both event layers
 * and keeps its one-way rule.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
	public sealed class SchemaEntityColumNameDestinationChangingArgs : SchemaEntityColumNameDestinationChangedArgs
	{
		public string BeforeColumName
		{ get { return ((MapColumnColumnNameChangingArgs)this.Args).BeforeColumName; } }
		public string AfterColumName
		{ get { return ((MapColumnColumnNameChangingArgs)this.Args).AfterColumName; } }
		public bool Cancel
		{
			get { return ((MapColumnColumnNameChangingArgs)this.Args).Cancel; }
			set { ((MapColumnColumnNameChangingArgs)this.Args).Cancel = value; }
		}

		internal SchemaEntityColumNameDestinationChangingArgs(object sender, IDescriptionMemberEntity descriptionMemberEntity, MapColumnColumnNameChangingArgs args) : base(sender, descriptionMemberEntity, args)
		{ }
	}
}
