/*
 * Forwards the old and new ignore flags and Cancel from the wrapped column args, so a veto here
 * reaches the column-level event too.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
	public sealed class SchemaEntityIgnoreColumnChangingArgs : SchemaEntityColumNameDestinationChangedArgs
	{
		public bool BeforeIgnoreColumn
		{ get { return ((MapColumnIgnoreColumnChangingArgs)this.Args).BeforeIgnoreColumn; } }
		public bool AfterIgnoreColumn
		{ get { return ((MapColumnIgnoreColumnChangingArgs)this.Args).AfterIgnoreColumn; } }

		public bool Cancel
		{
			get { return ((MapColumnIgnoreColumnChangingArgs)this.Args).Cancel; }
			set { ((MapColumnIgnoreColumnChangingArgs)this.Args).Cancel = value; }
		}

		/// <summary>
		/// The constructor accepts any MapColumnColumnNameChangedArgs, but each property casts to
		/// MapColumnIgnoreColumnChangingArgs, so callers must pass that type or reads throw
		/// InvalidCastException.
		/// </summary>
		internal SchemaEntityIgnoreColumnChangingArgs(object sender, IDescriptionMemberEntity descriptionMemberEntity, MapColumnColumnNameChangedArgs args) : base(sender, descriptionMemberEntity, args)
		{ }
	}
}
