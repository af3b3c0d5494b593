using System;

namespace IxdeNia.Sys.ITCReflection
{
	/// <summary>
	/// Instance identified by a Guid.
	/// </summary>
	public interface IITCIdGuid<IT> : IITCIdInstance<Guid, IT>
		where IT : IITCIdGuid<IT>
	{
	}
}
