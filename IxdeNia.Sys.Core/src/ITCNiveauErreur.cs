using System;

namespace IxdeNia.Sys {
	/// <summary>
	/// Type d’erreur
	/// </summary>
	public enum ITCNiveauErreur {
		/// <summary>
		/// N’a pas dépassé le point de non retour </br>
		/// Fermeture du programme si non géré
		/// </summary>
		ne_Critique = -100001,

		/// <summary>
		/// Exception pas grave </br>
		/// On peux continuer mais cela peut poser des problèmes
		/// </summary>
		ne_Error = -100002,

		/// <summary>
		/// le programme ne mettra pas a risque une faille du systeme. </br>
		/// On peut continuer mais cela peut poser des problèmes plus tard.
		/// </summary>
		ne_Warning = -100004,

		/// <summary>
		/// Exception informative </br>
		/// Le programme doit être en attente d’un events
		/// </summary>
		ne_Idle = -100006,

		/// <summary>
		/// Exception informative </br>
		/// Le programme doit être en attente d’un events
		/// </summary>
		ne_Trace = -100008,
	}

}	// End IxdeNia.Corlib
