namespace IxdeNia.Sys
{

	/// <summary>
	/// Une donnée est sur le point d'être changée.
	/// </summary>
	public class DataChangingEvent : DataEvent
	{
		/// <summary>
		/// Backing field for Cancel. The constructor writes it directly, so the gate in the setter
		/// does not apply to the initial value.
		/// </summary>
		private bool FCancel;
		/// <summary>
		/// Récupérer ou définir si on doit annuler l'opération.
		/// Si cet opération est en cours (changement de la valeur de la propriété),
		/// annuler l'opération.
		/// Change la valeur uniquement si Cancel est égale à faux ou que
		/// ChangeCancel retourne vrai.
		/// </summary>
		/// <include file='Doc/Doc.xml' path='Doc/DataChangingEvent/Cancel'/>
		public bool Cancel
		{
			get{ return FCancel;	}
			set
			{
				// While Cancel is false any value is accepted. Once it is true, it only changes if
				// ChangeCancel allows it, so by default a cancellation cannot be undone by a later
				// handler.
				if	(
						(FCancel == false)
					|| (ChangeCancel() == true)
					)
				{
					FCancel = value;
				}
			}
		}

		/// <summary>
		/// Nouvelle donnée en cours de changement.
		/// </summary>
		public readonly object NewData;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="Cancel">Annuler ou pas.</param>
		/// <param name="_Data">Donnée qui va être changée.</param>
		/// <param name="_NewData">Valeur de la nouvelle donnée.</param>
		public DataChangingEvent( bool Cancel, object _Data, object _NewData ):base(_Data)
		{
			// The initial state goes straight into the field and bypasses the setter's
			// ChangeCancel check.
			FCancel = Cancel;
			NewData = _NewData;
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_Data">Donnée qui va être changée.</param>
		/// <param name="_NewData">Valeur de la nouvelle donnée.</param>
		public DataChangingEvent( object _Data, object _NewData ) : this( false, _Data, _NewData ) {}

		/// <summary>
		/// Permet de dire si le champs Cancel peut être changé.
		/// </summary>
		/// <returns>True si changement possible.</returns>
		protected virtual bool ChangeCancel()
		{
			// By default a true Cancel can never be reset to false. Subclasses override this to
			// allow it.
			return false;
		}
	}
}
