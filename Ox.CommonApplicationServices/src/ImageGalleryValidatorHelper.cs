/*
 * Holds the shared checks that the image gallery validators register as handlers. Each check takes
 * the entity and a ResultService, and on failure sets IsError and appends a localized message,
 * most stopping at the first fault they find. Checks taking IImageGalleryIdEntity read Name and
 * FileName, while those taking IImageGalleryHeaderEntity also read FileObject and Category.
 * GetFileName is used by CheckFileName and CheckMediaType and writes a trimmed FileName back to
 * the entity, so checks registered after CheckFileName see the trimmed value.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.CommonApplicationServices.ValidatorClasses;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.WebServiceCRUD;
using Ox.Sys.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxIO;

namespace Ox.CommonApplicationServices
{
    internal static class ImageGalleryValidatorHelper
    {
        /// <summary>
        /// Limit on the whole FileName string, directory included, enforced by CheckPathFile.
        /// </summary>
        private const int cst_MaxLentgth_PathFile = 256;
        /// <summary>
        /// Limit on the extracted file name, and in CheckFileName also on the full FileName when it
        /// resolves to a file URI.
        /// </summary>
        private const int cst_MaxLength_FileName = 90;
        /// <summary>
        /// Limit on Name: 100 characters pass, 101 fail.
        /// </summary>
        private const int cst_MaxLength_Name = 100;

        #region Checkers
        /// <summary>
        /// Requires a FileObject whose stream reports the media type group "image". A null
        /// FileObject fails first, so the stream is only read when FileObject is set.
        /// </summary>
        internal static void CheckMediaTypeGroupNameFile(IImageGalleryHeaderEntity imageGalleryEntity, ResultService result)
        {
            if (imageGalleryEntity.FileObject == null || imageGalleryEntity.FileObject.RWStreamObject.MediaTypeGroupName != "image")
            {
                result.IsError = true;
                result.AppendLine(SR.ImageGalleryFileNotImage);
                return;
            }
        }
        /// <summary>
        /// A null FileObject passes here and is left to CheckFluxImage. An invalid one copies its
        /// own validation result in through SetResult instead of adding a message.
        /// </summary>
        internal static void CheckFileObject(IImageGalleryHeaderEntity imageGalleryEntity, ResultService result)
        {
            if (imageGalleryEntity.FileObject != null && !imageGalleryEntity.FileObject.IsValid)
                result.SetResult(imageGalleryEntity.FileObject.ResultValidation);
        }
        internal static void CheckFluxImage(IImageGalleryHeaderEntity imageGalleryEntity, ResultService result)
        {
            if(imageGalleryEntity.FileObject == null || imageGalleryEntity.FileObject.IsEmpty)
            {
                result.IsError = true;
                result.AppendLine(SR.ImageGalleryUndefinedImageType);
            }
        }
        /// <summary>
        /// A null or empty Name passes; only a non-empty Name longer than cst_MaxLength_Name fails.
        /// </summary>
        internal static void CheckLength(IImageGalleryIdEntity imageGalleryEntity, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(imageGalleryEntity.Name) && imageGalleryEntity.Name.Length > cst_MaxLength_Name)
            {
                result.IsError = true;
                result.AppendLine(STRUtils.Format(SR.ImageGalleryNameTooLong, imageGalleryEntity.Name, cst_MaxLength_Name));
            }
        }

        /// <summary>
        /// Reads FileName.Length directly, so FileName must not be null. Past 256 characters it
        /// fails; otherwise only a non-empty directory part is checked, so a bare file name passes.
        /// </summary>
        internal static void CheckPathFile(IImageGalleryIdEntity imageGalleryEntity, ResultService result)
        {
            if (imageGalleryEntity.FileName.Length > cst_MaxLentgth_PathFile)
            {
                result.IsError = true;
                result.AppendLine(STRUtils.Format(SR.ImageGalleryPathFileTooLong, imageGalleryEntity.FileName, cst_MaxLentgth_PathFile));
            }
            else
            {
                String path = FilesUtils.ExtractDirFileName(imageGalleryEntity.FileName);
                if (!STRUtils.IsNullOrEmpty(path))
                {
                    if (!PathUtils.IsValidPath(path))
                    {
                        result.IsError = true;
                        result.AppendLine(STRUtils.Format(SR.ImageGalleryInvalidPathFile, path));
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Trims FileName on the entity itself and returns null when nothing is left. When
        /// CalculateUri does not give a file URI, the name comes from the parsed Uri's LocalPath,
        /// which excludes any query string.
        /// </summary>
        internal static String GetFileName (IImageGalleryIdEntity imageGalleryEntity)
        {
            imageGalleryEntity.FileName = STRUtils.Trim(imageGalleryEntity.FileName);
            if (STRUtils.IsNullOrEmpty(imageGalleryEntity.FileName))
                return null;
            String fileName = FilesUtils.ExtractFileName(imageGalleryEntity.FileName);
            Uri uri = InnerProductValidator.CalculateUri(imageGalleryEntity.FileName);
            if (!uri.IsFile)
            {
                Uri ur = new Uri(imageGalleryEntity.FileName);
                fileName = FilesUtils.ExtractFileName(ur.LocalPath);
            }
            return fileName;
        }
        internal static void CheckFileName(IImageGalleryIdEntity imageGalleryEntity, ResultService result)
        {
            String fileName = GetFileName(imageGalleryEntity);
            if (!STRUtils.IsNullOrEmpty(fileName))
            {
                if (fileName.Length > cst_MaxLength_FileName)
                {
                    result.IsError = true;
                    result.AppendLine(STRUtils.Format(SR.ImageGalleryFileNameTooLong, fileName, cst_MaxLength_FileName));
                    return;
                }
                // For a local file, the full FileName, not just the extracted name, must also fit
                // within cst_MaxLength_FileName.
                Uri uri = InnerProductValidator.CalculateUri(imageGalleryEntity.FileName);
                if (uri.IsFile)
                {
                    if (imageGalleryEntity.FileName.Length > cst_MaxLength_FileName)
                    {
                        result.IsError = true;
                        result.AppendLine(STRUtils.Format(SR.ImageGalleryPathFileTooLong, imageGalleryEntity.FileName, cst_MaxLength_FileName));
                        return;
                    }
                }
                if (!PathUtils.IsValidFile(fileName))
                {
                    result.IsError = true;
                    result.AppendLine(STRUtils.Format(SR.ImageGalleryInvalidFileName, fileName));
                    return;
                }
                // Null means the helper could not decide, and that is let through; only an
                // explicit false is rejected.
                Boolean? imgIsSupportted = ImageHelper.IsImageFileSupported(fileName);
                if(imgIsSupportted.HasValue)
                
                    if (imgIsSupportted == false)
                    {
                        result.IsError = true;
                        result.AppendLine(STRUtils.Format(SR.ImageGalleryUnauthorizedFileType, fileName));
                        return;
                    }
            }
            else
            {
                result.IsError = true;
                result.AppendLine(SR.ImageGalleryFileNameEmpty);
                return;
            }
        }

        /// <summary>
        /// Skipped when no Category is set; otherwise InnerProductValidator checks the name as an
        /// image category and writes into the same result.
        /// </summary>
        internal static void ValidateCategory (IImageGalleryHeaderEntity imageGalleryEntity, ResultService result)
        {
            if (imageGalleryEntity.Category != null)
                InnerProductValidator.ValidateCategory(imageGalleryEntity.Name, imageGalleryEntity.Category.Name, CategoryType.Image, result, false);
        }

        /// <summary>
        /// Reads FileObject.MediaType without a null test, so FileObject must be set; in
        /// ImageGalleryUrlValidator, CheckFluxImage is registered earlier and reports a null
        /// FileObject. The media type must map to a supported EnumImageHeader, and the extension
        /// must map to that same header.
        /// </summary>
        internal static void CheckMediaType(IImageGalleryHeaderEntity imageGalleryEntity, ResultService result)
        {
            // 1 - le media type de fichier correspond il a l'extension du fichier
            EnumImageHeader mediaType = ImageHelper.GetEnumImageHeaderByMediaTypeName(imageGalleryEntity.FileObject.MediaType);
            if (mediaType == EnumImageHeader.NotSupported)
            {
                result.IsError = true;
                result.AppendLine(STRUtils.Format(SR.ImageGalleryMediaTypeNotSupported, imageGalleryEntity.FileName, imageGalleryEntity.FileObject.MediaType));
                return;
            }
            String ext = FilesUtils.ExtractExtFileName(GetFileName(imageGalleryEntity));
            // With no extension, no comparison is made, since a NotSupported media type has
            // already returned above.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(ext))
            {
                EnumImageHeader extImageHeader = ImageHelper.GetImageHeaderByExtFileImg(ext);
                if (extImageHeader != mediaType)
                {
                    result.IsError = true;
                    result.AppendLine(STRUtils.Format(SR.ImageGalleryEntity_ExtensionDisjointed, imageGalleryEntity.FileObject.MediaType, imageGalleryEntity.FileName));
                    return;
                }
            }
            else if (mediaType == EnumImageHeader.NotSupported)
            {
                result.IsError = true;
                result.AppendLine(STRUtils.Format(SR.ImageGalleryEntity_ExtensionDisjointed, imageGalleryEntity.FileObject.MediaType, imageGalleryEntity.FileName));
                return; 
            }
        }
        #endregion
    }
}
