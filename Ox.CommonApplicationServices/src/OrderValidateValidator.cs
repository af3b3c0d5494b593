/*
 * Declares a validator for IOrderValidateEntity. Its static handler list runs two length checks,
 * on the cheque number and the notes, followed by the shared Valnetia id check. Each length check
 * appends a formatted message and sets StatusCode to Failed when the limit is exceeded.
 */
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Validates the cheque number and notes on an order, plus the shared Valnetia id.
    /// </summary>
    internal sealed class OrderValidateValidator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity>
    {
        /// <summary>
        /// Declared above the constants it depends on, which is fine because const values are fixed
        /// at compile time and are not assigned during static initialization.
        /// </summary>
        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity> handlers = init();

        /// <summary>
        /// Inclusive limits: a 40-character cheque number passes and 41 fails. Notes allow up to
        /// 200 characters.
        /// </summary>
        private const int cst_ChequeNumber = 40;
        private const int cst_Notes = 200;

        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// The cheque number is checked first, then the notes, then the Valnetia id through the
        /// generic helper instantiated for this entity type.
        /// </summary>
        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity, Ox.Sys.OxServices.ResultService>(ValidateChequeNumber));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity, Ox.Sys.OxServices.ResultService>(ValidateNotes));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity, Ox.Sys.OxServices.ResultService>(Ox.Sys.OxServices.Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId<Ox.CommonApplicationServices.Contracts.IOrderValidateEntity>));
            return entityValidateHandlers;
        }

        /// <summary>
        /// A null or empty cheque number is not checked. An overlong one yields a message built
        /// from the number itself and the limit.
        /// </summary>
        private static void ValidateChequeNumber(Ox.CommonApplicationServices.Contracts.IOrderValidateEntity orderValidateEntity, ResultService result)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(orderValidateEntity.ChequeNumber) && orderValidateEntity.ChequeNumber.Length > cst_ChequeNumber)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderChequeNumberTooLong, orderValidateEntity.ChequeNumber, cst_ChequeNumber));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Same rule for notes. For example, a 201-character note fails and its full text is passed
        /// into the message.
        /// </summary>
        private static void ValidateNotes(Ox.CommonApplicationServices.Contracts.IOrderValidateEntity orderValidateEntity, ResultService result)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(orderValidateEntity.Notes) && orderValidateEntity.Notes.Length > cst_Notes)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderNotesTooLong, orderValidateEntity.Notes, cst_Notes));
                result.StatusCode = StatusCode.Failed;
            }
        }
    }
}
