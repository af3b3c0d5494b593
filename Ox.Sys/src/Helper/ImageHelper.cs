using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.ModelException;


using IxdeNia.Sys.Utils;
using IxdeNia.Sys.OxIO;

namespace Ox.Sys.Helper
{
  /// <summary>
  /// Aide sur les images embarquées.
  /// </summary>
  public static class ImageHelper
  {
    #region Members

    private const string cst_HeaderBmp = "BM";

    // e.g. : "BM"

    private const string cst_HeaderGif = "GIF";

    // e.g. : "GIF8"  

    private const string cst_HeaderJpeg = "ÿØ";

    // e.g. : "?Ø??" 

    private static string cst_HeaderPng = Encoding.GetEncoding( 28591 ).GetString( new byte[]{ 0x89, 0x50, 0x4e, 0x47 } );

    // e.g. : "‰PNG" 

    private const string cst_HeaderNotSupported = "";

    // For the rest return empty string 
    private static string[] imageHeaders = new string[] { cst_HeaderJpeg, cst_HeaderGif, cst_HeaderPng, cst_HeaderGif, cst_HeaderBmp };
    
    #endregion

    #region Static members types

    static ImageHelper()
    {
    }
    #endregion

    #region Public methods
    
    /// <summary>
    /// Indique si l'image est supportée.
    /// </summary>
    /// <param name="fileName">
    /// Le nom de l'image.
    /// </param>
    /// <returns>
    /// <c>True</c> si l'image est supportée.
    /// </returns>
    public static Boolean? IsImageFileSupported( string fileName )
    {
      // Returns null when the name has no extension, so callers can tell "no extension" from "not
      // supported".
      string ext = FilesUtils.ExtractExtFileName( fileName );
      if( STRUtils.IsNullOrEmpty( ext ) )
      {
        return null;
      }

      foreach( string extSuppport in ImageHelper._FilesSupported )
      {
        // Needs an exact match ignoring case, while IsImageFileExtSupported only needs the
        // extension to contain a supported one.
        if( STRUtils.IdemTEXT( extSuppport, ext ) )
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Indique si l'extension de l'image est supportée.
    /// </summary>
    /// <param name="fileName">
    /// Le nom de l'image.
    /// </param>
    /// <returns>
    /// <c>True</c> si l'image est supportée.
    /// </returns>
    public static Boolean IsImageFileExtSupported( string fileName )
    {
      string ext = FilesUtils.ExtractExtFileName( fileName );
      if( !STRUtils.IsNullOrEmpty( ext ) )
      {
        foreach( string extSuppport in ImageHelper._FilesSupported )
        {
          // Containment rather than equality: an extension such as ".jpeg" also matches ".jpg"?
          // No: it matches any supported string found inside it.
          if( STRUtils.ContainsIgnoreCase( ext, extSuppport ) )
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Indique par son entête l'image est valide.
    /// </summary>
    /// <param name="dir">
    /// Le répertoire contenant l'image.
    /// </param>
    /// <param name="namefile">
    /// Le nom de l'image.
    /// </param>
    /// <returns>
    /// Indique si l'image est valide.
    /// </returns>
    public static bool IsValidImage( IITCDirInfo dir, string namefile )
    {
      // CompleteDirName is applied so the file name is joined to the directory path.
      return ImageHelper.IsValidImage( DirUtils.CompleteDirName( dir.DirFullName ) + namefile );
    }

    /// <summary>
    /// Indique par son entête l'image est valide.
    /// </summary>
    /// <param name="filePath">
    /// Le chemin complet de l'image.
    /// </param>
    /// <returns>
    /// Indique si l'image est valide.
    /// </returns>
    public static bool IsValidImage( string filePath )
    {
      if( File.Exists( filePath ) )
      {
        // The file is opened for reading only and closed in the finally, even when header
        // detection throws.
        FileStream file = new FileStream( filePath, FileMode.Open, FileAccess.Read );
        try
        {
          // A file counts as valid only if its header is recognised and System.Drawing can load
          // it.
          return ImageHelper.GetImageHeader( file ) != EnumImageHeader.NotSupported;
        }
        finally
        {
          file.Close();
          file.Dispose();
          file = null;
        }
      }
      return false;
    }
    #endregion

    #region Image extension
    /// <summary>
    /// Les extensions supportées.
    /// </summary>
    private static string[] _FilesSupported = new string[]{ ".bmp", ".gif", ".jpeg", ".jpg", ".png" };

    /// <summary>
    /// Retourne la liste des extensions supportées.
    /// </summary>
    /// <returns>
    /// Retourne la liste des extensions supportées.
    /// </returns>
    public static string[] GetExtImageSupported()
    {
      return ImageHelper._FilesSupported;
    }

    private static string CreateExtensionsString( string[] extensions, string sep )
    {
      if( extensions == null || extensions.Length == 0 )
      {
        // Null or empty input gives null, not an empty string.
        return null;
      }
      string extensionsString = null;

      // All but the last extension are followed by the separator, e.g. {".bmp", ".gif"} with ";"
      // gives "*.bmp;*.gif".
      for( int i = 0; i < extensions.Length - 1; i++ )
      {
        extensionsString += "*" + extensions[i] + sep;
      }

      return extensionsString + "*" + extensions[extensions.Length - 1];
    }

    /// <summary>
    /// Retourne le patterns des images supportées.
    /// </summary>
    /// <returns>
    /// -
    /// </returns>
    public static string GetSearchPatternImageSupported()
    {
      return ImageHelper.CreateExtensionsString( ImageHelper.GetExtImageSupported(), ";" );
    }

    /// <summary>
    /// Retourne le patterns des images supportées pour <see cref="System.Windows.Forms.FileDialog.Filter"/>.
    /// </summary>
    /// <returns>
    /// -
    /// </returns>
    public static string GetFilterImageSupported()
    {
      string s1 = ImageHelper.CreateExtensionsString( ImageHelper.GetExtImageSupported(), "," );
      string s2 = ImageHelper.CreateExtensionsString( ImageHelper.GetExtImageSupported(), ";" );
      // Builds a FileDialog filter of the form "description(*.bmp,*.gif,...)|*.bmp;*.gif;...":
      // commas in the visible part, semicolons in the pattern.
      return SR.SRFileDialogDescription + "(" + s1 + ")|" + s2;
    }
    #endregion

    #region Image header

    /// <summary>
    /// Retourne le type en fonction de l'entête.
    /// </summary>
    /// <param name="header">
    /// L'entête de l'image.
    /// </param>
    /// <returns>
    /// Le type de l'image.
    /// </returns>
    public static EnumImageHeader GetImageHeader( string header )
    {
      switch( header )
      {
        case cst_HeaderBmp:
          return EnumImageHeader.Bmp;

        case cst_HeaderGif:
          return EnumImageHeader.Gif;

        case cst_HeaderJpeg:
          return EnumImageHeader.Jpeg;

        // The empty header must not match any type; the switch breaks and falls to NotSupported.
        case cst_HeaderNotSupported: break;
        default:
          // The PNG header is built at run time, so it cannot be a case label and is compared in
          // the default branch.
          if( header == cst_HeaderPng )
          {
            return EnumImageHeader.Png;
          }
          break;
      }
      return EnumImageHeader.NotSupported;
    }

    /// <summary>
    /// Retourne l'entête en fonction de l'enum <see cref="EnumImageHeader"/>.
    /// </summary>
    /// <param name="imageHeader">
    /// Le type de l'entête.
    /// </param>
    /// <returns>
    /// -
    /// </returns>
    public static string GetHeader( EnumImageHeader imageHeader )
    {
      switch( imageHeader )
      {
        case EnumImageHeader.Bmp:
          return cst_HeaderBmp;

        case EnumImageHeader.Gif:
          return cst_HeaderGif;

        case EnumImageHeader.Jpeg:
          return cst_HeaderJpeg;

        case EnumImageHeader.Png:
          return cst_HeaderPng;

        case EnumImageHeader.NotSupported:

        default:
          // NotSupported has no header, so it throws like an unknown value.
          throw new EnumImageHeaderException( STRUtils.Format( Ox.Sys.Resources.SR.EnumImageHeaderException, imageHeader ) );
      }
    }

    #endregion

    #region Convertion header image

    /// <summary>
    /// Retourne l'extension de l'image par rapport à l'entête.
    /// </summary>
    /// <param name="imageHeader">
    /// L'entête de l'image.
    /// </param>
    /// <returns>
    /// Retourne l'extension de l'image par rapport à l'entête.
    /// </returns>
    public static string ExtFileImg( EnumImageHeader imageHeader )
    {
      switch( imageHeader )
      {
        case EnumImageHeader.Bmp:
          return ".bmp";

        case EnumImageHeader.Gif:
          return ".gif";

        case EnumImageHeader.Jpeg:
          // Jpeg maps to ".jpg", so a ".jpeg" file round-trips to a different extension.
          return ".jpg";

        case EnumImageHeader.Png:
          return ".png";

        case EnumImageHeader.NotSupported:

        default:
          throw new ImageNotSupportedException( STRUtils.Format( Ox.Sys.Resources.SR.ImageNotSupportedException, imageHeader ) );
      }
    }

    /// <summary>
    /// Convertie le nom du fichier en l'entête de l'image.
    /// </summary>
    /// <param name="fileName">
    /// Le nom du fichier.
    /// </param>
    /// <returns>
    /// L'entête de l'image.
    /// </returns>
    public static EnumImageHeader GetImageHeaderByFileName( string fileName )
    {
      return ImageHelper.GetImageHeaderByExtFileImg( FilesUtils.ExtractExtFileName( fileName ) );
    }

    /// <summary>
    /// Convertie l'extension du fichier en l'entête de l'image.
    /// </summary>
    /// <param name="extFile">
    /// L'extension du fichier.
    /// </param>
    /// <returns>
    /// L'entête de l'image.
    /// </returns>
    public static EnumImageHeader GetImageHeaderByExtFileImg( string extFile )
    {
      if( STRUtils.IsNullOrEmpty( extFile ) )
      {
        return EnumImageHeader.NotSupported;
      }

      // Comparison is case-insensitive, so ".PNG" is recognised.
      switch( STRUtils.LowerCase( extFile ) )
      {
        case ".bmp":
          return EnumImageHeader.Bmp;

        case ".gif":
          return EnumImageHeader.Gif;

        case ".jpeg":
        case ".jpg":
          return EnumImageHeader.Jpeg;

        case ".png":
          return EnumImageHeader.Png;

        default:
          return EnumImageHeader.NotSupported;
      }
    }

   
    /// <summary>
    /// Retourne le type de l'image en fonction de son entête et récupération
    /// d'une image.
    /// <para><seealso cref="Image"/>.</para>
    /// </summary>
    /// <param name="imgStream">
    /// Le stream de l'image.
    /// </param>
    /// <returns>
    /// Le type de l'image.
    /// </returns>
    public static EnumImageHeader GetImageHeader( System.IO.Stream imgStream, ref System.Drawing.Image image )
    {
      // The stream must allow seeking because the header is read from position 0 and the position
      // is then restored.
      if( imgStream != null && !imgStream.CanSeek )
      {
        throw new IOHelperWriteStreamException( STRUtils.Format(SR.IOHelper_UnauthorizedSeeking, imgStream.GetType().Name ));        
      }

      bool isImg = false;
      EnumImageHeader enumImageHeader = EnumImageHeader.NotSupported;

      // A null or empty stream gives NotSupported without reading.
      if( imgStream != null && imgStream.Length > 0 )
      {
        byte[] ArrayHeader = new byte[4];

        // The caller's position is saved and restored after reading the first four bytes, so the
        // header read does not move the stream.
        long _temPosition = imgStream.Position;
        imgStream.Position = 0;
        imgStream.Read( ArrayHeader, 0, ArrayHeader.Length );
        imgStream.Position = _temPosition;

        // The four bytes are decoded as Latin-1, one character a byte (the JPEG constant's "ÿØ"),
        // as the PNG constant is, so the comparison matches whatever the system's encoding.
        string strHeader = STRUtils.ByteToString( ArrayHeader, Encoding.GetEncoding( 28591 ) );

        // Headers are tried in array order and the loop stops at the first prefix match.
        for( int i = 0; !isImg && i < ImageHelper.imageHeaders.Length; i++ )
        {
          string head = imageHeaders[ i ];
          isImg = strHeader.StartsWith( head );
          if( isImg )
          {
            enumImageHeader = ImageHelper.GetImageHeader( head );
          }
        }

        try
        {
          // Even after a header match, the type becomes NotSupported if System.Drawing cannot load
          // the image; a loaded image is handed back to the caller to dispose.
          image = System.Drawing.Image.FromStream( imgStream, false, false );
        }
        catch
        {
          enumImageHeader = EnumImageHeader.NotSupported;
        }
      }
      return enumImageHeader;
    }

    /// <summary>
    /// Retourne le type de l'image en fonction de son entête.
    /// </summary>
    /// <param name="imgStream">
    /// Le stream de l'image.
    /// </param>
    /// <returns>
    /// Le type de l'image.
    /// </returns>
    public static EnumImageHeader GetImageHeader( System.IO.Stream imgStream )
    {
      System.Drawing.Image img = null;
      try
      {
        return ImageHelper.GetImageHeader( imgStream, ref img );
      }
      finally
      {
        // The image loaded only for validation is disposed here, whatever the outcome.
        if( img != null )
        {
          img.Dispose();
          img = null;
        }
      }
    }
    #endregion

    #region Media type name

    /// <summary>
    /// Retourne le type de l'image en fonction de son MediaType.
    /// </summary>
    /// <param name="mediatype">
    /// Le mediatype de l'image.
    /// </param>
    /// <returns>
    /// Le type de l'image.
    /// </returns>
    /// <seealso cref="CommunicationHelper.ParseContentType"/>
    public static EnumImageHeader GetEnumImageHeaderByMediaTypeName( string mediatype )
    {
      // Null mediatype is not checked and would throw here; case and surrounding spaces are
      // ignored.
      switch( mediatype.ToLowerInvariant().Trim() )
      {
        case "image/bmp":
          return EnumImageHeader.Bmp;
        case "image/gif":
          return EnumImageHeader.Gif;
        case "image/png":
          return EnumImageHeader.Png;
        case "image/jpeg":
        // Only this exact charset suffix is accepted; any other parameter gives NotSupported.
        case "image/jpeg; charset=binary":
          return EnumImageHeader.Jpeg;
        case "image/jpg":
          return EnumImageHeader.Jpeg;
        default: return EnumImageHeader.NotSupported;
      }
    }

    /// <summary>
    /// Retourne le mediatype en fonction du type d'image.
    /// </summary>
    /// <param name="imageHeader">
    /// La type de l'image.
    /// </param>
    /// <returns>
    /// Le mediatype.
    /// </returns>
    /// <seealso cref="CommunicationHelper.ParseContentType"/>
    public static string GetMediaTypeName( EnumImageHeader imageHeader )
    {
      switch( imageHeader )
      {
        case EnumImageHeader.Bmp:
          return "image/bmp";
        case EnumImageHeader.Gif:
          return "image/gif";
        case EnumImageHeader.Jpeg:
          return "image/jpeg";
        case EnumImageHeader.Png:
          return "image/png";
        case EnumImageHeader.NotSupported:
        // NotSupported gives an empty string rather than an exception, unlike GetHeader and
        // ExtFileImg.
        default: return string.Empty;
      }
    }
    #endregion

    #region Image Format

    /// <summary>
    /// Retourne le type de l'image en fonction de son MediaType.
    /// </summary>
    /// <param name="mediaTypeName">
    /// Le mediatype de l'image.
    /// </param>
    /// <returns>
    /// Le type de l'image.
    /// </returns>
    /// <seealso cref="CommunicationHelper.ParseContentType"/>
    public static ImageFormat GetImageFormatByMediaTypeName( string mediaTypeName )
    {
      // Unlike the enum lookup above, "image/jpg" is not accepted here and throws.
      switch( mediaTypeName.ToLowerInvariant().Trim() )
      {
        case "image/bmp":
          return ImageFormat.Bmp;
        case "image/gif":
          return ImageFormat.Gif;
        case "image/png":
          return ImageFormat.Png;
        case "image/jpeg":
        case "image/jpeg; charset=binary":
          return ImageFormat.Jpeg;
        default: throw new ImageNotSupportedException( STRUtils.Format( Ox.Sys.Resources.SR.ImageNotSupportedException, mediaTypeName ) );
      }
    }

    /// <summary>
    /// Retourne le type de l'image en fonction de son entête.
    /// </summary>
    /// <param name="imageHeader">
    /// Le type de l'image.
    /// </param>
    /// <returns>
    /// El type de l'image.
    /// </returns>
    public static ImageFormat GetImageFormat( EnumImageHeader imageHeader )
    {
      switch( imageHeader )
      {
        case EnumImageHeader.Bmp: return ImageFormat.Bmp;
        case EnumImageHeader.Gif: return ImageFormat.Gif;
        case EnumImageHeader.Jpeg: return ImageFormat.Jpeg;
        case EnumImageHeader.Png: return ImageFormat.Png;
        case EnumImageHeader.NotSupported:
        default: throw new ImageNotSupportedException( STRUtils.Format( Ox.Sys.Resources.SR.ImageNotSupportedException, imageHeader ) );
      }
    }
    #endregion

    #region Image informations
    /// <summary>
    /// Retourne l'image a partir d'un <see cref="Stream"/>. Les informations sur l'embeded image désactivées.
    /// <para><see cref="Image.FromStream(Stream,Boolean,Boolean)"/>.</para>
    /// </summary>
    /// <param name="stream">
    /// Le stream de l'image.
    /// </param>
    /// <param name="useEmbeddedColorManagement">
    /// Indicates whether color management information embedded in the metadata of this image is used.
    /// </param>
    /// <returns>
    /// -
    /// </returns>
    public static System.Drawing.Image ImageInformations( Stream stream, Boolean useEmbeddedColorManagement )
    {
      return ImageHelper.ImageInformations( stream, useEmbeddedColorManagement, false );
    }

    /// <summary>
    /// Retourne l'image a partir d'un <see cref="Stream"/>. Les informations et le context 
    /// color sur l'embeded image désactivées.
    /// <para><see cref="Image.FromStream(Stream,Boolean,Boolean)"/>.</para>
    /// </summary>
    /// <param name="stream">
    /// Le stream de l'image.
    /// </param>
    /// <returns>
    /// -
    /// </returns>
    public static System.Drawing.Image ImageInformations( Stream stream )
    {
      return ImageHelper.ImageInformations( stream, false, false );
    }

    /// <summary>
    /// Retourne l'image a partir d'un <see cref="Stream"/>.
    /// <para><see cref="Image.FromStream(Stream,Boolean,Boolean)"/>.</para>
    /// </summary>
    /// <param name="stream">
    /// Le stream de l'image.
    /// </param>
    /// <param name="useEmbeddedColorManagement">
    /// Indicates whether color management information embedded in the metadata of this image is used.
    /// </param>
    /// <param name="validateImageData">
    /// Indicates whether validation is to be performed on the raw data of the image that is stored in the file. The metadata of the image is always validated.
    /// </param>
    /// <returns>
    /// -
    /// </returns>
    public static System.Drawing.Image ImageInformations( Stream stream, Boolean useEmbeddedColorManagement,
                                                          Boolean validateImageData )
    {
      if( stream == null )
      {
        // Null is rejected with the framework exception before System.Drawing sees it.
        throw new OxArgumentNullException( "stream" );
      }

      return System.Drawing.Image.FromStream( stream, useEmbeddedColorManagement, validateImageData );
    }
    #endregion
  }
}
