/*
 * Error event arguments fixed at level ne_Idle through a sealed override; each constructor
 * forwards to ITCEventErrorsArgs, which fills message, method name, stack trace and command line.
 */
using System;
namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEvent.IdleErrors.
	/// </summary>
	[Serializable]
	public class ITCEventIdleErrorsArgs : IxdeNia.Sys.ITCEventErrorsArgs
	{
		protected sealed override ITCNiveauErreur Get_Niveau()
		{
			return ITCNiveauErreur.ne_Idle;
		}

		public ITCEventIdleErrorsArgs(object _SenderSite, string _MethodeName, string _Message)
			:base(_SenderSite, _MethodeName, _Message)
		{
		}
		public ITCEventIdleErrorsArgs(object _SenderSite, string _MethodeName)
			:base(_SenderSite, _MethodeName)
		{
		}

		public ITCEventIdleErrorsArgs(object _SenderSite)
			:base(_SenderSite)
		{
		}
	}
}
