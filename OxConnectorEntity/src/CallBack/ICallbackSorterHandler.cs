using System;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Le handler de tri des callback
	/// </summary>
	public interface ICallbackSorterHandler : IDisposable
	{
		/// <summary>
		/// Retourne la liste triée des callback a executer
		/// </summary>
		IMapEntityCallBack[] Sorter(IMapEntityCallBack[] callBackArray);
	}
}
