/*
 * Descriptor for OxSaveImageOptimizedToJpg. It returns the same id via SaveModeGuid and the same
 * resource caption, and its factory gives a new instance that starts at quality 80 down to 70 with
 * step 10.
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
    internal sealed class OxSaveImageOptimizedToJpgInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Member

        public override Guid DrawingClassId
        {
            get { return OxSaveImageOptimizedToJpg.SaveModeGuid; }
        }

        public override string Caption
        {
            get { return SR.OxSaveImageOptimizedToJpg_Caption; }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            return new OxSaveImageOptimizedToJpg();
        }

        #endregion
    }
}
