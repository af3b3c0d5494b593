/*
 * Imports an image named by a URI and returns a result holding the resulting file. A bare file
 * name gives a result with no file, and a local file URI is returned as it is. Any other URI is
 * read through a FileObject and, when it lacks an extension, given one from its media type. It is
 * then saved to a temporary file under the library's data path for a size check, saved again under
 * its final name and checked again. Failures along the way come back as error results carrying the
 * detail and the URI, and the row-based overload reads the URI from a callback row and delegates
 * here.
 */
namespace Ox.CallBackLibrary
{
    using System;
    using System.Drawing;
    using System.IO;
    using Ox.CallBackLibrary.Resources;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.Utils;
    using Ox.Sys;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.OxDrawing;
    using Ox.Sys.OxServices.OxIO;
    using Ox.WinCRUDServices.Services;
    
    using OxConnectorEntity.CallBack;

    /// <summary>
    /// Provider de recupération des images
    /// </summary>
    [Serializable]
    public class ImportImageProvider : OxObject,IOxImportImageProvider, IDisposable
    {
        /// <summary>
        /// True when the value has no directory part, e.g. "photo.jpg" gives an empty directory
        /// name, and ImportImage then reads nothing.
        /// </summary>
        private static bool IsFileNameOnly(string fileName)
        {
            return STRUtils.IsNullOrEmpty(Path.GetDirectoryName(fileName));
        }
        /// <summary>
        /// Being virtual, a subclass can change how the string becomes a Uri; any exception from
        /// the conversion becomes an invalid-data error result carrying its message, so callers
        /// only test IsOk.
        /// </summary>
        protected virtual IDataResult<Uri> CalculateUri(string uri)
        {
             try
            {
                return ResultServiceHelper.NewDataResultOk<Uri>(FilesUtils.CalculateUri(uri));
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<Uri>(ex.Message);
            }
        }
        /// <summary>
        /// Searches gallery rows, under the current identity, whose ImageSource equals the file
        /// name without its directory, and is true when at least one matches.
        /// </summary>
        private bool ImageExistInDb(string pathFile)
        {
            var fileNameOnly = FilesUtils.ExtractFileName(pathFile);
            using (var crud = new ImageGalleryCRUDServices())
            using (var critereIsImage = new ITCEqualExpression("ImageSource", fileNameOnly))
            {
                return crud.Select(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, critereIsImage).Count > 0;
            }
        }
        public IDataResult<FileInfo> ImportImage(object sender,string uri,string outputFileName)
        {
            // A value with no directory part yields a result holding no file.
            if (IsFileNameOnly(uri))
                return new DataResultService<FileInfo>(null);
            using (var resUri = CalculateUri(uri))
            {
                if (!resUri.IsOk)
                {
                    return ResultServiceHelper.NewDataResultEmpty<System.IO.FileInfo>(resUri);
                }
                var pathSource = resUri.ExtractData<Uri>();
                // A local file is neither copied nor size-checked; the returned FileInfo points at
                // the source path.
                if (pathSource.IsFile)
                {
                    return new DataResultService<FileInfo>(new FileInfo(pathSource.LocalPath));
                }
                else
                { 
                    using (var sourceStream = new FileObject(pathSource.ToString()))
                    {
                        // With no output name, the source's local path is kept; otherwise the
                        // output name is followed by the extension taken from the source's file
                        // name.
                        var fileName = STRUtils.IsNullOrEmpty(outputFileName) ? pathSource.LocalPath : outputFileName+FilesUtils.ExtractExtFileName(FilesUtils.ExtractFileName(pathSource.LocalPath));
                        // When the chosen name still has no extension, as with a URL path ending
                        // in "/image", one is picked from the reported media type; unlisted types
                        // leave the name unchanged.
                        if (STRUtils.IsNullOrEmptyOrWhiteSpace(FilesUtils.ExtractExtFileName(fileName)))
                        {
                            switch (sourceStream.MediaType)
                            {
                                case "image/jpg":
                                case "image/jpeg":
                                case "image/jpeg; charset=binary":
                                    fileName = fileName + ".jpg";
                                    break;
                                case "image/png":
                                    fileName = fileName + ".png";
                                    break;
                                case "image/gif":
                                    fileName = fileName + ".gif";
                                    break;
                                case "image/bmp":
                                    fileName = fileName + ".bmp";
                                    break;
                                default:
                                   break;
                            }
                           
                        }
                        // An error on the source is returned with its details and the source URI.
                        if (sourceStream.ResultValidation.IsError)
                        {
                            return ResultServiceHelper.NewDataResultEmptyError<FileInfo>(STRUtils.Format("{0} : {1}", sourceStream.ResultValidation.ErrorDetails, pathSource.ToString()));
                        }
                        // The temporary file sits in the data path directory and is named from the
                        // final name without its extension, followed by "tmp".
                        var tmpFileName = new FileInfo(DirUtils.CompleteDirName(CachedContextCallBack.AppDomainContextLibrary.DataPathFileName) + FilesUtils.ExtractFileNameSansExt(fileName) + "tmp");
                        using (var saveResult = OxIOHelper.SaveAsStream(sourceStream, tmpFileName.FullName, FileMode.Create))
                        {
                            if (saveResult.IsError)
                            {
                                return ResultServiceHelper.NewDataResultEmptyError<FileInfo>(STRUtils.Format("{0} : {1}", saveResult.ErrorDetails, uri));
                            }
                            // The image is disposed before the file is deleted because a GDI+
                            // image loaded from a file keeps that file locked until disposed.
                            var img = Image.FromFile(tmpFileName.FullName);
                            var result = ImageResizeHelper.ImageSizeIsValid(img, tmpFileName.FullName);
                            img.Dispose();
                            File.Delete(tmpFileName.FullName);
                            // A failed size check ends the import before anything is written under
                            // the final name.
                            if (result.IsError)
                            {
                                if (!ImageExistInDb(tmpFileName.FullName))
                                {
                                    File.Delete(tmpFileName.FullName);
                                }
                                return ResultServiceHelper.NewDataResultEmptyError<FileInfo>(STRUtils.Format("{0} : {1}", result.ErrorDetails, uri));
                            }
                        }

                        // The final file is the data path directory plus the file name part of the
                        // chosen name; FileMode.Create overwrites an existing file.
                        var destinationPathFile = new FileInfo(DirUtils.CompleteDirName(CachedContextCallBack.AppDomainContextLibrary.DataPathFileName) + FilesUtils.ExtractFileName(fileName));
                        using (var result = OxIOHelper.SaveAsStream(sourceStream, destinationPathFile.FullName, FileMode.Create))
                        {
                            if (result.IsError)
                            {
                                return ResultServiceHelper.NewDataResultEmptyError<FileInfo>(STRUtils.Format("{0} : {1}", result.ErrorDetails, uri));
                            }
                            var img = Image.FromFile(destinationPathFile.FullName);
                            var resImg = ImageResizeHelper.ImageSizeIsValid(img, destinationPathFile.FullName);
                            img.Dispose();
                            // An invalid image is deleted only when no gallery row refers to its
                            // file name, so a file the gallery already uses stays on disk.
                            if (resImg.IsError)
                            {
                                if (!ImageExistInDb(destinationPathFile.FullName))
                                {
                                    File.Delete(destinationPathFile.FullName);
                                }
                                return ResultServiceHelper.NewDataResultEmptyError<FileInfo>(STRUtils.Format("{0} : {1}", resImg.ErrorDetails, uri));
                            }
                            return new DataResultService<FileInfo>(destinationPathFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the URI from the row's value through the schema's row proxy; the value is cast to
        /// string, so a value of another type throws.
        /// </summary>
        public virtual IDataResult<FileInfo> ImportImage(object sender, ICallBackDataRowProxyArgs args,string outputFileName)
        {
            var uri = (string)args.Context.SchemaEntity.CallBackDataRowProxy.GetValueDataRow(this, args);
            return ImportImage(sender, uri, outputFileName);
        }
    }
}
