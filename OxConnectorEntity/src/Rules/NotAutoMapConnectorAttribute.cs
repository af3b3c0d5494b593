using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys;

namespace OxConnectorEntity.Rules
{
	/// <summary>
	/// Marque un connector qui ne doit pas être mappé automatiquement
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class NotAutoMapConnectorAttribute : OxBaseAttribute
	{
		/// <summary>
		/// This is a marker attribute with no data. Because Inherited is false, subclasses of a
		/// marked connector are still auto-mapped unless they carry it themselves.
		/// </summary>
		public NotAutoMapConnectorAttribute()
		{ }
	}
}
