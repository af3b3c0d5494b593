/*
 * Abstract base tying the library's attributes to Attribute and the IITCAttribute interface.
 */
using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCBaseAttribute.
	/// </summary>
	[Serializable]
	public abstract class ITCBaseAttribute : Attribute, IxdeNia.Sys.Interfaces.IITCAttribute
	{
		protected ITCBaseAttribute()
		{
		}
	}
}
