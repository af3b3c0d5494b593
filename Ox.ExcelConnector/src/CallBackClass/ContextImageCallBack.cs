/*
 * Serves as the image-import callback. Each instance creates its own import-image provider and
 * exposes fixed tag names for the thumbnail, main and large image modes. File imports are
 * forwarded to ImportImageHelper, whose counters ResetImagesCount clears.
 */
using System;

using Ox.CallBackLibrary;
using Ox.ExcelConnector.Helpers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxDrawing;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.ExcelConnector.CallBackClass
{
    [Serializable]
    public sealed class ContextImageCallBack : OxObject, IContextImageCallBack
    {
        /// <summary>
        /// Left out of serialization, and a deserialized copy does not run the constructor, so in
        /// such a copy this field stays null.
        /// </summary>
        [NonSerialized]
        private IOxImportImageProvider _ImportImageProxy;

        public IOxImportImageProvider ImportImageProxy
        {
            get { return _ImportImageProxy; }
        }

        public ContextImageCallBack()
        {
            _ImportImageProxy = new ImportImageProvider();
        }

        public string TagNameThumbnail { get { return "thumbnailMode"; } }
        public string TagNamemMainImageMode { get { return "mainImageMode"; } }
        public string TagNameLargeImageMode { get { return "largeImageMode"; } }

        public IResult ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, string outputFileName, bool startSession)
        {
            return ImportImageHelper.ImportImageFile(imageFileInfo, imageSource, categoryName, outputFileName, startSession);
        }

        /// <summary>
        /// Both counters are reached through the ImportImageHelper type rather than this instance,
        /// so clearing them affects every user of that helper.
        /// </summary>
        public void ResetImagesCount()
        {
            int zero = 0;
            ImportImageHelper.UpdatedImagesCount = zero;
            ImportImageHelper.ImportedImagesCount = zero;
        }

       
        public OxTransformationImage TransformationImage
        {
            get;
            set;
        }
    }
}
