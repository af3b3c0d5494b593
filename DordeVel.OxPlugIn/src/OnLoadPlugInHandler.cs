/*
 * Declares the callback signature that receives a sender and plug-in component arguments.
 */
#region			/ / / / / / / / / / Libraries / / / / / / / / / / 

using Ox.Sys.ApplicationDomain;
#endregion

#pragma warning disable 1591

namespace DordeVel.OxPlugIn
{
	public delegate void OnLoadPlugInHandler(object sender, IOxPlugInComponentArgs args);
}
