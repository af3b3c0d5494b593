/*
 * Base for save modes that write an image to a file in one fixed format, with no retry and no
 * quality search. DoSaveImage is sealed, so a derived class supplies only its ImageFormat,
 * caption, id and copy. Every save then takes the same open, save and close path, with the format
 * and the SizeMaxToByte limit read from the instance at save time.
 */
#region Intellisense that deactivate warning message

#pragma warning disable 1570 //XML comment has badly formed XML

#endregion

#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Ox.Sys.Helper;

using Ox.Sys.OxServices.Ressources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

using Ox.Sys.ModelException;

#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class AbstractSaveImageTo : OxSaveModeImage
    {
        /// <summary>
        /// 	<para>[en] DoSaveImage.</para>
        /// 	<para>[fr] DoSaveImage.</para>
        /// </summary>
        /// <param name="destinationImage"></param>
        /// <param name="pathFileName"></param>
        /// <returns></returns>
        protected sealed override IResult DoSaveImage(Image destinationImage, string pathFileName)
        {
            // An open failure comes back as the returned error result rather than as an exception,
            // and SaveImage is never reached.
            IDataResult<FileStream> fileResult = OxFileUtils.GetFileStream(pathFileName, FileMode.Create, FileAccess.ReadWrite);

            if (fileResult.IsError)
                return fileResult;

            try
            {
                return ImageSavingHelper.SaveImage(destinationImage, fileResult.Data, ImageFormat, SizeMaxToByte);
            }
            finally
            {
                // These run even when SaveImage throws, so after a successful open the stream is
                // closed and the result disposed on every path.
                fileResult.Data.Close();
                fileResult.Dispose();
            }
        }
    }
}
