/*
 * Hands out the OpenScript SR resource manager; the plug-in attributes in ActionsScheduler name
 * this type as their provider.
 */
using IxdeNia.Sys.ComposantModel;
using Ox.OpenScript.Resources;
using System.Resources;

using IxdeNia.Sys.Interfaces;
namespace Ox.OpenScript
{
    internal class SRProvider : Ox.Sys.OxObject, IITCSRProvider
    {
        public ResourceManager SR { get { return OpenScript.Resources.SR.ResourceManager; } }
    }
}
