/*
 * Event data that carries a result for a column-name change. Its Result setter casts to
 * ResultService, so assigning any other IResult throws InvalidCastException.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using IxdeNia.Sys;

namespace OxConnectorEntity
{
	public class MapColumnColumnNameChangedArgs : ITCEventArgs
	{
		private ResultService result;
		public Ox.Sys.OxServices.Contracts.IResult Result
		{
			get { return this.result; }
			internal set { this.result = (ResultService)value; }
		}

		private MapColumnColumnNameChangedArgs()
		{ }
		internal MapColumnColumnNameChangedArgs(ResultService result)
        { this.result = result; }
	}
}
