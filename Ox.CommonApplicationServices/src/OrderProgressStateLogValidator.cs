namespace Ox.CommonApplicationServices
{
    #region Using Directives

    using System;

    using IxdeNia.Sys.Utils;

    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;

    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.Helpers;

    #endregion

    /// <summary>
    /// Traitement permettant de gérer les validations des entités statuts de suivi de commande
    /// </summary>
    internal sealed class OrderProgressStateLogValidator : AbstractServiceValidatorBase<IOrderProgressStateLogEntity>
    {
        #region Variables globales

        /// <summary>
        /// Longueur maxi du commentaire 
        /// </summary>
        private const int cst_ProgressStateCommentLength = 4096;

        /// <summary>
        /// Longueur maxi du nom technique du status de suivi de la commande
        /// </summary>
        private const int cst_ProgressStateMnemonicNameLength = 16;

        /// <summary>
        /// Longueur maxi de l'identifiant de la facture de la commande
        /// </summary>
        private const int cst_OrderInvoiceID = 25;

        /// <summary>
        /// Longueur maxi du numéro de suivi de la commande
        /// </summary>
        private const int cst_TrackingNumber = 10;

        /// <summary>
        /// Static Validate Handlers
        /// </summary>
        private static EntityValidateHandlers<IOrderProgressStateLogEntity> handlers = init();

        #endregion

        #region Méthodes privées statiques

        /// <summary>
        /// Initialise la liste des gestionnaires de validation.
        /// </summary>
        /// <returns></returns>
        private static EntityValidateHandlers<IOrderProgressStateLogEntity> init()
        {
            // The handlers run in the order they are added below, so messages appear in the same
            // order; CheckFluxProgressState stops only itself on failure, the later handlers still
            // run.
            EntityValidateHandlers<IOrderProgressStateLogEntity>    _handlers   = new EntityValidateHandlers<IOrderProgressStateLogEntity>();

            // Runs before ValidateOrderProgressAttachmentFileName, so it reads the file names
            // untrimmed on the entity and trims only local copies.
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(CheckFluxProgressState));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId));
            // ValidateOrderInvoicetFileName is not registered here, so invoice file names never
            // get the extension or size check of the attachment.
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateCreateInvoice));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateComment));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateOrderId));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateOrderProgressStateId));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateOrderInvoiceID));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateOrderProgressAttachmentFileName));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateTrackingNumber));
            _handlers.Add(new ValidateHandler<IOrderProgressStateLogEntity, ResultService>(ValidateInvoiceDate));

            return _handlers;
        }

        /// <summary>
        /// Permet de contrôler la bonne cohérence des actions véhiculées par le flux.
        /// </summary>
        /// <remarks>
        /// Il nous est arrivé de couper le flux alors que l'action étant définie sur le site B2C. Ceci engendre donc des dysfonctionnements au sein de la FO-Entreprise. 
        /// Cette méthode a pour but de prévenir le client de cette erreur et d'effectuer une mise à jour sur le site B2C lors du traitement de la commande.
        /// </remarks>
        /// <param name="progressState">Entité en cours de validation</param>
        /// <param name="result">résultat de la validation.</param>
        private static void CheckFluxProgressState(IOrderProgressStateLogEntity progressState, ResultService result)
        {
			// Trimmed copies are used so a name made only of spaces, such as the single space the
			// entity constructor sets, counts as empty.
			string attachmentFileName = STRUtils.Trim(progressState.AttachmentFileName);
			string invoiceFileName = STRUtils.Trim(progressState.InvoiceFileName);

            // The outer test already requires a non-empty name and more than cst_TrackingNumber
            // (10) bytes, so the inner test, which needs an empty name or fewer than 10 bytes, can
            // never pass and this message is never added.
            if (progressState.Attachment != null && !STRUtils.IsNullOrEmpty(attachmentFileName) && progressState.Attachment.StrBytes != null && progressState.Attachment.StrBytes.Length > cst_TrackingNumber)
            {
                // Reuses cst_TrackingNumber as a byte threshold, not as a tracking number length.
                if (STRUtils.IsNullOrEmpty(attachmentFileName) || progressState.Attachment.StrBytes.Length < cst_TrackingNumber)
                {
                    result.AppendLine(SR.AttachmentFileMustBeCompleted);
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }

            // Same shape as the attachment test: the outer and inner conditions exclude each
            // other, so this branch never reports.
            if (progressState.Invoice != null && !STRUtils.IsNullOrEmpty(invoiceFileName) && progressState.Invoice.StrBytes != null && progressState.Invoice.StrBytes.Length > cst_TrackingNumber)
            {
                if (STRUtils.IsNullOrEmpty(invoiceFileName) || progressState.Invoice.StrBytes.Length < cst_TrackingNumber)
                {
                    result.AppendLine(SR.InvoiceFileMustBeCompleted);
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
        }

        /// <summary>
        /// Valide si l ' information de création d'une facture est renseignée.
        /// </summary>
        /// <param name="progressState">Entité en cours de validation</param>
        /// <param name="result">résultat de la validation.</param>
        private static void ValidateCreateInvoice(IOrderProgressStateLogEntity progressState, ResultService result)
        {
            // A null CreateInvoice is ignored; only an explicit true triggers the check.
            if (progressState.CreateInvoice.HasValue && progressState.CreateInvoice == true)
            {
                // When an invoice is to be generated, the caller must send neither an invoice
                // identifier nor an invoice date; either one alone fails.
                if (!STRUtils.IsNullOrEmpty(progressState.InvoiceID) || progressState.InvoiceDate.HasValue)
                {
                    result.AppendLine(SR.CreatingInvoice);
                    result.StatusCode = StatusCode.Failed;
                    return;
                }
            }
        }

        /// <summary>
        /// Valide le commentaire
        /// </summary>
        /// <param name="progressState">Entité en cours de validation.</param>
        /// <param name="result">résultat de la validation.</param>
        private static void ValidateComment(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {
            // Null comment is accepted; only length above 4096 characters fails, for example 4097
            // characters.
            if (ProgressState.Comment != null && ProgressState.Comment.Length > cst_ProgressStateCommentLength)
            {
                // The full comment text is passed into the message, so a 4097 character comment is
                // repeated in the error.
                result.AppendLine(STRUtils.Format(SR.ProgressStateCommentTooLong, ProgressState.Comment, cst_ProgressStateCommentLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Valide l'identifiant de la facture de la commande.
        /// </summary>
        /// <param name="ProgressState">Entité en cours de validation</param>
        /// <param name="result">résultat de la validation.</param>
        private static void ValidateOrderInvoiceID(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {
            // Limit is 25 characters; an empty or null identifier is accepted.
            if (!STRUtils.IsNullOrEmpty(ProgressState.InvoiceID) && ProgressState.InvoiceID.Length > cst_OrderInvoiceID)
            {
                result.AppendLine(STRUtils.Format(SR.InvoiceNumberTooLong, ProgressState.InvoiceID, cst_OrderInvoiceID));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Valide l'order Id de la commande
        /// </summary>
        /// <param name="progressState">Entité en cours de validation</param>
        /// <param name="result">résultat de la validation</param>
        private static void ValidateOrderId(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {
            // OrderID is an int, so zero is the only missing value detected; negative identifiers
            // pass.
            if (ProgressState.OrderID == 0)
            {
                // Message d'erreur 
                result.AppendLine(STRUtils.Format(SR.ProgressOrderIdNull));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Valide l'entité de Progression de commande 
        /// </summary>
        /// <param name="ProgressState"></param>
        /// <param name="result"></param>
        private static void ValidateOrderProgressStateId(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {
            // The numeric identifier is required only when no mnemonic name is given; either one
            // is enough.
            if (STRUtils.IsNullOrEmpty(ProgressState.ProgressStateMnemonicName))
            {
                // Null and zero are both treated as missing; the entity constructor sets zero, so
                // a default entity with an empty name fails here.
                if (!ProgressState.ProgressStateID.HasValue || ProgressState.ProgressStateID == 0)
                {
                    result.AppendLine(STRUtils.Format(SR.ProgressStateId));
                    result.StatusCode = StatusCode.Failed;
                }
            }

            // Mnemonic names are limited to 16 characters, for example a 17 character name fails.
            if (!STRUtils.IsNullOrEmpty(ProgressState.ProgressStateMnemonicName) && ProgressState.ProgressStateMnemonicName.Length > cst_ProgressStateMnemonicNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.ProgressStateMnemonicNameTooLong, ProgressState.ProgressStateMnemonicName, cst_ProgressStateMnemonicNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Valide l'extension d'une pièce jointe
        /// </summary>
        /// <param name="fileName">le nom du fichier</param>
        /// <param name="result">le résultat de la validation</param>
        /// <returns>true si souhaité sinon false</returns>
		private static bool IsValidExtension(string fileName, ResultService result)
		{
			// Empty names return true, so callers must test for an empty name themselves before
			// relying on the result.
			if (!STRUtils.IsNullOrEmpty(fileName) && !OxWSInformations.FilesSupported.IsSuppoted(FilesUtils.ExtractExtFileName(fileName)))
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.FileTypeNotAuthorized, FilesUtils.ExtractExtFileName(fileName)));
				// Uses IsError instead of StatusCode 500, unlike the length checks in this class.
				result.IsError = true;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Valide le nom de la pièce jointe.
		/// </summary>
		/// <param name="ProgressState">Entité en cours de validation.</param>
		/// <param name="result">résultat de la validation.</param>
		private static void ValidateOrderProgressAttachmentFileName(IOrderProgressStateLogEntity ProgressState, ResultService result)
		{
			// Writes the trimmed name back to the entity, so validation changes the value that is
			// later stored.
			ProgressState.AttachmentFileName = STRUtils.Trim(ProgressState.AttachmentFileName);

			// The size check runs only when the extension is accepted, so a bad extension yields
			// one message, not two.
			if (!STRUtils.IsNullOrEmpty(ProgressState.AttachmentFileName) && IsValidExtension(ProgressState.AttachmentFileName, result))
			{				
				// The size limit applies only when the stream exists and the object reports
				// IsValid as false.
				if ((ProgressState.Attachment != null) && (ProgressState.Attachment.ManagerStream != null) && (!ProgressState.Attachment.IsValid))
				{
					// 512000 bytes is 500 × 1024, so a 512001 byte file fails and a 512000 byte
					// file passes.
					if (ProgressState.Attachment.ManagerStream.Length > 512000)
					{
						result.AppendLine(STRUtils.Format(SR.FileSizeExceedsMax, ProgressState.AttachmentFileName));
						result.IsError = true;
					}
				}
			}
		}

        /// <summary>
        /// Valide le nom de la facture à ajouter dans la commande
        /// </summary>
        /// <param name="ProgressState">Entité en cours de validation.</param>
        /// <param name="result">résultat de la validation.</param>
		private static void ValidateOrderInvoicetFileName(IOrderProgressStateLogEntity ProgressState, ResultService result)
		{
			// Trims and stores the invoice file name back on the entity, as for the attachment.
			ProgressState.InvoiceFileName = STRUtils.Trim(ProgressState.InvoiceFileName);

			if (!STRUtils.IsNullOrEmpty(ProgressState.InvoiceFileName) && IsValidExtension(ProgressState.InvoiceFileName, result))
			{				
				if ((ProgressState.Invoice != null) && (ProgressState.Invoice.ManagerStream != null) && (!ProgressState.Invoice.IsValid))
				{
					// Same 512000 byte limit as the attachment.
					if (ProgressState.Invoice.ManagerStream.Length > 512000)
					{
						result.AppendLine(STRUtils.Format(SR.FileSizeExceedsMax, ProgressState.InvoiceFileName));
						result.IsError = true;
					}
				}
			}
		}

        /// <summary>
        /// Valide le numéro de suivi qui est optionnel.
        /// </summary>
        /// <param name="ProgressState">Entité en cours de validation.</param>
        /// <param name="result">résultat de la validation.</param>
        private static void ValidateTrackingNumber(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {

        }

        /// <summary>
        /// Vérifie la date de la facture.
        /// </summary>
        /// <param name="ProgressState">Entité en cours de validation.</param>
        /// <param name="result">résultat de la validation.</param>
        private static void ValidateInvoiceDate(IOrderProgressStateLogEntity ProgressState, ResultService result)
        {
            if (ProgressState.InvoiceDate.HasValue)
            {
                // Compares on day, month and year only, so the time of day never moves a date
                // outside the range; both bounds are inclusive.
                if (DateUtils.CompareDateTime(TypeCompareDateTime.dmy, ProgressState.InvoiceDate.Value, _MinDate) < 0 ||
                    DateUtils.CompareDateTime(TypeCompareDateTime.dmy, ProgressState.InvoiceDate.Value, _MaxDate) > 0)
                {
                    // The bounds are shown in the short date format of the current culture.
                    result.AppendLine(STRUtils.Format(SR.InvoiceDateMinMax, ProgressState.InvoiceDate, _MinDate.ToShortDateString(), _MaxDate.ToShortDateString()));
                    result.IsError = true;
                }
            }
        }

        #endregion

        #region Variables Globales

        /// <summary>
        /// Date min
        /// </summary>
        private static DateTime _MinDate = new DateTime(1901, 1, 1);

        /// <summary>
        /// Date max
        /// </summary>
        private static DateTime _MaxDate = new DateTime(2100, 12, 31);

        #endregion

        #region Propriétés

        /// <summary>
        /// Validators
        /// </summary>
        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderProgressStateLogEntity> ValidateHandlers
        {
            get
            {
                // The same static list is shared by every instance, so it must not be changed at
                // runtime.
                return handlers;
            }
        }

        #endregion
    }
}
