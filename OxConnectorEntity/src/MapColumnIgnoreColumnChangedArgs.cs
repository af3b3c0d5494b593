/*
 * Event data after an ignore-column toggle; it only passes the result on to the base class.
 */
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace OxConnectorEntity
{
	public sealed class MapColumnIgnoreColumnChangedArgs : MapColumnColumnNameChangedArgs
	{
		internal MapColumnIgnoreColumnChangedArgs(ResultService result) : base(result)
		{ }

	}
}
