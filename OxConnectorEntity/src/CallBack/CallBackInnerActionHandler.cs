namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Delegation de l'appel de la fonction de CallBack interne
	/// </summary>
	public delegate void CallBackInnerActionHandler(object sender, CallCallBackArgs args);
}
