using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEventArgs.
	/// </summary>
	[Serializable]
	public class ITCEventArgs : EventArgs
	{		
		/// <summary>
		/// Common base for this library's event arguments; it holds no data.
		/// </summary>
		public ITCEventArgs ()
		{
		}
	}
}
