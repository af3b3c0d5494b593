using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.IO;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System.Security.Permissions;

namespace Ox.Sys.OxSecurity
{
    /// <summary>
    /// This class provides informations for OxWS
    /// </summary>
    public static class OxWSInformations
    {
        /// <summary>
        /// This class define supported Files.
        /// </summary>
        public sealed class FilesSupported
        {
            /// <summary>
            /// Define the max lenth in octet of all comprised files in a http request.
            /// </summary>
            public const int MaxLenthImageRequest = 15728640;

            /// <summary>
            /// Define the max lenth in octet of a file.
            /// </summary>
            public const int MaxLenthImageFile = 1048576;

            /// <summary>
            /// Define the min lenth in octet of a file.
            /// </summary>
            public const int MinLenthImageFile = 10000;

            /// <summary>
            /// Define the max lenth in k of a file.
            /// </summary>
            public const int MaxLenthImageFileK = 1024;

            /// <summary>
            /// Define Bmp image
            /// </summary>
            public const string Ext_Bmp = ".bmp";

            /// <summary>
            /// Define Gif image.
            /// </summary>
            public const string Ext_Gif = ".gif";

            /// <summary>
            /// Define Image jpg.
            /// </summary>
            public const string Ext_Jpg = ".jpg";

            /// <summary>
            /// Define Image jpeg.
            /// </summary>
            public const string Ext_Jpeg = ".jpeg";

            /// <summary>
            /// Define Image png.
            /// </summary>
            public const string Ext_Png = ".png";

            /// <summary>
            /// Define Image tif.
            /// </summary>
            internal const string Ext_Tif = ".tif";

            /// <summary>
            /// Define Image tiff.
            /// </summary>
            internal const string Ext_Tiff = ".tiff";

            /// <summary>
            /// Define Document doc.
            /// </summary>
            internal const string Ext_Doc = ".doc";

            /// <summary>
            /// Define Document doc.
            /// </summary>
            internal const string Ext_Docx = ".docx";

            /// <summary>
            /// Define Postscript format.
            /// </summary>
            internal const string Ext_Eps = ".eps";

            /// <summary>
            /// Define Document mid.
            /// </summary>
            internal const string Ext_Mid = ".mid";

            /// <summary>
            /// Define Document mov.
            /// </summary>
            internal const string Ext_Mov = ".mov";

            /// <summary>
            /// Define archive mp3.
            /// </summary>
            internal const string Ext_Mp3 = ".mp3";

            /// <summary>
            /// Define archive mpg.
            /// </summary>
            internal const string Ext_Mpg = ".mpg";

            /// <summary>
            /// Define Document mpeg.
            /// </summary>
            internal const string Ext_Mpeg = ".mpeg";

            /// <summary>
            /// Define image pcx.
            /// </summary>
            internal const string Ext_Pcx = ".pcx";

            /// <summary>
            /// Define document pdf (Portable Document Format).
            /// </summary>
            internal const string Ext_Pdf = ".pdf";

            /// <summary>
            /// Define document Pps. (PowerPoint slide show file).
            /// </summary>
            internal const string Ext_Pps = ".pps";

            /// <summary>
            /// Define document powerpoint (.ppt services presentations).
            /// </summary>
            internal const string Ext_Ppt = ".ppt";

            /// <summary>
            /// Define image/picture format used in shockwave Flash animations. 
            /// </summary>
            internal const string Ext_Swf = ".swf";

            /// <summary>
            /// Define archive wave (Waveform Audio) audio file format.
            /// </summary>
            internal const string Ext_Wav = ".wav";

            /// <summary>
            /// Define a File format for word microsoft.
            /// </summary>
            internal const string Ext_Wri = ".wri";

            /// <summary>
            /// Define a file version Microsoft Excel before microsft office.
            /// </summary>
            internal const string Ext_Xls = ".xls";

            /// <summary>
            /// Define a Microft office Excel.
            /// </summary>
            internal const string Ext_Xlsx = ".xlsx";

            /// <summary>
            /// Define a format of archive Zip.
            /// </summary>
            internal const string Ext_Zip = ".zip";

            /// <summary>
            /// Define a document htm format.
            /// </summary>
            public const string Ext_Htm = ".htm";

            /// <summary>
            /// Define a document html format.
            /// </summary>
            public const string Ext_Html = ".html";

            /// <summary>
            /// Define a txt document.
            /// </summary>
            internal const string Ext_Txt = ".txt";

            /// <summary>
            /// Define a Rich Text Format (RTF) document. 
            /// </summary>
            internal const string Ext_Rtf = ".rtf";

            /// <summary>
            /// Define a XML document.
            /// </summary>
            internal const string Ext_Xml = ".xml";

