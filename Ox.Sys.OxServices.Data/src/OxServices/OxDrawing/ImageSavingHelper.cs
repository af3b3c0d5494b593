/*
 * Writes GDI+ images to a stream or to a file, with JPEG quality and GIF colour-depth variants,
 * and then checks the resulting size. The static constructor looks up the JPEG and GIF codecs once
 * and caches them. Each public method validates its arguments, resolves the target format, and
 * delegates to an Inner* method. That method saves the image and hands the stream to CheckStream,
 * which turns an oversized stream into an error result. Argument faults throw, while a missing
 * codec, an unsupported file name or an oversized result come back as an IResult.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Ressources;
using System.Collections;

namespace Ox.Sys.OxServices.OxDrawing
{
    public static class ImageSavingHelper
    {

        /// <summary>
        /// Keyed by format Guid, and filled only by GetEncoder from the static constructor, so it
        /// holds at most the JPEG and GIF codecs.
        /// </summary>
        static Hashtable encoders=new Hashtable();
        static ImageCodecInfo jpgEncoder;
        static ImageCodecInfo gifEncoder;

        /// <summary>
        /// Both lookups run once per AppDomain before any member is used. A null field later means
        /// that codec was not found on this machine.
        /// </summary>
        static ImageSavingHelper()
        {
            jpgEncoder = GetEncoder(ImageFormat.Jpeg);
            gifEncoder = GetEncoder(ImageFormat.Gif);
        }

        public static ImageCodecInfo JpgEncoder { get { return jpgEncoder; } }
        public static ImageCodecInfo GifEncoder { get { return gifEncoder; } }

        /// <summary>
        /// Hashtable's indexer yields null for a missing key, so any format other than a cached
        /// JPEG or GIF returns null.
        /// </summary>
        public static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            return (ImageCodecInfo)encoders[format.Guid];
        }
        public static bool IsSupported(ImageFormat format)
        {
            return encoders.ContainsKey(format.Guid);
        }


        public static ImageCodecInfo[] EncodersSupported
        {
            get { return CollectionUtils.CopyToArray<ImageCodecInfo>(encoders.Values); }
        }

        /// <summary>
        /// Returns the first codec whose FormatID matches the format Guid and records it in the
        /// cache as a side effect; returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FormatID == format.Guid)
                {
                    encoders[codec.FormatID] = codec;
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs after the image has been written, so the data is already in the stream even when an
        /// error result is returned.
        /// </summary>
        private static IResult CheckStream(Stream stream,int maxSize)
        {
            if(Helpers.General.IsDynamicImages!=true)
            {
                // Bounds are inclusive: a maxSize of 10000 or 1048576 passes, while 9999 throws.
                // When dynamic images are enabled, maxSize is neither validated nor enforced.
                if (maxSize < 10*1000 || maxSize > 1048576)
                {
                    throw new OxTechnicalException("Invalid Size : " + maxSize);
                }
            }
            // stream.Length counts the whole stream, so with maxSize 50000 a 60000-byte stream
            // yields error 500/1002.
            if (Helpers.General.IsDynamicImages!=true &&
                stream.Length > maxSize)
            {
                // For file streams, the file path is prefixed to the message so the caller can
                // tell which file was too large.
                if(stream is FileStream)
                  return new ResultService(500,1002,((FileStream)stream).Name+": "+SR.ImageSizeExceeds);
                return new ResultService(500, 1002, SR.ImageSizeExceeds);

            }
            return ResultServiceHelper.NewResultOK();
        }

        private static IResult InnerSaveImage(Image imgPhoto,Stream stream,ImageFormat format,int maxSize)
        {
            imgPhoto.Save(stream, format);
            return CheckStream(stream,maxSize);
        }

        /// <summary>
        /// The int quality reaches this method as a long, so the long overload of EncoderParameter
        /// is used for Quality.
        /// </summary>
        private static IResult InnerSaveImageToJPG(Image imgPhoto, Stream stream, long quality,int maxSize)
        {
            EncoderParameters eps= new EncoderParameters(1);
            eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            imgPhoto.Save(stream, jpgEncoder, eps);
            return CheckStream(stream,maxSize);
        }

        private static IResult InnerSaveImageToGif(Image imgPhoto, Stream stream, long colorDepth, int maxSize)
        {
            EncoderParameters eps = new EncoderParameters(1);
            eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, colorDepth);
            imgPhoto.Save(stream, gifEncoder, eps);
            return CheckStream(stream, maxSize);
        }

  

        /// <summary>
        /// Accepts 0 through 100 inclusive, so 101 or -1 throws.
        /// </summary>
        private static void CheckQuality(int quality)
        {
                   if(quality<0 || quality>100)
            {
                throw new OxIndexOutOfRangeException("quality");
            }
        }

        /// <summary>
        /// Maps the enum to the numeric ColorDepth encoder value: Gif16 gives 4, Gif256 gives 8 and
        /// Gif2 gives 2. Any other member throws.
        /// </summary>
        private static long CheckAndGetColorDepth(OxGifColorDepth colorDepth)
        {
            switch (colorDepth)
            {
                case OxGifColorDepth.Gif16:
                    return 4;
                case OxGifColorDepth.Gif2:
                    return 2;
                case OxGifColorDepth.Gif256:
                    return 8;
                default:
                    throw new OxArgumentException("colorDepth not supported "+colorDepth);

            }
        }

   

        public static IResult SaveImage(Image imgPhoto, Stream stream,EnumImageHeader imageHearder,int maxSize)
        {
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (stream == null) { throw new OxArgumentNullException("stream"); }
            // The header must already be known here, unlike the file overload, which derives it
            // from the name and returns an error instead of throwing.
            if (imageHearder == EnumImageHeader.NotSupported) { throw new OxTechnicalException("imageHearder" + EnumImageHeader.NotSupported); }
            // Everything after the argument checks is caught, including the OxTechnicalException
            // from CheckStream for an out-of-range maxSize, and is returned as a 500 result
            // carrying the exception.
            try
            {
                return InnerSaveImage(imgPhoto, stream, ImageHelper.GetImageFormat(imageHearder), maxSize);
            }
            catch (Exception ex)
            {
                return new ResultService(500, ex.Message,ex);
            }
       
        }
        
        public static IResult SaveImage(Image imgPhoto, string fileName, int maxSize)
        {
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (STRUtils.IsNullOrEmpty(fileName)) { throw new OxArgumentNullException("fileName"); }

            EnumImageHeader imageHearder = ImageHelper.GetImageHeaderByFileName(fileName);
            // The format comes from the file name, so an unrecognised extension returns an error
            // before any file is created.
            if (imageHearder == EnumImageHeader.NotSupported)
            {
                return new ResultService(500, fileName + " Not Supported");
            }
            // FileMode.Create truncates an existing file. The stream is only opened once the
            // format is known to be supported.
            using (IDataResult<FileStream> fs = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                if (fs.IsError) { return new ResultService(fs); }
                // This try has no catch, so exceptions from saving or from CheckStream propagate
                // to the caller, unlike the stream overload.
                try
                {
                    return InnerSaveImage(imgPhoto, fs.Data, ImageHelper.GetImageFormat(imageHearder), maxSize);
                }
                finally
                {
                    // Closing here flushes the file before the wrapping result is disposed at the
                    // end of the using block.
                    fs.Data.Close();
                }
            }

            
        }
        public static IResult SaveImageToJPG(Image imgPhoto, Stream stream, int quality,int maxSize)
        {
            // Quality is validated before the null checks, so quality 150 throws even when
            // imgPhoto is null.
            CheckQuality(quality);
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (stream == null) { throw new OxArgumentNullException("stream"); }
            if(jpgEncoder==null)
            {
                return ResultServiceHelper.NewError(SR.JpegEncoder_NotSupported);
            }
            return InnerSaveImageToJPG(imgPhoto, stream, quality, maxSize);

        }

        public static IResult SaveImageToJPG(Image imgPhoto, string fileName, int quality,int maxSize)
        {
            CheckQuality(quality);
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (STRUtils.IsNullOrEmpty(fileName)) { throw new OxArgumentNullException("fileName"); }
            if (jpgEncoder == null)
            {
                return ResultServiceHelper.NewError(SR.JpegEncoder_NotSupported);
            }

            // The name must resolve to the JPEG header. Any other name throws, and no file is
            // created for it.
            if (ImageHelper.GetImageHeaderByFileName(fileName) == EnumImageHeader.Jpeg)
            {
                using (IDataResult<FileStream> fs = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    if (fs.IsError) { return new ResultService(fs); }
                        return InnerSaveImageToJPG(imgPhoto, fs.Data, quality, maxSize);
                }
            }
            else
            {
                throw new OxArgumentException("fileName not jpg");
            }
        }

        public static IResult SaveImageToGif(Image imgPhoto, string fileName,OxGifColorDepth colorDepth, int maxSize)
        {
            // The colour depth is mapped first, so an unsupported depth throws before the other
            // arguments are checked.
            long  colorDepthReal= CheckAndGetColorDepth(colorDepth);
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (STRUtils.IsNullOrEmpty(fileName)) { throw new OxArgumentNullException("fileName"); }
            if (gifEncoder == null)
            {
                return ResultServiceHelper.NewError(SR.GifEncoder_NotSupported);
            }

            // Only a name recognised as GIF opens a file; for example, a .jpg name throws instead.
            if (ImageHelper.GetImageHeaderByFileName(fileName) == EnumImageHeader.Gif)
            {
                using (IDataResult<FileStream> fs = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    if (fs.IsError) { return new ResultService(fs); }
                        return InnerSaveImageToGif(imgPhoto, fs.Data, colorDepthReal, maxSize);
                }
            }
            else
            {
                throw new OxArgumentException("fileName not gif");
            }
        }

        public static IResult SaveImageToGif(Image imgPhoto, Stream stream, OxGifColorDepth colorDepth,int maxSize)
        {
            // This has the same ordering as the file overload: depth mapping, null checks, then
            // codec availability, after which the image is written to the caller's stream.
            long colorDepthReal = CheckAndGetColorDepth(colorDepth);
            if (imgPhoto == null) { throw new OxArgumentNullException("imgPhoto"); }
            if (stream == null) { throw new OxArgumentNullException("stream"); }
            if (gifEncoder == null)
            {
                return ResultServiceHelper.NewError(SR.GifEncoder_NotSupported);
            }
            return InnerSaveImageToGif(imgPhoto, stream, colorDepthReal, maxSize);
        }
    }
}
