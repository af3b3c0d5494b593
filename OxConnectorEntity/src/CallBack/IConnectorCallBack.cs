using System;
using System.ComponentModel;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Le connector callback
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IConnectorCallBack : IDisposable
	{
		/// <summary>
		/// Durant l'execution de la fonction de CallBack le callBack peut faire une action supplémentaire avant l'action automatique du connecteur
		/// </summary>
		/// <remarks>ne pas deleguer le code avec +=, private à la classe</remarks>
		event CallBackInnerActionHandler CallBackInnerAction;

		/// <summary>
		/// Le nom de la callback
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Le caption de la callback
		/// </summary>
		string Caption { get; }

		/// <summary>
		/// Indique si le callback peut etre serialisé
		/// </summary>
		bool IsSerializable { get; }
		
		/// <summary>
		/// le tag contexte
		/// </summary>
		object Tag { get; set; }
	}
}