            /// <summary>
            /// Define a GZIP file archive.
            /// </summary>
            internal const string Ext_Gz = ".gz";

            // added for support file format.

            /// <summary>
            /// Define a 7ZIP file archive.
            /// </summary>
            internal const string Ext_7z = ".7z";

            /// <summary>
            /// Define archive .rar.
            /// </summary>
            internal const string Ext_Rar = ".rar";

            /// <summary>
            /// Define video format mp4.
            /// </summary>
            internal const string Ext_Mp4 = ".mp4";

            /// <summary>
            /// Define a text file extension of javascript file. 
            /// </summary>
            internal const string Ext_Js = ".js";

            /// <summary>
            /// Define a Script file "The Adobe Flash test application".
            /// </summary>
            internal const string Ext_Jsfl = ".jsfl";

            /// <summary>
            /// Define video format avi.
            /// </summary>
            internal const string Ext_Avi = ".avi";

            /// <summary>
            /// Define video format wmv.
            /// </summary>
            internal const string Ext_Wmv = ".wmv";

            /// <summary>
            /// Define file extension psd (Adobe Photoshop document).
            /// </summary>
            internal const string Ext_Psd = ".psd";

            /// <summary>
            /// Define file extension as microsoft powerpoint file PowerPoint File.
            /// </summary>
            internal const string Ext_Pptx = ".pptx";

            /// <summary>
            /// Enterprise Application Archive. The ear file format is a JAR format which contains one or more J2EE module files (sometimes translated as carrier file).
            /// </summary>
            internal const string Ext_Ear = ".ear";

            /// <summary>
            /// Java Archive File.
            /// </summary>
            internal const string Ext_Jar = ".jar";

            /// <summary>
            /// Python Egg.
            /// </summary>
            internal const string Ext_Egg = ".egg";

            /// <summary>
            /// Windows icon files.
            /// </summary>
            internal const string Ext_Ico = ".ico";

            /// <summary>
            /// Cascading Style Sheet (CSS).
            /// </summary>
            internal const string Ext_Css = ".css";

            /// <summary>
            /// RealMedia streaming media.
            /// </summary>
            internal const string Ext_Ram = ".ram";

            /// <summary>
            /// Windows Media audio Windows audio file.
            /// </summary>
            internal const string Ext_Wma = ".wma";

            /// <summary>
            /// ActionScripts, per ECMA-262 compliant.
            /// </summary>
            internal const string Ext_As = ".as";

            /// <summary>
            /// Macromedia Flash video File format Flash Video.
            /// </summary>
            internal const string Ext_Flv = ".flv";

            /// <summary>
            /// GPS data as exchange format.
            /// </summary>
            internal const string Ext_Gpx = ".gpx";

            /// <summary>
            /// CEF - Font (Embedded OpenType).
            /// </summary>
            internal const string Ext_Eot = ".eot";

            /// <summary>
            /// Embedded OpenType/Scalable vector Graphics.
            /// </summary>
            internal const string Ext_Svg = ".svg";

            /// <summary>
            /// True type font.
            /// </summary>
            internal const string Ext_Ttf = ".ttf";

            /// <summary>
            /// Web open font format.
            /// </summary>
            internal const string Ext_Woff = ".woff";

            /// <summary>
            /// HTML Component (HTC). 
            /// </summary>
            internal const string Ext_Htc = ".htc";

            /// <summary>
            /// ePub book rendering.
            /// </summary>
            internal const string Ext_Epub = ".epub";

            /// <summary>
            /// comma-separated value files for import into Excel etc.
            /// </summary>
            internal const string Ext_Csv = ".csv";

            /// <summary>
            /// JavaScript Object Notation. 
            /// </summary>
            internal const string Ext_Json = ".json";

            /// <summary>
            /// Adobe Illustrator file format based on PDF.
            /// </summary>
            internal const string Ext_Ai = ".ai";

            /// <summary>
            /// Internet Calendar and scheduling files.
            /// </summary>
            internal const string Ext_Ics = ".ics";

            /// <summary>
            /// Stereo Lithography (Apps Desktop Software) 3D SLA Object.
            /// </summary>
            internal const string Ext_Stl = ".stl";

            /// <summary>
            /// Alias/Wavefront 3D Object.
            /// </summary>
            internal const string Ext_Obj = ".obj";

            /// <summary>
            /// Microsoft 3D Manufacturing Format.
            /// </summary>
            internal const string Ext_3mf = ".3mf";

            /// <summary>
            /// STEP file is an exchange format for building 2D and 3D models.
            /// </summary>
            internal const string Ext_Step = ".step";

