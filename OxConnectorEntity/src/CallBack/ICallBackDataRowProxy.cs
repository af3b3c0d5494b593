using System;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Le proxy permettant de recuperer la valeur de la colonne
	/// </summary>
	public interface ICallBackDataRowProxy : IDisposable
	{
		/// <summary>
		/// Argument permettant de recuperer la valeur de la colonne
		/// </summary>
		ICallBackDataRowProxyArgs NewArgs(IMapEntityCallBackArgs context, string columnName);

		/// <summary>
		/// Overload that builds the arguments from a member description instead of a column name,
		/// so the returned arguments can expose its attributes and tags through
		/// DescriptionMemberEntity.
		/// </summary>
		ICallBackDataRowProxyArgs NewArgs(IMapEntityCallBackArgs context, Ox.Sys.OxServices.Entity.IDescriptionMemberEntity descriptionMemberEntity);

		/// <summary>
		/// Retourne la valeur stocké dans le champ
		/// </summary>
		/// <param name="sender">L'envoyeur du flux</param>
		/// <param name="contextArgs">Le context d'envoi</param>
		/// <returns>L'objet valeur d'envoi</returns>
		object GetValueDataRow(object sender, ICallBackDataRowProxyArgs contextArgs);
	}
}
