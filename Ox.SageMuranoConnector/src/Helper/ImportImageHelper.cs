/*
 * Imports one image file into the image gallery by building a gallery entity from it, validating
 * it, giving it a new category and passing it to the gallery application service to store.
 * Failures are reported by appending results to a list the caller supplies, and successes add to a
 * running counter. The file and image names are kept in static fields, so they always reflect the
 * most recent call.
 */
using System;
using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Contracts;
using System.Data.SqlClient;

namespace Ox.SageMuranoConnector.Helper
{
    static class ImportImageHelper
    {
        public static string fileName;
        /// <summary>
        /// Backing field for the running total of successful imports; it is not reset here, so it
        /// accumulates across calls.
        /// </summary>
        private static int _importedImagesCount;
        public static int ImportedImagesCount
        {
            get { return _importedImagesCount; }
            set { _importedImagesCount = value; }
        }
        public static string imageName;

        public static string ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, List<IResult> resultService, bool startSession)
        {

            using (DataPlugImageGalleryEntity entity = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
            {
                // Cleared first so that a call which fails validation returns null rather than the
                // previous call's name.
                fileName = null;
                var result = ServiceValidatorHelper.ValidateEntity<DataPlugImageGalleryEntity>(entity);
                // This branch is taken when a non-null list receives an error result, or whenever
                // the status is not 200, whether or not a list was given.
                if (resultService != null && result.IsError || result.StatusCode != 200)
                {
                    ResultService returnedResult = new ResultService(500,STRUtils.Format("{0} : {1}", result.ErrorDetails,imageFileInfo.FileInfo.FullName)); 
                    if (resultService != null)
                    {
                        resultService.Add(returnedResult);
                    }
                }
                else
                {
                    // The new category is disposed when the import finishes, and categoryName
                    // replaces its name only when it is non-empty.
                    using (entity.Category = (CategoryEntity)EntityFactories.CategoryFactory.NewCategoryEntity())
                    {


                        if (!STRUtils.IsNullOrEmpty(categoryName))
                        {
                            entity.Category.Name = categoryName;
                        }
                        using (ImageGalleryApplicationService applicationService = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                        {
                            fileName = applicationService.OrgFileName(imageFileInfo.FileInfo);
                            imageName = entity.Name;
                            entity.ImageSource = imageSource;
                            try
                            {
                                IDataResult<int> result1 = applicationService.UpdateFile(InnerServicesHelper.Identity, imageFileInfo.FileInfo, imageFileInfo.SourceRefFilePath, entity, startSession);

                                // When the list is null, a failed update falls through to the
                                // else-if and is counted only if its status is 200.
                                if (resultService != null && (result1.IsError || result1.StatusCode != 200))
                                {
                                    resultService.Add(result1);
                                }
                                else if (result1.StatusCode == 200)
                                {
                                    ImportedImagesCount = ImportedImagesCount + 1;
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception from UpdateFile becomes a 500 result carrying the
                                // file's full path, and is not reported when the list is null.
                                if (resultService != null)
                                {
                                    resultService.Add(new ResultService(500, STRUtils.Format("{0} : {1}", ex.Message, imageFileInfo.FileInfo.FullName)));
                                }
                            }

                        }
                    }
                }
                // Returns the name from OrgFileName even when the update failed or threw, and null
                // only when validation failed.
                return fileName;
            }
        }
        
    }

  }