            /// <summary>
            /// Builds the lookup list used by IsSuppoted and ExtensionsArray. Every entry is lower
            /// case with a leading dot, because IsSuppoted lowercases its input before the lookup
            /// and never adds a dot. A new constant that is not added here is never reported as
            /// supported, whatever its access modifier.
            /// </summary>
            private static StringCollection init()
            {
                StringCollection exts = new StringCollection{
                 Ext_Bmp         ,
                 Ext_Gif         ,
                 Ext_Jpg         ,
                 Ext_Jpeg        ,
                 Ext_Png         ,
                 Ext_Tif         ,
                 Ext_Tiff        ,
                 Ext_Doc         ,
                 Ext_Docx        ,
                 Ext_Eps         ,
                 Ext_Mid         ,
                 Ext_Mov         ,
                 Ext_Mp3         ,
                 Ext_Mpg         ,
                 Ext_Mpeg        ,
                 Ext_Pcx         ,
                 Ext_Pdf         ,
                 Ext_Pps         ,
                 Ext_Ppt         ,
                 Ext_Swf         ,
                 Ext_Wav         ,
                 Ext_Wri         ,
                 Ext_Xls         ,
                 Ext_Xlsx        ,
                 Ext_Zip         ,
                 Ext_Htm         ,
                 Ext_Html        ,
                 Ext_Txt         ,
                 Ext_Rtf         ,
                 Ext_Xml         ,
                 Ext_Gz          ,
                 Ext_7z          ,
                 Ext_Rar         ,
                 Ext_Mp4         ,
                 Ext_Js          ,
                 Ext_Jsfl        ,
                 Ext_Avi         ,
                 Ext_Wmv         ,
                 Ext_Psd         ,
                 Ext_Pptx        ,
                 Ext_Ear         ,
                 Ext_Jar         ,
                 Ext_Egg         ,
                 Ext_Ico         ,
                 Ext_Css         ,
                 Ext_Ram         ,
                 Ext_Wma         ,
                 Ext_As          ,
                 Ext_Flv         ,
                 Ext_Gpx         ,
                 Ext_Eot         ,
                 Ext_Svg         ,
                 Ext_Ttf         ,
                 Ext_Woff        ,
                 Ext_Htc         ,
                 Ext_Epub        ,
                 Ext_Csv         ,
                 Ext_Json        ,
                 Ext_Ai          ,
                 Ext_Ics         ,
                 Ext_Stl         ,
                 Ext_Obj         ,
                 Ext_3mf         ,
                 Ext_Step        ,
                 };
                return exts;
            }

            /// <summary>
            /// Initialised through init() so the list exists before any static member of this class
            /// reads it. The internal constants are listed here as well, so the supported set is
            /// wider than the public constants alone.
            /// </summary>
            private static StringCollection exts = init();

            /// <summary>
            /// get the supported files.
            /// </summary>
            public static string[] ExtensionsArray
            {
                // Hands back an array built from the list on each call, so callers get the full
                // set in init() order, internal extensions included.
                get { return CollectionUtils.ListToArray<string>(exts); }
            }

            /// <summary>
            /// return if the extension is a gz fils.
            /// </summary>
            /// <param name="ext"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public static bool IsGz(string ext)
            {

                // Matches ".gz" only; ".tgz" or "gz" without a dot gives false. A null ext throws
                // from IsSuppoted before the comparison runs.
                if (IsSuppoted(ext) && ext.ToLower() == Ext_Gz) { return true; }
                return false;
            }

            /// <summary>
            /// Indicates weither a specified extension is supported.
            /// </summary>
            /// <param name="ext">The extension to check.</param>
            /// <returns><c>true</c> if the specified extension is supported; otherwise <c>false</c>.</returns>
            /// <remarks>
            /// 	First version. New on 28/08/2007.
            /// </remarks>
            /// <example>
            /// 	sample code for this function - {Framework:OxWSInformations.FilesSupported.IsSuppoted}
            /// 	test ext = "xyzt";
            /// 	bool supported = OxWSInformations.FilesSupported.IsSuppoted(ext);
            /// </example>
            public static bool IsSuppoted(string ext)
            {
                // StringCollection.Contains compares strings ordinally, so the ToLower call is
                // what makes ".JPG" and ".jpg" both match. Surrounding spaces are not trimmed, so
                // " .jpg" is not supported.
                try
                {
                    return exts.Contains(ext.ToLower());
                }
                catch (Exception error)
                {
                    // The only expected failure here is ToLower on a null ext, which is reported
                    // as a missing argument; any other failure becomes a general argument error.
                    if (ext == null) throw new OxArgumentNullException("ext", error);
                    throw new OxArgumentException("ext", error);
                }
            }
        }

