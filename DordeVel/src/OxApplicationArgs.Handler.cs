namespace DordeVel
{
    /// <summary>
    /// Délégué des événements gérant l'application.
    /// </summary>
    public delegate void OxApplicationHandler(object sender, IOxApplicationArgs args);
}
