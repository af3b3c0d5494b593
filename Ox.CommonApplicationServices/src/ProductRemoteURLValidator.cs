/*
 * Checks a product remote URL entity with two handlers, a URL check followed by the shared
 * Valnetia id check. Both are held in a static list built once at type initialization. The base
 * class reaches that list through ValidateHandlers.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Validates a product remote URL.
	/// </summary>
	internal sealed class ProductRemoteURLValidator : AbstractServiceValidatorBase<IProductRemoteURLEntity>
	{
		//
		// Constants
		//

		#region Constants
		private const int cst_RemoteURLlLength = 200;
		#endregion


		//
		// Attributes
		//

		#region Attributes

		static readonly EntityValidateHandlers<IProductRemoteURLEntity> handlers = init();

		/// <summary>
		/// The URL check runs before the shared Valnetia id check.
		/// </summary>
		static EntityValidateHandlers<IProductRemoteURLEntity> init()
		{
			EntityValidateHandlers<IProductRemoteURLEntity> l_handlers = new EntityValidateHandlers<IProductRemoteURLEntity>();
			l_handlers.Add(ValidateRemoteURL);
			l_handlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);

			return l_handlers;
		}

		#endregion


		//
		// Properties
		//

		#region Properties
		#endregion



		//
		// Validations Rules
		//

		#region Validation Rules

		private static void ValidateRemoteURL(IProductRemoteURLEntity product, ResultService result)
		{
			// A null or empty URL skips the length test. A 201-character URL fails it, and one of
			// 200 passes.
			if (!product.Url.IsNullOrEmpty() && product.Url.Length > cst_RemoteURLlLength)
			{
				result.AppendLine(SR.RemoteURLTooLong.Format(product.Url, cst_RemoteURLlLength));
				result.StatusCode = StatusCode.Failed;
			}

			// Runs whatever the length outcome was, so an overlong malformed URL gets two
			// messages. A null or empty URL is passed to the regex check unchanged.
			if (!RegexUtils.IsValideHttpAdress(product.Url))
			{
				// The length limit is also passed as a format argument here, just as in the length
				// message.
				result.AppendLine(SR.InvalidURL.Format(product.Url, cst_RemoteURLlLength));
				result.StatusCode = StatusCode.Failed;
			}
		}

		protected override EntityValidateHandlers<IProductRemoteURLEntity> ValidateHandlers
		{
			get { return handlers; }
		}
		#endregion
	}
}
