/*
 * Validates a product-attributes entity made of a free text attribute and two multiple-attribute
 * groups. Three handlers run over it: the text length check, a check applied to each of the two
 * groups, and the shared ValnetiaEntityValidator.ValidateValnetiaId. The checks trim text in place
 * before measuring it, so validating also changes the entity passed in. Each problem is appended
 * to the ResultService and sets its StatusCode to Failed.
 */
namespace Ox.CommonApplicationServices
{
	#region Namespace
	#region Using

    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity.Helpers;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;
    using IxdeNia.Sys.Utils;
    using Ox.CommonApplicationServices.ValidatorClasses;
    
	#endregion Using
	#endregion Namespace

	internal sealed class ProductAttributesValidator : AbstractServiceValidatorBase<IProductAttributesEntity>
	{
		#region Private Methods
        /// <summary>
        /// Length limits for the text attribute, the group name, the attribute code and the
        /// displayed text.
        /// </summary>
        private const short cst_CustomFieldName = 50;
        private const short cst_AttributeName = 50;
        private const short cst_AttributeCode = 10;
        private const short cst_DisplayedText = 50;

        static EntityValidateHandlers<IProductAttributesEntity> init()
        {
            EntityValidateHandlers<IProductAttributesEntity> handlers = new EntityValidateHandlers<IProductAttributesEntity>();
            // Registration order is the text attribute first, then both groups, then the
            // identifier check.
            handlers.Add(new ValidateHandler<IProductAttributesEntity, ResultService>(ValidateCustomFieldName));
            handlers.Add(new ValidateHandler<IProductAttributesEntity, ResultService>(ValidateMultipleAttributes));
            handlers.Add(new ValidateHandler<IProductAttributesEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId));
           
            return handlers;
        }

		#endregion Private Methods

		#region Protected Methods and Properties
		/// <summary>
		/// Built once by init and shared by all instances.
		/// </summary>
		static EntityValidateHandlers<IProductAttributesEntity> handlers = init();
		protected override EntityValidateHandlers<IProductAttributesEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}
		#endregion Protected Methods and Properties

        private static void ValidateCustomFieldName(IProductAttributesEntity productAttributesEntity, ResultService result)
        {
            //Strips the whitespaces of the custom field name
            if (productAttributesEntity.TextAttribute != null)
                productAttributesEntity.TextAttribute.Text = STRUtils.Trim(productAttributesEntity.TextAttribute.Text);
            // Length is measured after trimming, so "  abc  " counts as 3 characters, and a null
            // or empty text passes.
            if (productAttributesEntity.TextAttribute != null && STRUtils.IsNullOrEmpty(productAttributesEntity.TextAttribute.Text) == false)
                if (productAttributesEntity.TextAttribute.Text.Length > cst_CustomFieldName)
                {
                    result.AppendLine(STRUtils.Format(SR.AttributeTextTooLong, productAttributesEntity.TextAttribute.Text, cst_CustomFieldName));
                    result.StatusCode = StatusCode.Failed;
                }
        }

        /// <summary>
        /// Checks one multiple-attribute group and skips a null group. Each failure returns at
        /// once, so a group reports at most one message, and attributes visited before the failing
        /// one stay trimmed.
        /// </summary>
        internal static void ValidateMultipleAttribute(IProductMultipleAttributeEntity productMultipleAttributeEntity, ResultService result)
        {
            if (productMultipleAttributeEntity != null)
            {
                if (STRUtils.IsNullOrEmpty(productMultipleAttributeEntity.Name) == false)
                    if (productMultipleAttributeEntity.Name.Length > cst_AttributeName)
                    {
                        result.AppendLine(STRUtils.Format(SR.AttributeNameTooLong, productMultipleAttributeEntity.Name, cst_AttributeName));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }
                // Every attribute must have displayed text after trimming. Its code may be empty
                // but no longer than 10, and its displayed text no longer than 50.
                foreach (Attribute productMultipleAttribute in productMultipleAttributeEntity.Attributes)
                {
                    //Strips the whitespaces of the attribute text
                    productMultipleAttribute.DisplayedText = STRUtils.Trim(productMultipleAttribute.DisplayedText);
                    // Whitespace-only text becomes empty after the trim above and fails here.
                    if (STRUtils.IsNullOrEmpty(productMultipleAttribute.DisplayedText) == true)
                    {
                        result.AppendLine(STRUtils.Format(SR.DisplayedTextNotFilled));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }

                    if (STRUtils.IsNullOrEmpty(productMultipleAttribute.AttributeCode) == false)
                        if (productMultipleAttribute.AttributeCode.Length > cst_AttributeCode)
                        {
                            result.AppendLine(STRUtils.Format(SR.AttributeCodeTooLong, productMultipleAttribute.AttributeCode, cst_AttributeCode));
                            result.StatusCode = StatusCode.Failed;
                            return;
                        }
                    if (STRUtils.IsNullOrEmpty(productMultipleAttribute.DisplayedText) == false)
                        if (productMultipleAttribute.DisplayedText.Length > cst_DisplayedText)
                        {
                            result.AppendLine(STRUtils.Format(SR.AttributeDisplayedTextTooLong, productMultipleAttribute.DisplayedText, cst_DisplayedText));
                            result.StatusCode = StatusCode.Failed;
                            return;
                        }

                }
                // Only reached when the name and every attribute have passed; the limit itself is
                // decided by the group's MaxIsReached.
                if (productMultipleAttributeEntity.MaxIsReached())
                {
                    result.AppendLine(STRUtils.Format(SR.AttributeMaxIsReached));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
        }

        /// <summary>
        /// The two groups are checked independently, so each can add its own message to the same
        /// result.
        /// </summary>
        private static void ValidateMultipleAttributes(IProductAttributesEntity productAttributesEntity, ResultService result)
        {
            //First attribute
            ValidateMultipleAttribute(productAttributesEntity.MultipleAttribute1, result);
            //Second attribute
            ValidateMultipleAttribute(productAttributesEntity.MultipleAttribute2, result); 
        }
    }
}
