using System;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Le context d'envoi du datarow
	/// </summary>
	public interface ICallBackDataRowProxyArgs : IDisposable
	{
		/// <summary>
		/// Le contexte d'appel principal
		/// </summary>
		IMapEntityCallBackArgs Context { get; }

		/// <summary>
		/// Indique si la valeur ne doit pas etre traitment
		/// </summary>
		bool PropertyIgnored { get; }

		/// <summary>
		/// Le nom de la colonne
		/// </summary>
		string ColumnName { get; }

		/// <summary>
		/// Le member description (pour les attributs & tags)
		/// </summary>
		IDescriptionMemberEntity DescriptionMemberEntity { get; }

		/// <summary>
		/// Ignore si la valeur est null
		/// </summary>
		bool IgnoreDBNull { get; set; }

		/// <summary>
		/// La valeur par defaut
		/// </summary>
		object DefaultValue { get; set; }
	}
}
