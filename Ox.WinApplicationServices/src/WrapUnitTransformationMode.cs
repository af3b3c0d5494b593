/*
 * Exposes an OxTransformationImage's watermark list and its global transformation mode, keeping
 * that mode on the default image validator. Every member delegates to the wrapped image.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxDrawing;
using Ox.WinApplicationServices.Resources;

namespace Ox.WinApplicationServices
{
    /// <summary>
    /// Représente la classe de gestion de la liste des filigranes.
    /// </summary>
    public sealed class WrapUnitTransformationMode : OxObject, IOxTansformationImage
    {
        private OxTransformationImage transformationImage;

        /// <summary>
        /// Constructeur.
        /// </summary> 
        /// <param name="transformationImage"></param>
        public WrapUnitTransformationMode(OxTransformationImage transformationImage)
        {
            // Forces the default validator on the image's current global mode, so the image must
            // already have one.
            this.transformationImage = transformationImage;
            transformationImage.GlobalTransformation.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.DefaultImageValidatorTransformationMode;
        }

        /// <summary>
        /// Obtient la liste des filigranes.
        /// </summary>
        [ITCSRDisplayNameAttribute("WrapWatermarkerList_WaterMarkers", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("WrapWatermarkerList_Category", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("WrapWatermarkerList_WaterMarkersDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        [Editor("OxServices.Design.OxWaterMarkerListEditor,OxServices.Design", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        public OxWaterMarkerList WaterMarkers
        {
            // Returns the image's own list, so edits made through it change the image directly;
            // Browsable(false) keeps it out of the property grid.
            get
            {
                return transformationImage.WaterMarkers;
            }
        }

        /// <summary>
        /// Obtient ou définit le mode de transformation.
        /// </summary>
        [ITCSRDisplayNameAttribute("WrapWatermarkerList_Image", typeof(SRWinApplicationServices))]
        [ITCSRCategoryAttribute("WrapWatermarkerList_Category", typeof(SRWinApplicationServices))]
        [ITCSRDescriptionAttribute("WrapWatermarkerList_ImageDescription", typeof(SRWinApplicationServices))]
        [RefreshProperties(RefreshProperties.All)]
        public OxTransformationMode GlobalTransformation
        {
            get { return transformationImage.GlobalTransformation; }
            set
            {
                // The validator is reapplied after the assignment because the new mode may carry a
                // different one.
                transformationImage.GlobalTransformation = value;
                transformationImage.GlobalTransformation.ImageValidatorTransformationMode = OxImageValidatorTransformationMode.DefaultImageValidatorTransformationMode;
            }
        }

        /// <summary>
        /// Représente l'image source de transformation.
        /// </summary>
        Image IOxTansformationImage.Source
        {
            get
            {
                // Delegates to the wrapped image; reachable only through IOxTansformationImage.
                return transformationImage.Source;
            }
        }

        /// <summary>
        /// Cette méthode applique la transformation selon  l’association des modes globaux.
        /// </summary>
        public IOxAImage GlobalProcessing(IxdeNia.Sys.Interfaces.IITCObject owner)
        {
            // Runs the wrapped image's own processing; this wrapper adds nothing to it.
            return transformationImage.GlobalProcessing(owner);
        }



    }
}
