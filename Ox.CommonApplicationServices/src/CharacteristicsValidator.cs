/*
 * Checks a product's characteristics entity and records every problem rather than stopping at the
 * first. One static handler list, built once when the class is initialised, holds the identity
 * check and then the length and count checks. The base validator reaches that list through the
 * ValidateHandlers override. Each failing rule appends a message line to the shared ResultService
 * and sets the status to Failed with sub-code 1002, so one call can leave several messages while
 * the status values stay the same.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Validate product characteristics entity
	/// </summary>
	[Serializable]
	internal sealed class CharacteristicsValidator : AbstractServiceValidatorBase<ICharacteristicsEntity>
	{
		#region private consts
		// database length for characteristic label
		private const int cst_NameLength = 50;

		// database length for characteristic output
		private const int cst_ValueLength = 70;

		// database length for characteristic name
		private const int cst_SysNameLength = 50;

		// database length for characteristic value code
		private const int cst_ValueCodeLength = 10;
		#endregion

		#region private methods

		/// <summary>
		/// Validates length of characteristic parameters
		/// </summary>
		/// <param name="characteristics">characteristics</param>
		/// <param name="result">result</param>
		private static void ValidateLenght(ICharacteristicsEntity characteristics, ResultService result)
		{
			// An empty entity does not return here, so the count check and the loop over
			// characteristics still run and more messages can follow.
			if (characteristics.IsEmpty)
			{
				result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + CommonApplicationServices.Resources.SR.CharacteristicsNotDefined);
				result.StatusCode = StatusCode.Failed;
				result.StatusSubCode = 1002;
			}

			// The number of characteristics is capped with the same 50 used for label length; for
			// example, 51 characteristics give one CharacteristicsMax message.
			if (characteristics.Count > cst_NameLength)
			{
				result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsMax, cst_NameLength));
				result.StatusCode = StatusCode.Failed;
				result.StatusSubCode = 1002;
			}

			// This is the 1-based position of the current characteristic, used only in the
			// missing-name message, so the first entry is reported as 1.
			int i = 1;
			foreach (ICharacteristicEntity characteristic in characteristics.Characteristics)
			{
				#region name should be filled
				// A characteristic passes this rule when either Name or SysName has a non-blank
				// value; it fails only when both are blank.
				if (characteristic.Name.IsNullOrEmptyOrWhiteSpace() && characteristic.SysName.IsNullOrEmptyOrWhiteSpace())
				{
					result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsNameUndefined, i));
					result.StatusCode = StatusCode.Failed;
					result.StatusSubCode = 1002;
				}
				#endregion

				#region values are too many
				// More than 300 values fails, and otherwise more than 300 value codes fails;
				// because of the else, a characteristic over both limits still gets one message,
				// not two.
				if (characteristic.Values != null && characteristic.Values.Length > 300)
				{
					result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsValueMax, 300));
					result.StatusCode = StatusCode.Failed;
					result.StatusSubCode = 1002;
				}

				else if (characteristic.ValueCodes != null && characteristic.ValueCodes.Length > 300)
				{
					result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsValueMax, 300));
					result.StatusCode = StatusCode.Failed;
					result.StatusSubCode = 1002;
				}
				#endregion

				#region name is too long
				// Null names are skipped here; a 51-character name fails and a 50-character name
				// passes.
				if (characteristic.Name != null && characteristic.Name.Length > cst_NameLength)
				{
					result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicNameTooLong, characteristic.Name, cst_NameLength));
					result.StatusCode = StatusCode.Failed;
					result.StatusSubCode = 1002;
				}

				// SysName is checked against the same 50-character limit.
				if (characteristic.SysName != null && characteristic.SysName.Length > cst_NameLength)
				{
					result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicSysNameTooLong, characteristic.SysName, cst_SysNameLength));
					result.StatusCode = StatusCode.Failed;
					result.StatusSubCode = 1002;
				}
				#endregion

				#region value is too long
				if (characteristic.Values != null)
				{
					foreach (string value in characteristic.Values)
					{
						// Each value over 70 characters adds its own message, so three long values
						// in one characteristic produce three lines; null entries are skipped.
						if (value != null && value.Length > cst_ValueLength)
						{
							result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsValueTooLong, value, cst_ValueLength));
							result.StatusCode = StatusCode.Failed;
							result.StatusSubCode = 1002;
						}
					}
				}
				#endregion

				#region value code is too long
				if (characteristic.ValueCodes != null)
				{
					foreach (string valuecode in characteristic.ValueCodes)
					{
						// Value codes are limited to 10 characters each, with one message per
						// offending code; null codes are skipped.
						if (valuecode != null && valuecode.Length > cst_ValueCodeLength)
						{
							result.AppendLine(InnerProductValidator.ProductIdentity(characteristics) + STRUtils.Format(CommonApplicationServices.Resources.SR.CharacteristicsValueCodeTooLong, valuecode, cst_ValueCodeLength));
							result.StatusCode = StatusCode.Failed;
							result.StatusSubCode = 1002;
						}
					}
				}
				#endregion
				// The increment at the end of the loop body keeps i in step with the
				// characteristic just checked.
				++i;
			}
		}

		/// <summary>
		/// Validates product identification
		/// </summary>
		/// <param name="characteristics">characteristic entity</param>
		/// <param name="result">result</param>
		private static void ValidateIdentifProduct(ICharacteristicsEntity characteristics, ResultService result)
		{
			//check for productID and ItemSKU not empty
			if (!characteristics.OxId.HasValue && characteristics.ItemSKU.IsNullOrEmptyOrWhiteSpace())
			{
				// This fails only when there is neither an OxId nor a non-blank ItemSKU; unlike
				// the other messages, this one has no ProductIdentity prefix.
				result.AppendLine(CommonApplicationServices.Resources.SR.ProductIDNotDefined);
				result.StatusCode = StatusCode.Failed;
				result.StatusSubCode = 1002;
			}
		}
		#endregion

		#region Mandatory Functions
		/// <summary>
		/// Init caracteristic validator handler
		/// </summary>
		/// <returns>characteristic validator</returns>
		private static EntityValidateHandlers<ICharacteristicsEntity> init()
		{
			// This runs once to initialise the static handlers field, so every validator instance
			// shares this list.
			var handler = new EntityValidateHandlers<ICharacteristicsEntity>();
			handler.Add(new ValidateHandler<ICharacteristicsEntity, ResultService>(ValidateIdentifProduct));
			handler.Add(new ValidateHandler<ICharacteristicsEntity, ResultService>(ValidateLenght));
			return handler;
		}

		/// <summary>
		/// Gets validator handlers
		/// </summary>
		protected override EntityValidateHandlers<ICharacteristicsEntity> ValidateHandlers
		{
			// Returns the shared static list instead of building a new one on each call.
			get { return handlers; }
		}
		#endregion
		#region Static

		/// <summary>
		/// The current entity handlers
		/// </summary>
		private static readonly EntityValidateHandlers<ICharacteristicsEntity> handlers = init();
		#endregion
	}
}
