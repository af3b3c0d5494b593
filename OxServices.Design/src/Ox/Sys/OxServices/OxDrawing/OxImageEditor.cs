/*
 * Gives a design-time image editor its file extensions and its image loading. The extension list
 * is built once from ImageHelper's supported formats and then cached. Loading copies the whole
 * stream into memory before decoding it. On any failure it shows an error box and returns null.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ox.Sys.Helper;
using OxServices.Design.resource;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace Ox.Sys.OxServices.OxDrawing
{
  #region OxImageEditor
  internal sealed class OxImageEditor : System.Drawing.Design.ImageEditor
  {
    private string[] exts;
    public OxImageEditor()
    {
    }

    protected override string[] GetExtensions()
    {
      // Runs on the first call only. The supported list is joined with ';', its dots are removed
      // and it is split again. For example, ".png" and ".jpg" become ".png;.jpg", then "png;jpg",
      // then {"png","jpg"}.
      if (exts == null)
      {
        string supported = STRUtils.ArrayStringToString(ImageHelper.GetExtImageSupported(), ';');
        supported = STRUtils.StringReplace(supported, ".", string.Empty, TTypeReplace.All);
        exts = STRUtils.StringToArrayString(supported, ';');
      }
      return exts;
    }

    protected override Image LoadFromStream(Stream stream)
    {
      try
      {
        // Image.FromStream needs its stream for as long as the image lives, so the decoder gets
        // its own MemoryStream and not the caller's stream.
        byte[] buff = new byte[stream.Length];
        stream.Read(buff, 0, (int)stream.Length);
        return Image.FromStream(new MemoryStream(buff));
      }
      catch
      {
        // Any exception during the read or the decode lands here, and the method then falls
        // through to return null.
        DordeVel.Helpers.WFMessageBoxUtils.Show(null, SR.OxImageEditor_FileNotSupported,
          SR.OxEditorDesign_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, DordeVel.Helpers.MessageBoxStyle.None);
      }
      return null;
    }
  }
  #endregion
}
