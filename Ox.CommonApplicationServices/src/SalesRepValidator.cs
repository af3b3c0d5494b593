/*
 * Checks a sales rep before it is stored by running four field handlers plus the shared Valnetia
 * id check. Each handler appends messages to the same ResultService and sets its status to Failed.
 * Every field here is mandatory: a missing value yields one message and stops that field's checks,
 * while a present value is checked against its length limit. The handler list is built once in
 * init and exposed through the ValidateHandlers override.
 */
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    internal sealed class SalesRepValidator : AbstractServiceValidatorBase<ISalesRepEntity>
    {
        private const int cst_SalesRepFirstNameLength = 30;
        private const int cst_SalesRepLastNameLength = 50;

        /// <summary>
        /// Public, unlike the other limits, so code outside this class can read the email limit. It
        /// is also the limit passed to the email pattern check.
        /// </summary>
        public const int cst_SalesRepEmailLength = 255;
        private const int cst_SalesRepSalesRepCode = 10;

        private static readonly EntityValidateHandlers<ISalesRepEntity> handlers = init();

        private static EntityValidateHandlers<ISalesRepEntity> init()
        {
            EntityValidateHandlers<ISalesRepEntity> initResult = new EntityValidateHandlers<ISalesRepEntity>();
            initResult.Add(ValidateFirstName);
            initResult.Add(ValidateLastName);
            initResult.Add(ValidateEmail);
            initResult.Add(ValidateSalesRepCode);
            initResult.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return initResult;
        }

        private static void ValidateFirstName(ISalesRepEntity salesRep, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(salesRep.FirstName))
            {
                result.AppendLine(SR.SalesRepFirstNameMandatory);
                result.StatusCode = StatusCode.Failed;
                return;
            }
            // The limit is inclusive: 30 characters pass and 31 fail.
            if (salesRep.FirstName.Length > cst_SalesRepFirstNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepFirstNameTooLong, salesRep.FirstName, cst_SalesRepFirstNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Same pattern as the first name, with a limit of 50.
        /// </summary>
        private static void ValidateLastName(ISalesRepEntity salesRep, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(salesRep.LastName))
            {
                result.AppendLine(SR.SalesRepLastNameMandatory);
                result.StatusCode = StatusCode.Failed;
                return;
            }
            if (salesRep.LastName.Length > cst_SalesRepLastNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepLastNameTooLong, salesRep.LastName, cst_SalesRepLastNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// An over-long address does not return early. It goes on to the pattern check, so it can
        /// collect both a length message and an invalid-address message.
        /// </summary>
        private static void ValidateEmail(ISalesRepEntity salesRep, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(salesRep.Email))
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepEmailMandatory));
                result.StatusCode = StatusCode.Failed;
                return;
            }
            if (salesRep.Email.Length > cst_SalesRepEmailLength)
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepEmailTooLong, salesRep.Email, cst_SalesRepEmailLength));
                result.StatusCode = StatusCode.Failed;
            }

            if (!RegexUtils.IsValidEMailAddress(salesRep.Email, cst_SalesRepEmailLength))
            {
                result.AppendLine(STRUtils.Format(SR.InvalidEmail, salesRep.Email));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A missing code stops here with one message. Otherwise up to 10 characters are accepted,
        /// so 'ABCDEFGHIJK', at 11 characters, fails.
        /// </summary>
        private static void ValidateSalesRepCode(ISalesRepEntity salesRep, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(salesRep.Code))
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepCodeMandatory));
                result.StatusCode = StatusCode.Failed;
                return;
            }
            if (salesRep.Code.Length > cst_SalesRepSalesRepCode)
            {
                result.AppendLine(STRUtils.Format(SR.SalesRepSalesRepCodeTooLong, salesRep.Code, cst_SalesRepSalesRepCode));
                result.StatusCode = StatusCode.Failed;
            }
        }

        protected override EntityValidateHandlers<ISalesRepEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
