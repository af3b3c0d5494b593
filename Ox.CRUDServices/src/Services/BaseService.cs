/*
 * Abstract base for CRUD services. Static helpers reach the IWSIdentity carried by objects
 * implementing IAgregatIdentity, and SelectData loads one record through ITCOMQuery and reports a
 * miss in the ResultService.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Contracts.Services;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.Utils;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices.Services
{
	public abstract class BaseService : OxAbstractService, IBaseService
	{
		#region Utils
		protected internal static IWSIdentity GetIWSIdentity<T>(T dataObject)
		{
			// If dataObject is not an IAgregatIdentity, the `as` yields null and reading Identity
			// throws NullReferenceException; a non-context identity gives null.
			return ((dataObject as IAgregatIdentity).Identity as IWSIdentityContext);
		}

		internal static IQuerySession GetQuerySession<T>(T dataObject)
		{
			IWSIdentityContext wsIdCtx = (dataObject as IAgregatIdentity).Identity as IWSIdentityContext;
			if (wsIdCtx != null)
			{
				// Returns null both when the context is missing and when it is not an
				// IQuerySession.
				return (wsIdCtx.Context != null ? wsIdCtx.Context as IQuerySession : null);
			}
			return null;
		}

		protected internal static void AbordSession<T>(T dataObject)
		{
            IAgregatIdentity agregatIdentity = (dataObject as IAgregatIdentity);
			// Only context identities have a session to end; other identities are left untouched.
			if (agregatIdentity.Identity is IWSIdentityContext)
			{
                SessionHelper.EndSession(agregatIdentity.Identity);
			}
		}

		#endregion

		#region SelectData
		/// <summary>
		/// Méthode permettant d'effectuer un SELECT sur l'objet fourni en entrée. La recherche se fait sur l'attribut SearchId.
		/// </summary>
		/// <param name="dataObject">L'objet à rechercher</param>
		/// <param name="result">Indique le résultat du SELECT</param>
		protected virtual void SelectData<T>(T dataObject, ITCManagerDriver context, ResultService result) where T : IInfosData
		{
			// The using block disposes the query object even when Select throws.
			using (ITCOMQuery<T> com = new ITCOMQuery<T>())
			{
				// A zero return from Select counts as "not found": the result gets
				// InternalServerError with the record-not-found subcode and a line naming the
				// ValnetiaId.
				if (com.Select(dataObject, context) == 0)
				{
					result.StatusCode = Ox.CRUDServices.Ressources.StatusCode.InternalServerError;
					result.StatusSubCode = Ox.CRUDServices.Ressources.StatusSubCode.InternalServerError_DatabaseRecordNotFound;
					result.AppendLine(STRUtils.Format(SR.BaseService_SelectDataRecordNoFound, dataObject.ValnetiaId));
				}
			}
		}

		protected virtual void SelectData<T>(T dataObject, ResultService result) where T : IInfosData
		{
			// Passes a null driver context to the three-argument overload.
			SelectData<T>(dataObject, null, result);
		}
		#endregion
	}
}
