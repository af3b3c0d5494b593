namespace IxdeNia.Sys.Network.EMail
{
	/// <summary>
	/// Classe interface des candidats de clients email support MAPI
	/// </summary>
	public interface IMAPIProvider
	{
		/// <summary>
		/// Méthode infra à champ
		/// </summary>
		IxdeNia.Sys.Network.EMail.IMAPICommand Attach {get;}
		/// <summary>
		/// Méthode infra à champ
		/// </summary>
		IxdeNia.Sys.Network.EMail.IMAPICommand MailTo {get;}
		/// <summary>
		/// Méthode infra à champ
		/// </summary>
		IxdeNia.Sys.Network.EMail.IMAPICommand Subject {get;}
		/// <summary>
		/// Méthode infra à champ
		/// </summary>
		IxdeNia.Sys.Network.EMail.IMAPICommand Body {get;}
		/// <summary>
		/// Méthode infra à champs récursif
		/// </summary>
		IxdeNia.Sys.Network.EMail.IMAPICommand[] GetCommandId {get;}
		/// <summary>
		/// Envoi l'email
		/// </summary>
		/// <param name="mailto">destinataire</param>
		/// <param name="subject">sujet</param>
		/// <param name="body">corps</param>
		/// <param name="attach">pieces jointes</param>
		/// <returns>erreur de l'envoi</returns>
		IxdeNia.Sys.Interfaces.IITCDefinitionError SendTo(string mailto, string subject,string body, string attach);
	}
}
