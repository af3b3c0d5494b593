/*
 * Thin wrappers that ask the view events service to refresh one kind of data (products, users,
 * images, orders, quotations or everything) or to show discount-rule import progress. Each one
 * does nothing when InnerServicesHelper.ViewEventsService is null.
 */
using Ox.ExcelConnector.Resources;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices.Services;

namespace Ox.ExcelConnector.Helpers
{
	static class ViewEventsServiceHelper
	{
		#region VIEW EVENT
		/// <summary>
		/// Produit
		/// </summary>
		public static void RefreshProduct()
			{
			// ViewEventsService is resolved anew on each access, once for the check and once for
			// the call.
			if (InnerServicesHelper.ViewEventsService != null)
				InnerServicesHelper.ViewEventsService.RefreshProduct(null);
			}
		/// <summary>
		/// Utilisateur
		/// </summary>
		public static void RefreshUser()
		{
			if (InnerServicesHelper.ViewEventsService != null)
			InnerServicesHelper.ViewEventsService.RefreshUser(null);
		}
		/// <summary>
		/// Image
		/// </summary>
		public static void RefreshImage()
		{
			if (InnerServicesHelper.ViewEventsService != null)
			InnerServicesHelper.ViewEventsService.RefreshImage(null);
		}
		/// <summary>
		/// Commande
		/// </summary>
		public static void RefreshOrder()
		{
			if (InnerServicesHelper.ViewEventsService != null)
			InnerServicesHelper.ViewEventsService.RefreshOrder(null);
		}
		/// <summary>
		/// Proposition commerciale
		/// </summary>
		public static void RefreshQuotation()
		{
			if (InnerServicesHelper.ViewEventsService != null)
			InnerServicesHelper.ViewEventsService.RefreshQuotation(null);
		}

		public static void RefreshAll()
		{
			if (InnerServicesHelper.ViewEventsService != null)
			InnerServicesHelper.ViewEventsService.RefreshAll(null);
		}
		/// <summary>
		/// Process d'importation des remises 
		/// </summary>
		/// <param name="display"></param>
		public static void UploadDiscountRuleProcessOnProgress(string display)
		{
			// The display text is passed on unchanged.
			if (InnerServicesHelper.ViewEventsService != null)
				InnerServicesHelper.ViewEventsService.UploadDiscountRuleProcessOnProgress(display);
		}
		#endregion
	}
}
