/*
 * Wraps a shared OxTransformationImage so that its DefaultSaveMode can be edited as a single
 * property-grid property.
 */
namespace Ox.WinApplicationServices
{
	using Ox.Sys.OxServices.OxDrawing;
	using System.ComponentModel;
	using IxdeNia.Sys.ComposantModel;

	public sealed class WrapGlobalSaveMode : Ox.Sys.OxObject
	{
        /// <summary>
        /// Only code in this assembly can create the wrapper.
        /// </summary>
        internal WrapGlobalSaveMode(OxTransformationImage transformationImage)
        {
            this.transformationImage = transformationImage;
        }

        [ITCSRDisplayName("OutputSelectedMode", typeof(SRWinApplicationServices))]
        [ITCSRCategory("OutputSelectedModeCategory", typeof(SRWinApplicationServices))]
        [ITCSRDescription("OutputSelectedModeDescription", typeof(SRWinApplicationServices))]
		[RefreshProperties(RefreshProperties.All)]
        public OxSaveModeImage SaveModeImage 
        { 
            get
            {
                return this.transformationImage.DefaultSaveMode;
            }
            // Reads and writes go straight to the wrapped image, and RefreshProperties.All makes
            // the grid reload every property after a change.
            set
            {
                this.transformationImage.DefaultSaveMode = value;
            }
        }

        private OxTransformationImage transformationImage;
	}
}