        /// <summary>
        /// This class define supported http file
        /// </summary>
        /// <remarks>object headers for http requests and response</remarks>
        public sealed class HttpFields
        {
            /// <summary>
            /// Define a method of connection
            /// </summary>
            public const string Method = "Method";

            /// <summary>
            /// Define a field for storing datas
            /// </summary>
            public const string Data = "Data";

            /// <summary>
            /// The appID for this web site
            /// </summary>
            public const string AppID = "AppId";

            /// <summary>
            /// Define a field for session or cookie in http web request token.
            /// </summary>
            public const string Token = "Token";

            /// <summary>
            /// Define a field for depiling datas in the context web service (proxy).
            /// </summary>
            public const string SOAPAction = "SOAPAction";
        }

        /// <summary>
        /// Lock object created lazily by InternalStaticObjectShync. Read it only through that
        /// property, never through this field.
        /// </summary>
        private static object internalStaticObjectShync;

        static OxWSInformations()
        { }

        private static object InternalStaticObjectShync
        {
           get
           {
              // CompareExchange publishes only the first object created, so two threads racing
              // here still end up locking the same instance.
              if (internalStaticObjectShync == null)
                  System.Threading.Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
              return internalStaticObjectShync;
           }
       }

       /// <summary>
       /// A null value means the application id has not been resolved yet. CurrentUAppId and
       /// CurrentAppId resolve it from the entry assembly on the next read.
       /// </summary>
       private static KeyValuePair<string, string>? _AppID;

       /// <summary>
       /// Clears the cached id so the next read of CurrentAppId or CurrentUAppId resolves it again.
       /// </summary>
       internal static void RefreshAppId()
       {
           lock (InternalStaticObjectShync)
           {
              _AppID = null;
           }
       }

       private static IBuildAppIdProvider _BuildAppIdProvider;

       internal static IBuildAppIdProvider BuildAppIdProvider
       {
          get { return OxWSInformations._BuildAppIdProvider; }
          [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
          set
          {
              lock (InternalStaticObjectShync)
              {
                 // A null provider is refused, so SetAppId(Assembly) only has to create a default
                 // provider when none has ever been set.
                 if (value == null)
                     throw new OxArgumentNullException("BuildAppIdProvider");
                 _BuildAppIdProvider = value;
                 // Drops the cached id because it was built by the previous provider.
                 _AppID = null;
              }
          }
       }

       /// <summary>
       /// Sets the id explicitly. Key and value are trimmed and must not be empty afterwards. If
       /// validation throws, the cache has already been cleared by RefreshAppId, so the id is
       /// resolved again from the entry assembly on the next read.
       /// </summary>
       public static void SetAppId(KeyValuePair<string, string> appID)
       {
           RefreshAppId();
           lock (InternalStaticObjectShync)
           {
              string key = STRUtils.Trim(appID.Key);
              if (STRUtils.IsNullOrEmpty(key))
                 throw new OxArgumentNullException("appID.key");
              string v = STRUtils.Trim(appID.Value);
              if (STRUtils.IsNullOrEmpty(v))
                  throw new OxArgumentNullException("appID.Value");
              _AppID = new KeyValuePair<string, string>(key, v);
           }
       }

       public static KeyValuePair<string, string> SetAppId(Assembly assembly)
       {
           lock (InternalStaticObjectShync)
           {
               // Falls back to the default provider when none has been assigned.
               if (_BuildAppIdProvider == null) _BuildAppIdProvider = new BuildAppIdProvider();
               _AppID = _BuildAppIdProvider.GetAssemblyAppId(assembly);
               // Casting to the non-nullable type throws if the provider returned null, so a
               // provider must always return a value.
               return (KeyValuePair<string,string>) _AppID;
           }
       }

       /// <summary>
       /// Return the uAppID of the assembly
       /// </summary>
       public static string CurrentUAppId
       {
           [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
           get
           {
               // The HasValue check happens outside the lock. Two readers may both call SetAppId,
               // which only repeats the same resolution. A SetAppId made between this check and
               // the next line can change which id is returned.
               if (!_AppID.HasValue) SetAppId(AssemblyUtils.GetEntryAssembly());
               // Key holds the "uAppID" and Value holds the "appID"; CurrentAppId below reads the
               // other half of the same pair.
               return _AppID.Value.Key;
           }
       }

       /// <summary>
       /// Return the appID of the assembly
       /// </summary>
       public static string CurrentAppId
       {
           [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
           get
          {
              if (!_AppID.HasValue) SetAppId(AssemblyUtils.GetEntryAssembly());
              return _AppID.Value.Value;
          }
       }
    }
}
