/*
 * Fixes the comparer base to string, so string comparers share its type checks and non-generic
 * entry points.
 */
using System;

namespace IxdeNia.Sys
{
    [Serializable]
	public abstract class AbstractStringComparer : AbstractObjectComparer<string>, IxdeNia.Sys.Interfaces.IITCStringComparer
	{
		protected AbstractStringComparer()
		{
		}
	}
}
