/*
 * Lists the keep-source-format save mode for the save-mode picker, taking its id and caption from
 * OxSaveImageNone, and builds instances through that class's internal constructor.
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
    /// <summary>
    /// Registry entry that describes and creates OxSaveImageNone; its id must match
    /// OxSaveImageNone.SaveModeGuid.
    /// </summary>
    internal sealed class OxSaveImageNoneInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Member

        public override Guid DrawingClassId
        {
            get { return OxSaveImageNone.SaveModeGuid; }
        }

        public override string Caption
        {
            get { return SR.OxSaveImageNone_Caption; }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            // Each call returns a new instance, whose format reads Jpeg until NewFileName sets it
            // from a path.
            return new OxSaveImageNone();
        }

        #endregion
    }
}
