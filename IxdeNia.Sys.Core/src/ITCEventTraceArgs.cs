/*
 * Event arguments reporting a trace at level ne_Trace, sealed so subclasses keep it; the
 * constructors only forward to ITCEventErrorsArgs, which captures the stack trace and command
 * line.
 */
using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEventTraceArgs.
	/// </summary>
	[Serializable]
	public class ITCEventTraceArgs : IxdeNia.Sys.ITCEventErrorsArgs
	{
		protected sealed override ITCNiveauErreur Get_Niveau()
		{
			return ITCNiveauErreur.ne_Trace;
		}

		public ITCEventTraceArgs(object _SenderSite, string _MethodeName, string _Message)
			:base(_SenderSite, _MethodeName, _Message)
		{
		}
		public ITCEventTraceArgs(object _SenderSite, string _MethodeName)
			:base(_SenderSite, _MethodeName)
		{
		}

		public ITCEventTraceArgs(object _SenderSite)
			:base(_SenderSite)
		{
		}
	}
}
