/*
 * Descriptor pairing OxSaveImageToJpg's id and resource caption with a factory that returns a new
 * instance on each call, so that mode can be listed and created by id.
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
    internal sealed class OxSaveImageToJpgInfo : OxSaveModeImageInfo
    {
        #region IOxDrawingClassInfo Member

        public override Guid DrawingClassId
        {
            get { return OxSaveImageToJpg.SaveModeGuid; }
        }

        public override string Caption
        {
            get { return SR.OxSaveImageToJpg_Caption; }
        }

        public override OxSaveModeImage NewDrawingClass()
        {
            return new OxSaveImageToJpg();
        }

        #endregion
    }
}
