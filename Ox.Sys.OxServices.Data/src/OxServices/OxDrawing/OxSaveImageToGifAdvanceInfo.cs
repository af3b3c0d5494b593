/*
 * Descriptor for OxSaveImageToGifAdvance, with the usual id, caption and factory members. It is
 * marked Obsolete with error set to true, so any reference to this class outside obsolete code
 * fails to compile, including an entry in a list of supported modes.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;

using Ox.Sys.OxServices.Ressources;

#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    [Obsolete("Not implemented", true)]
    internal sealed class OxSaveImageToGifAdvanceInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Member

        public override Guid DrawingClassId
        {
            get { return OxSaveImageToGifAdvance.SaveModeGuid; }
        }

        public override string Caption
        {
            get { return SR.OxSaveImageToGifAdvance_Caption; }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            return new OxSaveImageToGifAdvance();
        }

        #endregion
    }
}
