/*
 * Descriptor for OxSaveImageAdvance. It reports the same id through
 * OxSaveImageAdvance.SaveModeGuid and the same resource caption, and NewDrawingClass builds a
 * fresh instance with default children, so a list of descriptors can both show and create this
 * mode.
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
    internal class OxSaveImageAdvanceInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Members

        public override System.Guid DrawingClassId
        {
            get { return OxSaveImageAdvance.SaveModeGuid; }
        }

        public override string Caption
        {
            get
            {
                return SR.OxSaveImageAdvance_Caption;
            }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            return new OxSaveImageAdvance();
        }

        #endregion
    }
}
