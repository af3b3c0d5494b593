namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;

    /// <summary>
    /// Delegate de creation d'une instance de plug_in.
    /// </summary>
    /// <param name="sender">L'émetteur.</param>
    /// <param name="args">Les arguments de creation.</param>
    public delegate void NewInstancePlugInHandler(object sender, IOxNewInstancePlugInArg args);

}
