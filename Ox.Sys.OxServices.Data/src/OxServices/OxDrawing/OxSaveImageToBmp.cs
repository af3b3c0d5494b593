/*
 * Save mode that writes the image as BMP through AbstractSaveImageTo's open, save and close path.
 * It holds no settings of its own: ImageFormat is fixed to Bmp whatever the file name, DoCopy just
 * returns a new instance, and the id is a static value shared with OxSaveImageToBmpInfo through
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
    public sealed class OxSaveImageToBmp : AbstractSaveImageTo
    {
        #region Override Method OxSaveModeImage

        protected override OxSaveModeImage DoCopy()
        {
            return new OxSaveImageToBmp();
        }

        #endregion

        #region Public Method implements OxSaveModeImage

        #region Public Static

        private static Guid saveModeId = new Guid("{53E11CE0-8649-49E0-9E86-824868101FC7}");

        internal static Guid SaveModeGuid
        {
            get { return OxSaveImageToBmp.saveModeId; }
        }

        #endregion

        public override EnumImageHeader ImageFormat
        {
            // Read by the inherited DoSaveImage as the format to save in, so the path never
            // changes it.
            get { return EnumImageHeader.Bmp; }
        }

        #region Override Property OxSaveModeImage

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageToBmp_Caption;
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
