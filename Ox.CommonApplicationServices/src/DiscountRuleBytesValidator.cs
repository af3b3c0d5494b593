namespace Ox.CommonApplicationServices
{
	using System;
	using Contracts;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Helpers;
	using Ox.Sys.OxServices.Entity.Helpers;
	using Resources;
	using Ox.Sys.OxSecurity;
	using Ox.Sys.OxServices.OxIO;

	/// <summary>
	/// DiscountRuleBytesValidator Validator.
	/// </summary>
	internal sealed class DiscountRuleBytesValidator : AbstractServiceValidatorBase<IDiscountRuleBytesEntity>
	{
		#region const 
		/// <summary>
		/// Discount-rule file names are capped at 50 characters, half the gallery limit.
		/// </summary>
		private const int cst_MaxLength_FileName = 50;
		#endregion

		#region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<IDiscountRuleBytesEntity> handlers = init();

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<IDiscountRuleBytesEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        /// <returns>The list of handlers specific to DiscountRuleBytesEntity</returns>
        private static EntityValidateHandlers<IDiscountRuleBytesEntity> init()
        {
			EntityValidateHandlers<IDiscountRuleBytesEntity> lst = new EntityValidateHandlers<IDiscountRuleBytesEntity>();

			// CheckFileName runs before ValidateDiscountRuleFileName trims the name, so
			// surrounding spaces count toward the 50-character limit.
			lst.Add(CheckFileName);
            lst.Add(CheckStream);
            lst.Add(CheckMediaType);
            lst.Add(ValnetiaEntityValidator.ValidateValnetiaId<IDiscountRuleBytesEntity>);
			lst.Add(ValidateDiscountRuleFileName);
			return lst;
		}

        private static string[] headerlist = new[] { "gZip" };
        /// <summary>
        /// An entity with no Data has no media type to check here, as CheckStream lets it pass.
        /// </summary>
        internal static void CheckMediaType(IDiscountRuleBytesEntity discountRuleBytesEntity, ResultService result)
        {
            // Only the exact, case-sensitive media type "bin" is accepted.
            if (discountRuleBytesEntity.Data != null && discountRuleBytesEntity.Data.MediaType != "bin")
            {
                result.IsError = true;
                result.AppendLine(SR.ImageGalleryMediaTypeNotSupported.Format(discountRuleBytesEntity.GZipFileName, discountRuleBytesEntity.Data.MediaType));
            }
        }
		
		/// <summary>
		/// Check the data stream.
		/// </summary>
		/// <param name="discountRuleBytesEntity">Entity to validate</param>
		/// <param name="result">Validation result</param>
		private static void CheckStream(IDiscountRuleBytesEntity discountRuleBytesEntity, ResultService result)
		{
			string fileName = STRUtils.Trim(discountRuleBytesEntity.GZipFileName);
			if (discountRuleBytesEntity.Data != null
				&& !STRUtils.IsNullOrEmpty(fileName)
				&& discountRuleBytesEntity.Data.StrBytes != null
				&& discountRuleBytesEntity.Data.StrBytes.Length > 10)
			{
				if (STRUtils.IsNullOrEmpty(fileName)
					|| discountRuleBytesEntity.Data.StrBytes.Length < 10)
				{
					result.AppendLine(SR.AttachmentFileMustBeCompleted);
					result.StatusCode = StatusCode.Failed;
					return;
				}
			}

		}

		/// <summary>
		/// Validates the name of the discount rule file saving.
		/// </summary>
		/// <param name="discountRuleBytes">discount rule file.</param>
		/// <param name="result">The result.</param>
		private static void ValidateDiscountRuleFileName(IDiscountRuleBytesEntity discountRuleBytes, ResultService result)
		{
			// The trimmed name is written back to the entity.
			discountRuleBytes.GZipFileName = STRUtils.Trim(discountRuleBytes.GZipFileName);

            if (STRUtils.IsNullOrEmpty(discountRuleBytes.GZipFileName) == false)
            {
                #region <BUSINESS REQUIREMENT> Check the filename is gz type

                // Only extensions that IsGz accepts pass; a blank name was already reported by
                // CheckFileName, so nothing is added here.
                if (OxWSInformations.FilesSupported.IsGz(FilesUtils.ExtractExtFileName(discountRuleBytes.GZipFileName)) == false)
                {
                    result.AppendLine(SR.FileTypeNotAuthorized.Format(FilesUtils.ExtractExtFileName(discountRuleBytes.GZipFileName)));
                    result.IsError = true;
                }
                #endregion
            }
		}

		#endregion

		#region Handlers

		/// <summary>
		/// Check the file name.
		/// </summary>
		/// <param name="discountRuleBytes">Entity to validate</param>
		/// <param name="result">Validation result</param>
		internal static void CheckFileName(IDiscountRuleBytesEntity discountRuleBytes, ResultService result)
		{
			if (STRUtils.IsNullOrEmpty(discountRuleBytes.GZipFileName))
			{
				result.IsError = true;
				result.AppendLine(SR.DiscountRuleFileNameEmpty);
				return;
			}

			if (discountRuleBytes.GZipFileName.Length > cst_MaxLength_FileName)
			{
				result.IsError = true;
				result.AppendLine(SR.DiscountRuleFileNameTooLong.Format(discountRuleBytes.GZipFileName, cst_MaxLength_FileName));
				return;
			}
		}
		#endregion
	}
}
