namespace OxConnectorEntity
{
    /// <summary>
    /// Tells a callback which stage of the task it runs in.
    /// </summary>
    public enum EntityCallBackMethodStep
    {
        /// <summary>
        /// Début d'un tâche
        /// </summary>
        Begin,
        /// <summary>
        /// le traitement principale dont dépend la méthode de rappel.
        /// </summary>
        Main,
        /// <summary>
        /// la méthode de rapelle est appelée en fin de tâche
        /// </summary>
        End
    }
    public delegate void CallEntityCallBackHandler(object sender, CallEntityCallBackArgs args);
    public delegate void CallMemberEntityCallBackHandler(object sender, CallMemberEntityCallBackArgs args);
}
