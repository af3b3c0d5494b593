/*
 * Validates a file gallery entity through a fixed list of handlers built once by the static init
 * method and exposed to the base validator through the ValidateHandlers property. The handlers
 * check the file name's presence and length, the attached stream, the Valnetia id, the file name's
 * form, type and size, and the display name. Failures are appended as messages to the shared
 * ResultService. Some failures set IsError and others set StatusCode to Failed. ValidateFileName
 * also rewrites the entity's FileName, so the entity leaves validation changed.
 */
namespace Ox.CommonApplicationServices
{
	using System;
	using Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity.Helpers;
	using Ox.Sys.OxServices.OxIO;
	using Ox.Sys.OxSecurity;
	using Resources;

	/// <summary>
	/// FileGallery Validator.
	/// </summary>
	internal sealed class FileGalleryValidator : AbstractServiceValidatorBase<IFileGalleryEntity>
	{
		#region const 
		/// <summary>
		/// A file name may be up to 100 characters; exactly 100 passes and 101 fails.
		/// </summary>
		private const int cst_MaxLength_FileName = 100;
		private const int cst_NameLength = 100;
		#endregion

		#region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<IFileGalleryEntity> handlers = init();

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<IFileGalleryEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        /// <returns>The list of handlers specific to FileGalleryEntity</returns>
        private static EntityValidateHandlers<IFileGalleryEntity> init()
        {
			EntityValidateHandlers<IFileGalleryEntity> lst = new EntityValidateHandlers<IFileGalleryEntity>();
            // CheckFileName is added before ValidateFileName, so it sees the name before it is
            // trimmed or rewritten.
            lst.Add(CheckFileName);
            lst.Add(CheckStream);
            lst.Add(ValnetiaEntityValidator.ValidateValnetiaId<IFileGalleryEntity>);
			lst.Add(ValidateFileName);
			lst.Add(ValidateName);
			return lst;
		}

		/// <summary>
		/// Check the data stream.
		/// </summary>
		/// <param name="FileBytesValidatorEntity">Entity to validate</param>
		/// <param name="result">Validation result</param>
		private static void CheckStream(IFileGalleryEntity FileBytesValidatorEntity, ResultService result)
		{
			string filename = STRUtils.Trim(FileBytesValidatorEntity.FileName);
			if (FileBytesValidatorEntity.Data != null
				&& !STRUtils.IsNullOrEmpty(filename)
				&& FileBytesValidatorEntity.Data.StrBytes != null
				&& FileBytesValidatorEntity.Data.StrBytes.Length > 10)
			{
				if (STRUtils.IsNullOrEmpty(filename)
					|| FileBytesValidatorEntity.Data.StrBytes.Length < 10)
				{
					result.AppendLine(SR.AttachmentFileMustBeCompleted);
					result.StatusCode = StatusCode.Failed;
					return;
				}
			}

		}

		/// <summary>
		/// Validates the filename to save.
		/// </summary>
		/// <param name="fileBytes">File bytes.</param>
		/// <param name="result">The result.</param>
		private static void ValidateFileName(IFileGalleryEntity fileBytes, ResultService result)
		{
			// The trimmed name is stored back on the entity, so surrounding whitespace is gone
			// even when later checks fail.
			fileBytes.FileName = STRUtils.Trim(fileBytes.FileName);

			if (STRUtils.IsNullOrEmpty(fileBytes.FileName) == false)
			{
				#region <BUSINESS REQUIREMENT> Check the filename
				try
				{
					// The part before the extension is passed through TransformToFileName and the
					// original extension is appended back, so only the base name is reshaped.
					fileBytes.FileName = FilesUtils.ExtractFileNameSansExt(fileBytes.FileName).TransformToFileName(true, string.Empty) + FilesUtils.ExtractExtFileName(fileBytes.FileName);
				}
				catch
				{
					// Any failure while reshaping clears the name, so the blank-name check just
					// below reports it as invalid.
					fileBytes.FileName = null;
				}

				// A name with only an extension, or one cleared by the catch, leaves no base name
				// and ends the handler here.
				if (FilesUtils.ExtractFileNameSansExt(fileBytes.FileName).IsNullOrEmptyOrWhiteSpace())
				{
					result.AppendLine(SR.InvalidFileName);
					result.IsError = true;
					return;
				}

				if (OxWSInformations.FilesSupported.IsSuppoted(FilesUtils.ExtractExtFileName(fileBytes.FileName)) == false)
				{
					result.AppendLine(SR.FileTypeNotAuthorized.Format(FilesUtils.ExtractExtFileName(fileBytes.FileName)));
					result.IsError = true;
				}
				
				// The size limit is 10 * 1024 * 1024 = 10,485,760 bytes, checked only when Data
				// has a stream and is not marked valid.
				if (fileBytes.Data != null && fileBytes.Data.ManagerStream != null &&
					!fileBytes.Data.IsValid && fileBytes.Data.ManagerStream.Length > 10 * 1024 * 1024)
				{
					result.AppendLine(SR.FileSizeExceedsMax.Format(fileBytes.FileName));
					result.IsError = true;
				}
				#endregion
			}
		}

		/// <summary>
		/// Validates the name.
		/// </summary>
		/// <param name="fileBytes">The file bytes.</param>
		/// <param name="result">The result.</param>
		private static void ValidateName(IFileGalleryEntity fileBytes, ResultService result)
		{
			// A missing or whitespace-only name fails through StatusCode rather than IsError.
			if (fileBytes.Name.IsNullOrEmptyOrWhiteSpace())
			{
				result.AppendLine(SR.NameMandatory);
				result.StatusCode = StatusCode.Failed;
			}
			else
			{
				// With cst_NameLength at 100, a 100-character name passes and a 101-character one
				// fails.
				if (fileBytes.Name.Length > cst_NameLength)
				{
					result.AppendLine(SR.NameTooLong.Format(fileBytes.Name, cst_NameLength));
					result.StatusCode = StatusCode.Failed;
				}
			}
		}

		#endregion

		#region Handlers

		/// <summary>
		/// Check the file name.
		/// </summary>
		/// <param name="FileBytesValidator">Entity to validate</param>
		/// <param name="result">Validation result</param>
		internal static void CheckFileName(IFileGalleryEntity FileBytesValidator, ResultService result)
		{
			// Each failure returns at once, so at most one file-name message is added.
			if (STRUtils.IsNullOrEmpty(FileBytesValidator.FileName))
			{
				result.IsError = true;
				result.AppendLine(SR.FileNameEmpty);
				return;
			}

			if (FileBytesValidator.FileName.Length > cst_MaxLength_FileName)
			{
				result.IsError = true;
				result.AppendLine(SR.FileNameTooLong.Format(FileBytesValidator.FileName, cst_MaxLength_FileName));
				return;
			}
		}

        #endregion
	}
}
