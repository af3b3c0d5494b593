using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Instance de gestion des formats d'images
    /// </summary>
    /// <seealso cref="ReaderStreamObject"/>
    /// <seealso cref="IReaderStreamObject"/>
    sealed internal class ImageStreamObject : ReaderStreamObject
    {
        #region private constants
        private const string cst_GUID = "57a7df14-e191-4c59-a837-1f32a549a2fe";
        /// <summary>
        /// IsSupported uses this to turn a bare subtype into a full media type, for example "png"
        /// into "image/png".
        /// </summary>
        private const string cst_FormatMediaTypeName = "image/{0}";
        #endregion

        #region private static fields
        /// <summary>
        /// Each entry becomes a key in FileObject's reader map, so entries must stay unique.
        /// IsSupported tests the same five values separately, so both lists must change together.
        /// </summary>
        private static string[] _SuportedMediaType = new string[]{"image/gif", "image/png","image/jpeg","image/jpeg; charset=binary","image/jpg"};
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageStreamObject"/> class.
        /// </summary>
        internal ImageStreamObject()
            : base()
        {

        }
        #endregion

        #region public override properties
        /// <summary>
        /// Guid
        /// </summary>
        public override string Guid
        {
            get { return cst_GUID; }
        }

        /// <summary>
        /// Nom du type image/*
        /// </summary>
        public override string MediaTypeGroupName
        {
            get { return "image"; }
        }
        #endregion

        #region public override methodes

        /// <summary>
        ///  retourne toujours <c>true</c>
        ///  il faut lire le flux <see cref="Validate(Stream,IStreamObject)"/>
        /// </summary>
        /// <param name="inStream"></param>
        /// <param name="streamObject"></param>
        /// <returns><c>true</c></returns>
        public override bool CanValidate(Stream inStream, IStreamObject streamObject)
        {
            return true;
        }


        /// <summary>
        /// Retourne les type suportés par le lecteur
        /// </summary>
        public override string[] SuportedMediaType
        {
            get
            {
                // Returns the shared array itself, not a copy. Writing into it changes the list
                // for every instance.
                return _SuportedMediaType;
            }
        }


        /// <summary>
        /// Determine suite à la liste des mediatype is le format est reconnue
        /// </summary>
        /// <param name="mediaType"></param>
        /// <returns></returns>
        public override bool IsSupported(string mediaType)
        {
            // Throws on a null media type. For example, " PNG " becomes "png", and if RegexUtils
            // finds no group name it becomes "image/png".
            mediaType = mediaType.ToLowerInvariant().Trim();

            if (!RegexUtils.IsMediaTypeGroupNameDefined(mediaType))
                mediaType = STRUtils.Format(CultureInfo.InvariantCulture, cst_FormatMediaTypeName, mediaType);

            // An exact comparison after normalising, so "image/jpeg;charset=binary" without the
            // space is not accepted.
            if (mediaType == "image/gif" || mediaType == "image/png" || mediaType == "image/jpeg" ||
            mediaType == "image/jpeg; charset=binary" || mediaType == "image/jpg")
                return true;

            return false;
        }

        /// <summary>
        /// Valide le flux suivant ses spécificités 
        /// </summary>
        /// <param name="inStream">Le flux</param>
        /// <param name="streamObject">Les caractéristiques du flux</param>
        /// <returns>Un object IResult</returns>
        public override IResult Validate(Stream inStream, IStreamObject streamObject)
        {
            // récupération du type de data contenu dans le fichier
            IDataResult<EnumImageHeader> header = GetHeader(inStream, streamObject);
            // The header result is returned as is, so its IsError flag and messages are the
            // validation outcome.
            return header;                
        }

        /// <summary>
        /// Enregistre un stream dans un autre ou ce stream converti
        /// </summary>
        /// <param name="inStream">Le flux source</param>
        /// <param name="outStream">Le flux destination</param>
        /// <param name="streamObject"><see cref="StreamObject"/> convertie depuis le flux source</param>
        /// <param name="leaveOpenInStream">true si le flux <paramref name="inStream"/> doit rester ouvert</param>
        /// <param name="leaveOpenOutStream">true si le flux <paramref name="outStream"/> doit rester ouvert</param>
        public override void SaveToStreamToStream(Stream inStream, Stream outStream, IStreamObject streamObject, bool leaveOpenInStream, bool leaveOpenOutStream)
        {
            // récupération du type de data contenu dans le stream
            IDataResult<EnumImageHeader> header = GetHeader(inStream, streamObject);
            // The copy happens only after a successful header check. On failure nothing is written
            // and neither stream is closed here.
            if (!header.IsError)
                OxIOHelper.WriteStreamToStream(inStream, outStream, leaveOpenInStream, leaveOpenOutStream);
            else
                throw new SaveImageStreamException(header.ErrorDetails);
        }

        /// <summary>
        /// Enregistre un stream sur le disque
        /// </summary>
        /// <param name="inStream">le flux source</param>
        /// <param name="dirInfo">le chemin de destination</param>
        /// <param name="filename">le nom de fichier à écrire</param>
        /// <param name="streamObject"><see cref="StreamObject"/> convertie depuis le flux source</param>
        /// <param name="leaveOpenInStream">true si le flux <paramref name="inStream"/> doit rester ouvert</param>
        public override void SaveToStreamToFile(Stream inStream, IxdeNia.Sys.OxIO.IITCDirInfo dirInfo, string filename, IStreamObject streamObject, bool leaveOpenInStream)
        {
            // Builds the full path with DirUtils.CompleteDirName, then applies the same checks as
            // the path overload.
            SaveToStreamToFile(inStream,
                DirUtils.CompleteDirName(dirInfo.DirFullName) + filename,
                streamObject, leaveOpenInStream);
        }

        /// <summary>
        /// Enregistre un stream sur le disque
        /// </summary>
        /// <param name="inStream">le flux source</param>
        /// <param name="filename">le nom du fichier destination</param>
        /// <param name="streamObject"><see cref="StreamObject"/> convertie depuis le flux source</param>
        /// <param name="leaveOpenInStream">true si le flux <paramref name="inStream"/> doit rester ouvert</param>
        public override void SaveToStreamToFile(Stream inStream, string filename, IStreamObject streamObject, bool leaveOpenInStream)
        {
            // récupération du type de data contenu dans le fichier
            IDataResult<EnumImageHeader> header = GetHeader(inStream, streamObject);
            if (!header.IsError)
            {
                GetFileStream pResult = FilesUtils.NewFileStream(filename,
                  FileMode.OpenOrCreate, FileAccess.Write);
                try
                {
                    // leaveOpenOutStream is true because the finally block closes the file stream
                    // itself.
                    if (!pResult.IsError)
                        OxIOHelper.WriteStreamToStream(inStream, pResult.FileStream, leaveOpenInStream, true);
                    else
                        throw new OxTechnicalException(STRUtils.Format(SR.StreamObject_ErrorSavingFile, pResult.PathFile, pResult.ErrorType), pResult.Error);
                }
                finally
                {
                    // The file stream exists only when opening succeeded, so on failure there is
                    // nothing to close.
                    if (!pResult.IsError)
                    {
                        pResult.FileStream.Close();
                        pResult.FileStream.Dispose();
                    }
                }
            }
            else
                throw new SaveImageStreamException(header.ErrorDetails);
        }

        /// <summary>
        /// Livre le fichier en binnaire pur à partir du flux
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="streamObject"></param>
        /// <returns></returns>
        public override byte[] LoadFromStreamToByte(string filename, IStreamObject streamObject)
        {
            // The file is opened before the header check, so a missing file throws from FileStream
            // rather than as LoadImageStreamException.
            using (FileStream fStream = new FileStream(filename,
                FileMode.Open, FileAccess.Read))
            {

                // récupération du type de data contenu dans le fichier
                IDataResult<EnumImageHeader> header = GetHeader(fStream, streamObject);
                if (!header.IsError)
                {
                    // The buffer is sized to the whole file length, and the int cast bounds it to
                    // int.MaxValue bytes.
                    int fLength = (int)fStream.Length;
                    byte[] bytes = new byte[fLength];
                    fStream.Read(bytes, 0, fLength);
                    return bytes;
                }
                else
                    throw new LoadImageStreamException(header.ErrorDetails);
            }
        }

        /// <summary>
        /// Livre le fichier en binnaire pur à partir du flux
        /// </summary>
        /// <param name="dirInfo"></param>
        /// <param name="filename"></param>
        /// <param name="streamObject"></param>
        /// <returns></returns>
        public override byte[] LoadFromStreamToByte(IxdeNia.Sys.OxIO.IITCDirInfo dirInfo, string filename, IStreamObject streamObject)
        {
            // Builds the full path with DirUtils.CompleteDirName, then delegates to the path
            // overload.
            return LoadFromStreamToByte(DirUtils.CompleteDirName(dirInfo.DirFullName) + filename, streamObject);
        }        
        
        /// <summary>
        /// Livre le fichier en binnaire pur à partir du flux
        /// </summary>
        /// <param name="outStream">Le flux destination</param>
        /// <param name="dirInfo">Le reperoire src</param>
        /// <param name="filename">Le nom de fichier</param>
        /// <param name="streamObject">Le flux parent</param>
        /// <returns></returns>
        public override void LoadFromStreamToStream(Stream outStream, IxdeNia.Sys.OxIO.IITCDirInfo dirInfo, string filename, IStreamObject streamObject, bool leaveOpenOutStream)
        {
            // The whole file is loaded into memory first, so a header failure throws before
            // anything is written to outStream.
            OxIOHelper.WriteBytesToStream(outStream, LoadFromStreamToByte(dirInfo, filename, streamObject), leaveOpenOutStream);
        }

        /// <summary>
        /// Livre le fichier en binnaire pur à partir du flux
        /// </summary>
        /// <param name="outStream">Le flux destination</param>
        /// <param name="filename">Le nom de fichier</param>
        /// <param name="streamObject">le flux parent</param>
        public override void LoadFromStreamToStream(Stream outStream, string filename, IStreamObject streamObject, bool leaveOpenOutStream)
        {
            // The whole file is loaded into memory first, so a header failure throws before
            // anything is written to outStream.
            OxIOHelper.WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream);
        }


        /// <summary>
        /// Retourne le <see cref="StreamObject.MediaType"/> ou <see cref="StreamObject.Url"/> à partir du flux
        /// </summary>
        /// <param name="stream">Le flux</param>
        /// <param name="streamObject">L'objet description de flux</param>
        /// <returns>Le <see cref="StreamObject.MediaType"/> ou <see cref="StreamObject.Url"/></returns>
        /// <exception cref="GetDefinitionStreamObjectException">Une exception est levé en cas de problème</exception>
        public override string GetDefinitionStreamObject(Stream stream, IStreamObject streamObject, FindDefinitionStreamObject find)
        {
            // Both lookups need a valid header. An unsupported, unrecognised or BMP image throws
            // GetDefinitionStreamObjectException.
            IDataResult<EnumImageHeader> header = GetHeader(stream, streamObject);
            if (!header.IsError)
                switch (find)
                {
                    case FindDefinitionStreamObject.MediaType:
                        return ImageHelper.GetMediaTypeName(header.Data);
                    case FindDefinitionStreamObject.Extension:
                        return ImageHelper.ExtFileImg(header.Data);
                    default:
                        // Any other FindDefinitionStreamObject value throws
                        // ImageStreamObjectException.
                        throw new ImageStreamObjectException(STRUtils.Format(
                            SR.FindDefinitionStreamObject_UnknowFindDefinitionStream, find));

                }
            else
                throw new GetDefinitionStreamObjectException(header.ErrorDetails);                
        }
        #endregion



        #region private functions

        /// <summary>
        /// Retourne le type d'entête du stream
        /// </summary>
        /// <param name="inStream">Le flux à lire</param>
        /// <param name="streamObject">Le <see cref="StreamObject"/></param>
        /// <returns>Type d'entête</returns>
        private IDataResult<EnumImageHeader> GetHeader(Stream inStream, IStreamObject streamObject)
        {
            // n'accepte que media type supporté
            DataResultService<EnumImageHeader> returned = new DataResultService<EnumImageHeader>();

            // A media type outside the supported list fails before the stream or the URL is read.
            if (!IsSupported(streamObject.MediaType))
            {
                returned.Data = EnumImageHeader.NotSupported;
                returned.IsError = true;
                returned.AppendLine(STRUtils.Format(SR.ImageStreamObject_MediaTypeNotSupported, returned.Data));
            }
            else
            {
                // Url checks the file extension, then the content. Stream reads the header bytes.
                // NotDefined and any unknown mode throw OxArgumentException.
                switch (streamObject.SendMode)
                {
                    case SendModeStream.Url:
                        // Throws when Url is null or is not an absolute URI.
                        Uri uriFile = new Uri(streamObject.Url);
                        string extFile = FilesUtils.ExtractFileName(uriFile.LocalPath);

                        // A URL whose path has no file name at its end fails with "Empty File".
                        if (STRUtils.IsNullOrEmpty(extFile))
                        {
                            returned.Data = EnumImageHeader.NotSupported;
                            returned.IsError = true;
                            returned.AppendLine("Empty File");
                        }
                        else
                        {
                            String ext = IxdeNia.Sys.Utils.FilesUtils.ExtractExtFileName(extFile);
                            returned.Data = ImageHelper.GetImageHeaderByExtFileImg(ext);
                            String mt = ImageHelper.GetMediaTypeName(returned.Data);
                            // An extension that maps to a known image type must match the type of
                            // the declared media type, so "image/jpg" or "image/jpeg;
                            // charset=binary" matches ".jpg". An unknown extension (NotSupported)
                            // skips this check and is decided by the content below.
                            if (returned.Data != EnumImageHeader.NotSupported &&
                                returned.Data != ImageHelper.GetEnumImageHeaderByMediaTypeName(streamObject.MediaType))
                            {
                                returned.Data = EnumImageHeader.NotSupported;
                                returned.IsError = true;
                                returned.Append(STRUtils.Format(SR.ImageStreamObject_MediaTypeNotMatch, ext, mt));
                                // Returns early so the content checks below cannot overwrite the
                                // mismatch error.
                                return returned;
                            }

							// When a stream is given, its bytes decide the type. Otherwise the
							// type comes from the Content-Type of an HTTP response for the URL. An
							// HTTP error leaves the value taken from the extension.
							if (inStream != null )
								returned.Data = ImageHelper.GetImageHeader(inStream);
							else
								using (IDataResult<HttpWebResponse> response = HttpHelper.GetResponse(streamObject.Url))
								{
									try
									{
										if (!response.IsError)
											returned.Data = ImageHelper.GetEnumImageHeaderByMediaTypeName(response.Data.ContentType);
									}
									finally
									{
										// The response is closed only when one was actually
										// obtained.
										if (!response.IsError)
											response.Data.Close();
									}
								}
                        }
                        break;
                    case SendModeStream.Stream:
                        // No extension or media-type agreement check here; only the bytes of the
                        // stream decide.
                        returned.Data = ImageHelper.GetImageHeader(inStream);
                        break;
                    case SendModeStream.NotDefined:
                    default:
                        throw new OxArgumentException(streamObject.SendMode.ToString());
                }

                // Runs for every send mode: an unrecognised header is turned into NotSupported
                // with an error.
                if (returned.Data == EnumImageHeader.NotSupported)
                {
                    returned.Data = EnumImageHeader.NotSupported;
                    returned.IsError = true;
                    returned.AppendLine(SR.ImageStreamObject_UnrecognizedImageFormat);
                }
                else if (returned.Data == EnumImageHeader.Bmp)
                {
                    // BMP is recognised but refused, which gives the same NotSupported error
                    // state.
                    returned.Data = EnumImageHeader.NotSupported;
                    returned.IsError = true;
                    returned.AppendLine(STRUtils.Format(SR.ImageStreamObject_ImageTypeNotSupported, ImageHelper.GetMediaTypeName(returned.Data)));
                }
            }
            return returned;
        } 
        #endregion


    }
}
