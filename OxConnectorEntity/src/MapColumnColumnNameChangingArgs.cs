/*
 * Event data raised before a column rename, holding the old and new column names plus the shared
 * result, so a handler can veto the rename through Cancel.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace OxConnectorEntity
{
	public sealed class MapColumnColumnNameChangingArgs : MapColumnColumnNameChangedArgs
	{
		private string _BeforeColumName;
		private string _AfterColumName;

		public string BeforeColumName
		{ get { return this._BeforeColumName; } }
		public string AfterColumName
		{ get { return this._AfterColumName; } }

		private bool _Cancel;
		public bool Cancel
		{
			get { return this._Cancel; }
			// Once Cancel is true, later assignments, false included, are ignored.
			set
			{
				// qu'une seule appel possible
				if (!this._Cancel) { this._Cancel = value; }
			}
		}

		internal MapColumnColumnNameChangingArgs(string beforeColumName, string afterColumName, ResultService result) : base(result)
		{
			this._BeforeColumName = beforeColumName;
			this._AfterColumName = afterColumName;
		}
	}
}
