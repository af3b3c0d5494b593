/*
 * Descriptor that lets a list of save modes show and create OxSaveImageToBmp: it returns that
 * class's id and caption and builds a new instance on each NewDrawingClass call.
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
    internal sealed class OxSaveImageToBmpInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Member

        public override Guid DrawingClassId
        {
            get { return OxSaveImageToBmp.SaveModeGuid; }
        }

        public override string Caption
        {
            get { return SR.OxSaveImageToBmp_Caption; }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            return new OxSaveImageToBmp();
        }

        #endregion
    }
}
