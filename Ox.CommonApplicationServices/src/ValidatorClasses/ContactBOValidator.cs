/*
 * Validates a contact entity and its nested address, collecting all messages into one
 * ResultService. The constructor takes a resource key for the entity name and a mandatory flag. It
 * creates one AddressBOValidator with the same key and registers handlers, which ValidateHandlers
 * returns to the base class. The flag decides only two things: whether a null contact is an error
 * and whether Phone must be filled. Title, FirstName and LastName are required for any non-null
 * contact, while Company is only length-checked. The nested validator checks the address, and its
 * result is copied in only when it is not OK.
 */
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.ValidatorClasses
{
    /// <summary>
    /// The service validator for a contact
    /// </summary>
    internal sealed class ContactBOValidator : AbstractServiceValidatorBase<IContactBO>
    {
        /// <summary>
        /// The max size for a company name (50)
        /// </summary>
        private const int cst_CompanyLength = 50;

        /// <summary>
        /// The max size for a title (30)
        /// </summary>
        private const int cst_Title = 30;

        /// <summary>
        /// The max size for a first name (30)
        /// </summary>
        private const int cst_FirstNameLength = 30;

        /// <summary>
        /// The max size for a phone (30)
        /// </summary>
        private const int cst_Phone = 30;

        /// <summary>
        /// The max siez for a last name (50)
        /// </summary>
        private const int cst_LastNameLength = 50;

        /// <summary>
        /// A per-instance list, because its delegates are bound to instance methods that read this
        /// object's mandatory flag, srName and nested validator.
        /// </summary>
        EntityValidateHandlers<IContactBO> handlers;
        /// <summary>
        /// When false, a null contact passes and a blank phone is accepted. When true, both are
        /// errors.
        /// </summary>
        private bool mandatory;
        private string srName;
        /// <summary>
        /// Created once in the constructor and reused for every contact's address.
        /// </summary>
        AddressBOValidator validator;

        private string SREntityName
        {
            // Resolved from the SR resources on each access, in the same way as in
            // AddressBOValidator, and used only in mandatory-field messages.
            get { return Ox.CommonApplicationServices.Resources.SR.ResourceManager.GetString(srName); }
        }

        #region Internal Members

        /// <summary>
        /// Null or empty passes. More than 50 characters adds LastNameTooLong with the value and
        /// the limit and marks the result Failed.
        /// </summary>
        internal static void ValidLastName(string lastName, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(lastName) && lastName.Length > cst_LastNameLength)
            {
                result.AppendLine(
                    STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.LastNameTooLong,
                                    lastName, cst_LastNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        /// <summary>
        /// The phone limit is 30 characters. This check runs whether or not the phone is mandatory.
        /// </summary>
        internal static void ValidPhone(string phone, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(phone) && phone.Length > cst_Phone)
            {
                result.AppendLine(
                    STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.PhoneTooLong,
                                    phone, cst_Phone));
                result.StatusCode = StatusCode.Failed;
            }
        }
        /// <summary>
        /// Company shares the 50-character limit with last name, so a 51-character company name
        /// fails.
        /// </summary>
        internal static void ValidCompany(string company, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(company) && company.Length > cst_CompanyLength)
            {
                result.AppendLine(
                    STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.CompanyTooLong,
                                    company, cst_CompanyLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        /// <summary>
        /// Title and first name both allow at most 30 characters, so a 31-character value fails and
        /// a null or empty one passes.
        /// </summary>
        internal static void ValidTitle(string title, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(title) && title.Length > cst_Title)
            {
                result.AppendLine(
                    STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ContactTitleTooLong,
                                    title, cst_Title));
                result.StatusCode = StatusCode.Failed;
            }
        }
        internal static void ValidFirstName(string firstName, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(firstName) && firstName.Length > cst_FirstNameLength)
            {
                result.AppendLine(
                    STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.FirstNameTooLong,
                                    firstName, cst_FirstNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        #endregion

        #region Base override members

        protected override EntityValidateHandlers<IContactBO> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion

        /// <summary>
        /// Company is optional, so only its length is checked. A null contact is left to
        /// ValidateContactBOInstance.
        /// </summary>
        private void ValidateCompany(IContactBO contact, ResultService result)
        {
            if (contact == null)
                return;

            ValidCompany(contact.Company, result);
        }

        private void ValidateTitle(IContactBO contact, ResultService result)
        {
            if (contact == null)
                return;

            // Title is required for every non-null contact, whatever the mandatory flag. A blank
            // value returns before the 30-character check, so it gets only the mandatory message.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(contact.Title))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactTitleMandatory, SREntityName));
                result.StatusCode = StatusCode.Failed;
                return;
            }

            ValidTitle(contact.Title, result);
        }

        private void ValidateFirstName(IContactBO contact, ResultService result)
        {
            if (contact == null)
                return;

            // A blank first name returns after the mandatory message, so the 30-character check
            // only ever sees real text.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(contact.FirstName))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactFirstNameMandatory, SREntityName));
                result.StatusCode = StatusCode.Failed;
                return;
            }

            ValidFirstName(contact.FirstName, result);
        }

        private void ValidatePhone(IContactBO contact, ResultService result)
        {
            if (contact == null)
                return;

            // Unlike the other required fields, a missing phone does not return early. The
            // mandatory message is added and ValidPhone still runs, but that adds a second message
            // only for a whitespace-only value over 30 characters. When mandatory is false, a
            // blank phone passes.
            if (mandatory)
                if (STRUtils.IsNullOrEmptyOrWhiteSpace(contact.Phone))
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactPhoneMandatory, SREntityName));
                    result.StatusCode = StatusCode.Failed;
                }

            ValidPhone(contact.Phone, result);
        }

        private void ValidateLastName(IContactBO contact, ResultService result)
        {
            if (contact == null)
                return;

            // Last name is always required for a non-null contact and then limited to 50
            // characters.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(contact.LastName))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactLastNameMandatory, SREntityName));
                result.StatusCode = StatusCode.Failed;
                return;
            }

            ValidLastName(contact.LastName, result);
        }

        private void ValidateContactBOInstance(IContactBO contact, ResultService result)
        {
            // This is the only place a null contact is reported, and only when mandatory is true.
            // All other handlers skip a null contact, so a missing optional contact produces no
            // message at all.
            if (contact == null)
                if (mandatory)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactMandatory, SREntityName));
                    result.StatusCode = StatusCode.Failed;
                }
        }

        private void ValidateAddress(IContactBO contact, ResultService result)
        {
            // A null contact returns without touching the nested validator. Otherwise
            // contact.Address is passed unchanged, even when null, and AddressBOValidator's
            // ValidateAddressBOInstance is the handler that reports a missing address.
            if (contact == null)
                return;

            // The first argument is passed as null. The returned result is disposed when the block
            // ends, and SetResult copies it into this result only on failure, so a passing address
            // leaves this result untouched.
            using (IResult aresult = validator.Validate(null, contact.Address))
            {
                if (!aresult.IsOk)
                    result.SetResult(aresult);
            }
        }

        /// <summary>
        /// The nested validator is created before the handlers, so ValidateAddress finds it set.
        /// AddressBOValidator takes no mandatory flag, so its required address fields apply to any
        /// contact that is present, even an optional one.
        /// </summary>
        public ContactBOValidator(string srName, bool mandatory)
        {
            validator = new AddressBOValidator(srName);
            this.mandatory = mandatory;
            this.srName = srName;

            handlers = new EntityValidateHandlers<IContactBO>();
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateContactBOInstance));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateCompany));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateTitle));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateFirstName));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateLastName));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidatePhone));
            handlers.Add(new ValidateHandler<IContactBO, ResultService>(ValidateAddress));
        }
    }
}
