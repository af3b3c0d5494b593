/*
 * Save mode that writes the image as PNG through AbstractSaveImageTo's open, save and close path.
 * It holds no settings of its own: ImageFormat is fixed to Png whatever the file name, DoCopy just
 * returns a new instance, and the id is a static value shared with its descriptor through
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
    public sealed class OxSaveImageToPng : AbstractSaveImageTo
    {
        #region Override Method OxSaveModeImage

        protected override OxSaveModeImage DoCopy()
        {
            return new OxSaveImageToPng();
        }

        #endregion

        #region Public Method implements OxSaveModeImage

        #region Public Static

        private static Guid saveModeId = new Guid("{9BE6E7C5-B578-4792-A879-01B10794071C}");

        internal static Guid SaveModeGuid
        {
            get { return OxSaveImageToPng.saveModeId; }
        }

        #endregion

        public override EnumImageHeader ImageFormat
        {
            // Read by the inherited DoSaveImage as the format to save in, so the path never
            // changes it.
            get { return EnumImageHeader.Png; }
        }

        #region Override Property OxSaveModeImage

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageToPng_Caption;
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
