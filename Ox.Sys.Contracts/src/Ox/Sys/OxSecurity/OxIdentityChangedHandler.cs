namespace Ox.Sys.OxSecurity
{
    /// <summary>
    /// OxIdentityChangedHandler declaration.
    /// </summary>
    /// <param name="sender">L'émetteur.</param>
    /// <param name="args"><see cref="IOxIdentityChangedArgs"/></param>
    public delegate void OxIdentityChangedHandler(object sender, IOxIdentityChangedArgs args);

}
