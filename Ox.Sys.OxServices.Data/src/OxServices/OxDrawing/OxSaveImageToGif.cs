/*
 * Save mode that writes the image as GIF through AbstractSaveImageTo's open, save and close path.
 * It holds no settings of its own: ImageFormat is fixed to Gif whatever the file name, DoCopy just
 * returns a new instance, and the id is a static value shared with OxSaveImageToGifInfo through
 * SaveModeGuid.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;
using System.ComponentModel;

using Ox.Sys.Helper;

using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;


#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxSaveImageToGif : AbstractSaveImageTo
    {
        #region Override Method OxSaveModeImage

        protected override OxSaveModeImage DoCopy()
        {
            return new OxSaveImageToGif();
        }

        #endregion

        #region Public Method implements OxSaveModeImage

        #region Public Static

        private static Guid saveModeId = new Guid("{6C2F1FB6-FF28-435C-97AB-682C1CF2667D}");

        internal static Guid SaveModeGuid
        {
            get { return OxSaveImageToGif.saveModeId; }
        }

        #endregion

        public override EnumImageHeader ImageFormat
        {
            // Read by the inherited DoSaveImage as the format to save in, so the path never
            // changes it.
            get { return EnumImageHeader.Gif; }
        }

        #region Override Property OxSaveModeImage

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageToGif_Caption;
            }
        }

        #endregion

        public override Guid DrawingClassId
        {
            get { return saveModeId; }
        }

        #endregion
    }
}
