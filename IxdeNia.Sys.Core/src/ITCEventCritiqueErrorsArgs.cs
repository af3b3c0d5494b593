/*
 * Error event arguments whose level is always ne_Critique; the sealed override stops subclasses
 * changing it, and the constructors forward to ITCEventErrorsArgs, which records message, method,
 * stack trace and command line.
 */
using System;
namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEvent.CriticalErrors.
	/// </summary>
	[Serializable]
	public class ITCEventCritiqueErrorsArgs : IxdeNia.Sys.ITCEventErrorsArgs
	{
		protected sealed override ITCNiveauErreur Get_Niveau()
		{
			return ITCNiveauErreur.ne_Critique;
		}

		public ITCEventCritiqueErrorsArgs(object _SenderSite, string _MethodeName, string _Message)
			:base(_SenderSite, _MethodeName, _Message)
		{
		}
		public ITCEventCritiqueErrorsArgs(object _SenderSite, string _MethodeName)
			:base(_SenderSite, _MethodeName)
		{
		}

		public ITCEventCritiqueErrorsArgs(object _SenderSite)
			:base(_SenderSite)
		{
		}
	}
}
