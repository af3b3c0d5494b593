namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Les paramètres du contexte actif
	/// </summary>
	public interface IMapMemberEntityCallBackArgs : IEntityCallBackArgs
	{
		/// <summary>
		/// Le map member entity courant
		/// </summary>
		IMapMemberEntity CurrentMapMemberEntity { get; }
	}
}
