using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.ErrorsProvider
{
	/// <summary>
	/// Exception non gérée.
	/// </summary>
	[Serializable]
	public sealed class ITCExceptionNoGeree : ITCFonctionsException
	{
		/// <summary>
		/// Récupérer une exception avant de lever l'évènement.
		/// </summary>
		/// <param name="_Err">Evènement d'erreur appelé.</param>
		public ITCExceptionNoGeree( ITCEventErrorsArgs _Err ) : this( _Err,	_Err.MethodeName, _Err.Message, _Err.E ) {}

		/// <summary>
		/// Récupérer une exception avant de lever l'évènement.
		/// </summary>
		/// <param name="_Err">Evènement d'erreur appelé.</param>
		/// <param name="_FonctionName">Nom de la méthode en erreur.</param>
		/// <param name="_Message">Message provenant prochainement.</param>
		/// <param name="_InnerException">Exception levée prochainement.</param>
		public ITCExceptionNoGeree(
							ITCEventErrorsArgs _Err,
							string _FonctionName,
							string _Message,
							System.Exception _InnerException
							) : base( _FonctionName, _Message, _InnerException )
		{
			// Keeps the error event arguments on the exception so that handlers can still read the
			// originating event.
			this.Set_EventErrorsArgs( _Err );
		}
	}
}
