/*
 * Hands the Ox.Sys.OxServices.Ressources resource manager to the ITCAbstractSRProvider base.
 */
using System;
using System.Resources;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.Helper
{
    [Serializable]
    internal sealed class OxSRProvider : ITCAbstractSRProvider
    {
        #region Overrides of ITCAbstractSRProvider

        public override ResourceManager SR
        {
            // The full name is needed because the property is itself named SR, and inside this
            // class that name refers to the property, not the resource class.
            get { return Ox.Sys.OxServices.Ressources.SR.ResourceManager; }
        }

        #endregion
    }
}
