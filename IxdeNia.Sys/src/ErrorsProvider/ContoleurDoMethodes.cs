using System;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.ErrorsProvider
{
	/// <summary>
	/// Contrôle de l'éxecution des méthodes dans le Framework Ox.
	/// </summary>
	[NoRegisterType]
	public sealed class ContoleurDoMethodes : ITCObject
	{
		/// <summary>
		/// Initialise un mécanisme de contrôle pour le teste.
		/// </summary>
		public static bool DoMethodeOnError( Type to, object o, ITCEventErrorsArgs e )
		{
			// Always false, so no controlled re-execution takes place after an error.
			return false;
		}
	}
}
