/*
 * Event arguments at level ne_Warning; unlike the critical, idle and trace variants, this override
 * is not sealed, so a subclass can report another level.
 */
using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe ITCEventWarningArgs.
	/// </summary>
	[Serializable]
	public class ITCEventWarningArgs : IxdeNia.Sys.ITCEventErrorsArgs
	{
		protected override ITCNiveauErreur Get_Niveau()
		{
			return ITCNiveauErreur.ne_Warning;
		}

		public ITCEventWarningArgs(object _SenderSite, string _MethodeName, string _Message)
		:base(_SenderSite, _MethodeName, _Message)
		{
		}
		public ITCEventWarningArgs(object _SenderSite, string _MethodeName)
		:base(_SenderSite, _MethodeName)
		{
		}

		public ITCEventWarningArgs(object _SenderSite)
		:base(_SenderSite)
		{
		}
	}
}
