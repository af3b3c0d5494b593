/*
 * Event data raised before a column's ignore flag is toggled, carrying the old and new flag values
 * and the shared result so a handler can veto the change through Cancel.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace OxConnectorEntity
{
	public sealed class MapColumnIgnoreColumnChangingArgs : MapColumnColumnNameChangedArgs
	{
		private bool _BeforeIgnoreColumn;
		private bool _AfterIgnoreColumn;

		public bool BeforeIgnoreColumn
		{ get { return this._BeforeIgnoreColumn; } }

		public bool AfterIgnoreColumn
		{ get { return this._AfterIgnoreColumn; } }

		private bool _Cancel;
		public bool Cancel
		{
			get { return this._Cancel; }
			// Cancel only goes one way: after it is true, setting it to false has no effect.
			set
			{
				// qu'une seule appel possible
				if (!this._Cancel) { this._Cancel = value; }
			}
		}

		internal MapColumnIgnoreColumnChangingArgs(bool _BeforeIgnoreColumn, bool _AfterIgnoreColumn, ResultService result) : base(result)
		{
			this._BeforeIgnoreColumn = _BeforeIgnoreColumn;
			this._AfterIgnoreColumn = _AfterIgnoreColumn;
		}
	}
}
