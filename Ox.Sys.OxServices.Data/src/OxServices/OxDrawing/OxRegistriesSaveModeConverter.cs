/*
 * Type converter over the save-mode descriptors. GetValues returns the array
 * OxTransformationImage.SaveModeSupported whatever the context, so the choices offered are
 * whatever that array holds.
 */
using System.ComponentModel;
using System.Security.Permissions;

using OxDc = Ox.Sys.OxServices.OxDrawing;

namespace Ox.Sys.OxServices.OxDrawing
{
    [HostProtection(SecurityAction.LinkDemand, SharedState = true)]
    internal sealed class OxRegistriesSaveModeConverter : OxDrawingConverter<OxSaveModeImageInfo, OxSaveModeImage>
    {
        #region Constructor

        public OxRegistriesSaveModeConverter()
        {

        }

        #endregion

        #region Override Method OxDrawingConverter<T>

        protected internal override OxDc.IOxDrawingClassInfo<OxSaveModeImage>[] GetValues(ITypeDescriptorContext context)
        {
            // The context argument is not consulted, so every caller gets the same array.
            return OxDc.OxTransformationImage.SaveModeSupported;
        }

        #endregion
    }
}
