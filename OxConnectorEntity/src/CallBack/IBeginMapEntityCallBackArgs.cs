namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Les paramètres du début de mapping
	/// </summary>
	public interface IBeginMapEntityCallBackArgs : IConnectorCallBackArgs
	{
	}
}
