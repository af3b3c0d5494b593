/*
 * Imports one image file into the image gallery. It builds and validates a gallery entity from the
 * file, checks the image size, then lets ImageGalleryApplicationService save it as a new or
 * updated image. Each failed check returns an error result naming the file instead of importing.
 * After a successful save, the service's NewImage and UpdateImage flags decide which static
 * counter grows.
 */
using System;
using System.IO;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using System.Drawing;
using Ox.Sys.OxServices.OxDrawing;

namespace Ox.ExcelConnector.Helpers
{
    public static class ImportImageHelper
    {
        #region ctor
        #endregion

        #region events
        #endregion

        #region properties

        /// <summary>
        /// Counts saves that created a new image. Nothing here resets it, so it accumulates across
        /// calls until set through the property.
        /// </summary>
        private static int _importedImagesCount;
        public static int ImportedImagesCount
        {
            get { return _importedImagesCount; }
            set { _importedImagesCount = value; }
        }

        /// <summary>
        /// Counts saves that replaced an existing image, and accumulates across calls the same way.
        /// </summary>
        private static int _updatedImagesCount;
        public static int UpdatedImagesCount
        {
            get { return _updatedImagesCount; }
            set { _updatedImagesCount = value; }
        }
        #endregion

        #region styles

        public static IResult ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, string outputFileName, bool startSession)
        {
            IResult result;
            using (var dataImageGallery = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
            {
                using (var resultValidator = ServiceValidatorHelper.ValidateEntity<DataPlugImageGalleryEntity>(dataImageGallery))
                {
                    // A result that is not an error but has a status other than 200 is also
                    // rejected.
                    if (resultValidator.IsError || resultValidator.StatusCode != 200)
                    {
                        result = ResultServiceHelper.FormatNewError("{0} : {1}", resultValidator.ErrorDetails, imageFileInfo.FileInfo.FullName);
                        return result;
                    }

                    // A new category entity is always assigned, and its name is set only when
                    // categoryName is not null.
                    using (dataImageGallery.Category = (CategoryEntity)CategoryFactory.NewCategoryEntity())
                    {
                        if (categoryName != null)
                        {
                            dataImageGallery.Category.Name = categoryName;
                        }
                    }

                    dataImageGallery.Name = outputFileName;
                    dataImageGallery.ImageSource = imageSource;

                    // The image is opened only for the size check and disposed right after,
                    // because Image.FromFile keeps the file locked until disposal and the service
                    // reads the file next. Load failures propagate as exceptions.
                    Image image = Image.FromFile(imageFileInfo.FileInfo.FullName);
                    IResult resultImageValidator = ImageResizeHelper.ImageSizeIsValid(image,imageFileInfo.FileInfo.FullName);
                    image.Dispose();

                    if (resultImageValidator.IsError)
                    {
                        result = ResultServiceHelper.NewDataResultEmptyError<FileInfo>(IxdeNia.Sys.Utils.STRUtils.Format("{0} : {1}", resultImageValidator.ErrorDetails, imageFileInfo.FileInfo.FullName));
                        return result;
                    }

                    using (ImageGalleryApplicationService appServcice = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                    {
                        try
                        {
                            IDataResult<int> save = appServcice.UpdateFile(InnerServicesHelper.Identity, imageFileInfo.FileInfo, imageFileInfo.SourceRefFilePath, dataImageGallery, startSession);

                            // On an OK save, a new image increments the imported count and an
                            // updated one increments the updated count. Either way the service's
                            // result is returned unchanged, including failures.
                            if (ResultServiceHelper.IsOkMode(save))
                            {
                                if (appServcice.NewImage)
                                {
                                    ImportedImagesCount++;
                                }
                                else if (appServcice.UpdateImage)
                                {
                                    _updatedImagesCount++;
                                }

                                result = save;
                                return result;
                            }

                            result = save;
                            return result;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        
                    }
                }
            }
        }
        #endregion
    }
}
