namespace IxdeNia.Sys
{
	/// <summary>
	/// Arguments d'un évènement sur une donnée.
	/// </summary>
	public class DataEvent : ITCEventArgs
	{
		/// <summary>
		/// Donnée actuelle.
		/// </summary>
		public readonly object Data;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_Data">Donnée de l'évènement.</param>
		public DataEvent( object _Data )
		{
			// Data is the current value. For a changing event the proposed value is carried
			// separately in NewData.
			Data = _Data;
		}
	}
}
