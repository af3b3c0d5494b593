using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.CRUDServices.Ressources;
using Ox.CRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using System;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Service CRUD (Create, Retreive, Update, Delete) générique pour la gestion des instances du type <see cref="WinCRUDService"/>.
    /// </summary>
    public abstract class WinCRUDService : BaseService
    {
        /// <summary>
        /// Retourne la résultat de la session en cours
        /// </summary>
        /// <param name="dataObject">Dossier / utilisateur de la session</param>
        /// <typeparam name="T">Type de l'objet utilisateur / dossier</typeparam>
        /// <returns>La résultat de la session</returns>
        protected internal static IResult Result<T>(T dataObject) where T : IData
        {
            return SessionHelper.Result(BaseService.GetIWSIdentity<T>(dataObject));
        }

        /// <summary>
        /// retourne vrai si la session en cours est en error, faux vinon
        /// </summary>
        /// <typeparam name="T">Type de l'objet utilisateur / dossier</typeparam>
        /// <param name="dataObject">Dossier / utilisateur de la session</param>
        /// <returns>vrai si erreur, faux non</returns>
        protected internal static bool IsError<T>(T dataObject) where T : IData
        {
            return SessionHelper.IsError(BaseService.GetIWSIdentity<T>(dataObject));
        }

		/// <summary>
		/// Retourne la résultat d'erreur
		/// </summary>
		/// <typeparam name="T">Type de l'objet utilisateur / dossier</typeparam>
		/// <param name="dataObject">Dossier / utilisateur de la session</param>
		/// <param name="error">Exception d'erreur</param>
		/// <returns>L'objet résultat d'erreur</returns>
	    private static IResult GetError<T>(T dataObject, Exception error)
        {
            // The session is aborted before the result is built, so any error path leaves no open
            // session behind.
            BaseService.AbordSession<T>(dataObject);

            // The innermost exception of the internal type is searched for, so the message
            // returned is the root cause rather than a wrapper.
            Exception execptionToTraitment = ErreursUtils.FindInnerException(error, error, OxErrorHelper.InternalTypeExection);

            // Every caught failure is reported with status 500, whatever its cause.
            var result = new ResultService(500, execptionToTraitment.Message, execptionToTraitment);

            // The data object must implement IAgregatIdentity here, otherwise this cast throws
            // from inside the error handler itself. The session's own error, when it has one,
            // replaces the 500; a session without error leaves it.
            IResult sessionResult = SessionHelper.Result(((IAgregatIdentity) dataObject).Identity);
            if (sessionResult.IsError)
                result.SetResult(sessionResult);

            return result;
        }

		/// <summary>
		/// Récupère les résultats d'une requête avec prise en compte de la requete liée à l'élément traité s'il y en a une
		/// </summary>
		/// <param name="dataObject">Dossier / utilisateur de la session</param>
		/// <param name="result">Résultat à retourner</param>
		/// <typeparam name="T">Type concerner</typeparam>
        protected override void SelectData<T>(T dataObject, ResultService result)
        {
            try
            {
                // A missing session is allowed here; the select then runs with a null connection
                // context.
                IQuerySession querySession = BaseService.GetQuerySession(dataObject);

                var iTCManagerConnect = querySession != null ? querySession.ContextSession : null;

                base.SelectData(dataObject, iTCManagerConnect, result);
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown; the caller sees the failure only through the
                // result.
                result.SetResult(GetError(dataObject, ex));
            }
        }
        #region Methods Protected...
		/// <summary>
		/// Supprime un objet via le Query
		/// </summary>
		/// <typeparam name="T">Type de l'instance <see cref="DataUser"/> qui représente l'objet à supprimer</typeparam>
		/// <param name="dataObject">Instance <see cref="DataUser"/> qui représente l'objet à supprimer</param>
		/// <returns>résultat de la suppression</returns>
		protected IResult OMQueryDelete<T>(T dataObject) where T : IData
        {
			using ( ITCOMQuery<T> itcComQuery = new ITCOMQuery<T>() )
			{
				// Unlike insert, delete does not require a session and passes a null context when
				// none exists.
				IQuerySession querySession = BaseService.GetQuerySession( dataObject );

				try
				{
					var iTCManagerConnect = querySession != null ? querySession.ContextSession : null;

					itcComQuery.Delete( dataObject, iTCManagerConnect );

					return ResultServiceHelper.NewResultOK();
				}
				catch ( Exception ex )
				{
					return GetError( dataObject, ex );
				}
			}
        }

		/// <summary>
		/// Insert des informations relatives à l'instance <paramref name="dataObject"/>
		/// </summary>
		/// <typeparam name="T">Type de l'instance <see cref="DataUser"/> à insérer</typeparam>
		/// <param name="dataObject">Instance <see cref="DataUser"/> à insérer</param>
		/// <returns>Résultat de l'insert</returns>
		protected IDataResult<object> OMQueryInsert<T>( T dataObject ) where T : IData
        {
			using ( ITCOMQuery<T> itcComQuery = new ITCOMQuery<T>() )
			{
				// Si l'object IWSSession est nul, on lève une exception
				ITCManagerDriver iTCManagerConnect = CheckAndGetContextSession( dataObject );

				var result = new DataResultService<object>();

				try
				{
					result.Data = itcComQuery.Insert( dataObject, iTCManagerConnect );

					// Some failures are reported by the driver through IsError and ErrorTag
					// instead of an exception, so both paths must be checked; a failed SQL
					// command leaves no tag, only the driver's error.
					if ( iTCManagerConnect != null && iTCManagerConnect.IsError )
					{
						// The partial result is disposed and replaced, so no inserted data is
						// returned alongside the error.
						result.Dispose();

						result = new DataResultService<object>();

						result.SetResult( (IResult) iTCManagerConnect.ErrorTag ?? new ResultService( 500, iTCManagerConnect.Error.Message, iTCManagerConnect.Error ) );
					}
				}
				catch ( Exception ex )
				{
					// TCObject pas encore dipose puisque pas crée, géré du coup seulement le ResultService
					result.SetResult( GetError( dataObject, ex ) );
				}

				return result;
			}
        }

		/// <summary>
		/// Mise à jour des données relatives à l'instance <see cref="dataObject"/>
		/// </summary>
		/// <typeparam name="T">Type de l'instance <see cref="DataUser"/> à Update</typeparam>
		/// <param name="dataObject">Instance <see cref="DataUser"/> à Update</param>
		/// <returns>Résultat de la mise à jour</returns>
		protected IDataResult<int> OMQueryUpdate<T>( T dataObject ) where T : IData
        {
			using ( ITCOMQuery<T> itcComQuery = new ITCOMQuery<T>() )
			{
				//// Création de l'objet résultat du service
				DataResultService<int> dataResultPriceList = null;

				IQuerySession querySession = BaseService.GetQuerySession( dataObject );

				try
				{
					var iTCManagerConnect = querySession != null ? querySession.ContextSession : null;

					int iUpdate = itcComQuery.Update( dataObject, iTCManagerConnect );

					// Zero updated rows counts as a failure with status 500, naming the record
					// that was not found.
					if ( iUpdate > 0 )
						dataResultPriceList = new DataResultService<int>( iUpdate );
					else
					{
						dataResultPriceList = new DataResultService<int>( 0 );

						dataResultPriceList.StatusCode = 500;

						dataResultPriceList.AppendLine( STRUtils.Format( SR.UpdateErrorOxId, dataObject.ValnetiaId ) );
					}
				}
				catch ( Exception ex )
				{
					//// Création de l'objet résultat du service
					dataResultPriceList = new DataResultService<int>( 0 );

					dataResultPriceList.SetResult( GetError( dataObject, ex ) );
				}

				return dataResultPriceList;
			}
        }
        #endregion
        #region Methods Private...

        private ITCManagerDriver CheckAndGetContextSession<T>(T dataObject)
        {
            // Si l'object IWSSession est nul, on lève une exception
            IQuerySession querySession = BaseService.GetQuerySession(dataObject);

            // A missing session is turned into a typed exception naming the data type, instead of
            // a null dereference later.
            if (querySession == null)
                throw new WinCRUDQuerySessionException("Session not started : " + typeof(T).FullName);

            return querySession.ContextSession;
        }
        #endregion
    }
}
