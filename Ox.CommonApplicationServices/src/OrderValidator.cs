namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Utils;

	using Ox.CommonApplicationServices.Contracts;
	using Ox.CommonApplicationServices.Resources;

	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using Ox.Sys.OxServices.Entity.Helpers;

    /// <summary>
    /// Traitement permettant de gérer les validations des entités Commande
    /// </summary> 
    internal sealed class OrderValidator : AbstractServiceValidatorBase<IOrderEntity>
    { 
		#region Variables globales

		/// <summary>
		/// Longueur maxi du nom de la commande
		/// </summary>
		private const int cst_OrderNameLength = 100;		

		#region OrderBase

		/// <summary>
		/// Longueur maxi du transporteur
		/// </summary>
		private const int cst_OrderTransportName = 30;

		/// <summary>
		/// Longueur maxi du numéro de suivi
		/// </summary>
		private const int cst_OrderTrackingNumber = 32;

		/// <summary>
		/// Longueur maxi du lien de suivi
		/// </summary>
		private const int cst_OrderTrackingUrl = 2048;

		#endregion

		/// <summary>
		/// Static Validate Handlers
		/// </summary>
		private static EntityValidateHandlers<IOrderEntity>	handlers = init();

		#endregion

		#region Méthodes privées statiques

		/// <summary>
		/// Initialise la liste des gestionnaires de validation.
		/// </summary>
		/// <returns></returns>
		private static EntityValidateHandlers<IOrderEntity>	init()
		{
			// Payment status is checked first, then the carrier and tracking lengths, then the
			// identifier; every handler runs regardless of earlier failures.
			EntityValidateHandlers<IOrderEntity>	_handlers = new EntityValidateHandlers<IOrderEntity>();

			_handlers.Add(new ValidateHandler<IOrderEntity, ResultService>(ValidatePaymentStatus));

			#region OrderBase
			_handlers.Add(new ValidateHandler<IOrderEntity, ResultService>(ValidateTransportName));
			_handlers.Add(new ValidateHandler<IOrderEntity, ResultService>(ValidateTrackingNumber));
			_handlers.Add(new ValidateHandler<IOrderEntity, ResultService>(ValidateTrackingUrl));
			#endregion

			_handlers.Add(new ValidateHandler<IOrderEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId));

			return	_handlers;
		}

		/// <summary>
		/// Valide la longueur du transporteur de la commande.
		/// </summary>
		/// <param name="Order">Entité en cours de validation.</param>
		/// <param name="result">résultat de la validation.</param>
		private static void	ValidateTransportName(IOrderEntity Order, ResultService result)
		{
			// Carrier name is limited to 30 characters; null or empty passes.
			if (!STRUtils.IsNullOrEmpty(Order.TransportName) && Order.TransportName.Length > cst_OrderTransportName)
			{
				result.AppendLine(STRUtils.Format(SR.TransportNameTooLong, Order.TransportName, cst_OrderTransportName));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// Valide la longueur du numéro de suivi de la commande.
		/// </summary>
		/// <param name="Order">Entité en cours de validation.</param>
		/// <param name="result">résultat de la validation.</param>
		private static void ValidateTrackingNumber(IOrderEntity Order, ResultService result)
		{
			// Tracking number on the order allows 32 characters, unlike the cst_TrackingNumber
			// constant of 10 in the progress state validator.
			if (!STRUtils.IsNullOrEmpty(Order.TrackingNumber) && Order.TrackingNumber.Length > cst_OrderTrackingNumber)
			{
				result.AppendLine(STRUtils.Format(SR.TrackingNumberTooLong, Order.TrackingNumber, cst_OrderTrackingNumber));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// Valide la longueur du lien de suivi de la commande.
		/// </summary>
		/// <param name="Order">Entité en cours de validation.</param>
		/// <param name="result">résultat de la validation.</param>
		private static void ValidateTrackingUrl(IOrderEntity Order, ResultService result)
		{
			// Tracking link up to 2048 characters; null or empty passes.
			if (!STRUtils.IsNullOrEmpty(Order.TrackingUrl) && Order.TrackingUrl.Length > cst_OrderTrackingUrl)
			{
				result.AppendLine(STRUtils.Format(SR.TrackingUrlTooLong, Order.TrackingUrl, cst_OrderTrackingUrl));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// Valide que le statut de paiement renseigné dans la commande fait partie des valeurs autorisées.
		/// </summary>
		/// <param name="Order">Entité en cours de validation.</param>
		/// <param name="result">résultat de la validation.</param>
		private static void ValidatePaymentStatus(IOrderEntity Order, ResultService result)
		{
            // A null payment status is accepted; only a set value must be in the allowed list.
            if (Order.PaymentStatusCode.HasValue)
            { 
				// Only 0, 14, 20, 30 and 40 are accepted; any other value, such as 10, reports an
				// error.
				if (Order.PaymentStatusCode == 0 || Order.PaymentStatusCode == 14 || Order.PaymentStatusCode == 20 || Order.PaymentStatusCode == 30 || Order.PaymentStatusCode == 40)
				{
                    return;
				}
                result.AppendLine(STRUtils.Format(SR.InvalidPaymentStatusID));
                // Sets IsError rather than StatusCode 500, unlike the length checks in this class.
                result.IsError = true;
            }
		}
		#endregion

		#region Propriétés

		/// <summary>
		/// Validators
		/// </summary>
		protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}

		#endregion
	}
}
