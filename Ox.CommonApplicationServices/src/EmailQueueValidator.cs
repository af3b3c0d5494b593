/*
 * Validates a queued email entity by rejecting it when its subject or body is blank, when its
 * subject exceeds cst_EmailSubject characters, or when its send date lies before today. The single
 * handler, ValidateEmailQueue, is put into a static handler list once, and the list is exposed to
 * the base class through ValidateHandlers. Each failing check appends its own message and sets the
 * status to Failed, so one entity can report several problems.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices
{
    internal sealed class EmailQueueValidator
        : AbstractServiceValidatorBase<IEmailQueueEntity>
    {
        /// <summary>
        /// Upper bound on subject length in characters; 255 passes, 256 fails.
        /// </summary>
        public const int cst_EmailSubject = 255;

        /// <summary>
        /// Built once for the type and shared by every instance of this validator.
        /// </summary>
        private static EntityValidateHandlers<IEmailQueueEntity> handlers = init();

        private static EntityValidateHandlers<IEmailQueueEntity> init()
        {
            EntityValidateHandlers<IEmailQueueEntity> retunedEntityValidateHandler =
                new EntityValidateHandlers<IEmailQueueEntity>();

            retunedEntityValidateHandler.Add(ValidateEmailQueue);

            return retunedEntityValidateHandler;
        }

        private static void ValidateEmailQueue(IEmailQueueEntity emailQueueEntity, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(emailQueueEntity.Subject))
            {
                result.AppendLine(STRUtils.Format(Resources.SR.EmailSubjectEmpty));
                result.StatusCode = StatusCode.Failed;
            }
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(emailQueueEntity.Body))
            {
                result.AppendLine(STRUtils.Format(Resources.SR.EmailBodyEmpty));
                result.StatusCode = StatusCode.Failed;
            }
            // Unlike the blank check above, this uses IsNullOrEmpty, so a 300-space subject gets
            // both the empty and the too-long message.
            if (!STRUtils.IsNullOrEmpty(emailQueueEntity.Subject) && emailQueueEntity.Subject.Length > cst_EmailSubject)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.EmailSubjectTooLong, emailQueueEntity.Subject, cst_EmailSubject));
                result.StatusCode = StatusCode.Failed;
            }
            // A null SendDate skips the check. DateTime.Today is midnight, so a date earlier
            // today, such as 08:00 against 00:00, still passes.
            if (emailQueueEntity.SendDate != null && emailQueueEntity.SendDate < DateTime.Today)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.InvalidSendDate, emailQueueEntity.SendDate, cst_EmailSubject));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// The base class reads its validation handlers from this property.
        /// </summary>
        protected override EntityValidateHandlers<IEmailQueueEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
