/*
 * Queued email message: subject, header, intro and body text, importance, priority and message
 * format enums, and a nullable send date; the entity is disposable.
 */
using System;
using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IEmailQueueEntity : IEntity, System.IDisposable
    {
        string Body { get; set; }

        string Header { get; set; }

        string Intro { get; set; }

        EmailImportance Importance { get; set; }

        EmailPriority Priority { get; set; }

        EmailMessageFormat MessageFormat { get; set; }

        DateTime? SendDate { get; set; }

        string Subject { get; set; }

    }
}
