/*
 * Uploads image files to the image gallery one at a time and keeps running totals. ImportImageFile
 * validates an entity built from the file and gives it a category. The category is either the name
 * the caller passes or the folder path relative to the source folder, worked out by
 * GetCategoryName. The entity is then sent to the gallery service's UpdateFile, and errors go into
 * the caller's list when one is supplied. The last stored file name, the last image name and the
 * new and updated counts live in static fields shared by every call. They reflect the most recent
 * import, and the counts keep growing until a caller resets them through the setters.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.DataPlug.Application.Helper
{
    static class ImportImageHelper
    {
        /// <summary>
        /// Set by ImportImageFile to the gallery's stored name for the file, or null; it doubles as
        /// that method's return value.
        /// </summary>
        public static string fileName;
        /// <summary>
        /// Incremented only when UpdateFile returns Ok and the gallery service reports a new image;
        /// nothing in this class resets it.
        /// </summary>
        private static int _importedImagesCount;
        /// <summary>
        /// Incremented only when UpdateFile returns Ok and the gallery service reports an updated
        /// image rather than a new one.
        /// </summary>
        private static int _updatedImagesCount;
        /// <summary>
        /// Name of the last entity handed to UpdateFile; it is set before the upload, so it changes
        /// even when the upload then fails.
        /// </summary>
        public static string imageName;

        #region properties...

        public static int ImportedImagesCount
        {
            get { return _importedImagesCount; }
            set { _importedImagesCount = value; }
        }

        public static int UpdatedImagesCount
        {
            get { return _updatedImagesCount; }
            set { _updatedImagesCount = value; }
        }

        #endregion member...

        /// <summary>
        /// Get category name from a sourcefilepath, resulting a relative path between sourcefilepath and filename
        /// </summary>
        /// <param name="sourceFilePath">Source file path</param>
        /// <param name="fileName">File name</param>
        /// <returns>Category name</returns>
        public static string GetCategoryName(string sourceFilePath, string fileName)
        {
            // Returns null for an empty source path, for a file directly in the source folder, and
            // for a file whose folder does not contain the source path.
            if (!STRUtils.IsNullOrEmpty(sourceFilePath))
            {
                string fileDir = DirUtils.CompleteDirName(FilesUtils.ExtractDirFileName(fileName));
                // Both paths pass through CompleteDirName so they are in the same form before they
                // are compared.
                sourceFilePath = DirUtils.CompleteDirName(sourceFilePath);

                // Contains matches the source path anywhere in the folder, and Replace removes
                // every occurrence. If the completed paths are "C:\Img\" and "C:\Img\Shoes\Red\",
                // Replace leaves "Shoes\Red\" and the trailing backslash is stripped to give
                // "Shoes\Red".
                if (fileDir != sourceFilePath && fileDir.Contains(sourceFilePath))
                {
                    fileDir = fileDir.Replace(sourceFilePath, "");

                    if (fileDir.Length > 0)
                    {
                        // Remove last '\' char
                        if (fileDir.EndsWith("\\"))
                            fileDir = fileDir.Remove(fileDir.Length - 1, 1);
                    }

                    return fileDir;
                }
            }

            return null;
        }

        /// <summary>
        /// Validates and uploads one image, filing it under the given category or one derived from
        /// its folder; returns the stored file name, or null when validation or the upload fails.
        /// </summary>
        public static string ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, List<IResult> resultService, bool startSession)
        {
            // The entity is disposed when the method leaves, after its category has already been
            // disposed in the inner finally.
            using (var imageFileEntity = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
            {
                // Reset first so that a rejected entity returns null rather than the name left by
                // the previous call.
                fileName = null;

                var validateResult = ServiceValidatorHelper.ValidateEntity(imageFileEntity);
                // Without an error list, IsError alone does not reject the entity; only a status
                // other than Ok does. A rejected entity is reported only through the list, so
                // without a list the failure shows only as a null return.
                if ((resultService != null && validateResult.IsError) || (validateResult.StatusCode != WSStatusCodes.Ok))
                {
                    var resultTmp = new ResultService(WSStatusCodes.InternalError,
                                                          STRUtils.Format("{0} : {1}", validateResult.ErrorDetails, imageFileInfo.FileInfo.FullName));

                    if (resultService != null)
                        resultService.Add(resultTmp);
                }
                else
                {
                    // A new category for each image; the local reference is disposed in the
                    // finally whether or not the upload succeeds.
                    var category = imageFileEntity.Category = (CategoryEntity)CategoryFactory.NewCategoryEntity();
                    try
                    {
                        // An explicit categoryName is used even when empty; only null falls back
                        // to the folder-derived name, which may itself be null.
                        if (categoryName != null)
                        {
                            imageFileEntity.Category.Name = categoryName;
                        }
                        else
                        {
                            // The category is the file's folder relative to the source folder.
                            imageFileEntity.Category.Name = GetCategoryName(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo.FullName);
                        }

                        // A new gallery service for each file, bound to the source folder; its
                        // NewImage and UpdateImage flags are read after UpdateFile.
                        using (var imageGalleryApplicationService = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                        {
                            // The stored name is taken before the upload, so a non-Ok result that
                            // does not throw still returns this name; it is cleared only when
                            // UpdateFile throws.
                            fileName = imageGalleryApplicationService.OrgFileName(imageFileInfo.FileInfo);
                            imageName = imageFileEntity.Name;
                            imageFileEntity.ImageSource = imageSource;
                            try
                            {
                                // Uses the shared InnerServicesHelper identity; startSession is
                                // passed through unchanged.
                                var result = imageGalleryApplicationService.UpdateFile(InnerServicesHelper.Identity,
                                                                                        imageFileInfo.FileInfo,
                                                                                        imageFileInfo.SourceRefFilePath,
                                                                                        imageFileEntity,
                                                startSession);
                                // With an error list, any error or non-Ok status is recorded there
                                // and nothing is counted; without a list, only an Ok status is
                                // counted.
                                if (resultService != null && (result.IsError || result.StatusCode != WSStatusCodes.Ok))
                                {
                                    resultService.Add(result);
                                }
                                else if (result.StatusCode == WSStatusCodes.Ok)
                                {
                                    // An Ok upload that reports neither a new nor an updated image
                                    // leaves both counters unchanged.
                                    if (imageGalleryApplicationService.NewImage)
                                    {
                                        _importedImagesCount++;
                                    }
                                    else if (imageGalleryApplicationService.UpdateImage)
                                    {
                                        _updatedImagesCount++;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception from the upload becomes an InternalError entry
                                // tagged with the file path, and the method then returns null.
                                fileName = null;
                                if (resultService != null)
                                    resultService.Add(new ResultService(WSStatusCodes.InternalError, STRUtils.Format("{0} : {1}", ex.Message, imageFileInfo.FileInfo.FullName)));
                            }
                        }
                    }
                    finally
                    {
                        if (category != null)
                        {
                            ((IDisposable)category).Dispose();
                        }
                    }
                }

                return fileName;
            }
        }
    }
}
