/*
 * Order progress state log entry linked by OrderID, combining the new state, a comment, action
 * flags, an optional attachment and invoice data. Files are carried as binary stream objects next
 * to their file names, and five replace-field slots carry extra values.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.OxIO;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateLogEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
        int OrderID { get; set; }

        DateTime Date { get; set; }

        Nullable<int> ProgressStateID { get; set; }

        string ProgressStateMnemonicName { get; set; }

        string Comment { get; set; }

        bool Publish { get; set; }

        bool SendEmail { get; set; }

        bool UpdateOrderProgressState { get; set; }

        string AttachmentFileName { get; set; }

        IBinStreamObject Attachment { get; set; }

        string InvoiceID { get; set; }

        string InvoiceFileName { get; set; }

        IBinStreamObject Invoice { get; set; }

        DateTime? InvoiceDate { get; set; }

        IReplaceFieldEntity ReplaceField1 { get; set; }

        IReplaceFieldEntity ReplaceField2 { get; set; }

        IReplaceFieldEntity ReplaceField3 { get; set; }

        IReplaceFieldEntity ReplaceField4 { get; set; }

        IReplaceFieldEntity ReplaceField5 { get; set; }

        /// <summary>
        /// Nullable, unlike the plain bool flags above, so callers can leave it unset.
        /// </summary>
        bool? CreateInvoice { get; set; }

        bool? LockOrder { get; set; }

        bool? SendSMS { get; set; }
        string CommentSMS { get; set; }
    }
}
