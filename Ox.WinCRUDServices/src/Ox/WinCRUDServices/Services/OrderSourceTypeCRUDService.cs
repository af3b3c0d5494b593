/*
 * Combines a numeric key helper for order source types with the usual create, update, delete,
 * select and count operations on DataOrderSourceType entities. GetOrderSourceType is marked as an
 * engine parameter callback and offsets a source type ID by the first two characters of a language
 * code. The CRUD methods cast their interface arguments to the concrete entity and run the
 * inherited OMQuery helpers or the ITCData queries. They build entities through the
 * NewInstanceDataCILHandler overloads.
 */
#region Utilisation
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;

#endregion

namespace Ox.WinCRUDServices.Services
{

	public class OrderSourceTypeCRUDService : WinCRUDService
	{

        [OxEngineParameterCallBack(OxEngineParameterKind.Msg, OxEngineParameterMsgKind.GetData, HandlingDataMode.ReadOnlyStatic)]
        public int GetOrderSourceType(int sourceTypeID, string language)
        {
            // Null, empty or one-character language codes leave the ID unchanged; longer codes use
            // only their first two characters, so "fr" and "fr-FR" give the same result.
            if (!STRUtils.IsNullOrEmpty(language) && language.Length >= 2)
            { 
                // Each character counts as its UTF-16 code value: for ID 3 and "fr", 'f' is 102
                // and 'r' is 114, so 3 + 102*1000 + 114 = 102117, while "FR" gives 3 + 70*1000 +
                // 82 = 70085, so case matters.
                sourceTypeID += language[0] * 1000 + language[1];
            }

            return sourceTypeID;
        }

        #region Constructeur

       

        /// <summary>
        /// Returns an identity-bound entity to fill before calling Add or Update.
        /// </summary>
        public IDataOrderSourceType NewDataOrderSourceType( IWSIdentity identity )
		{
			return new DataOrderSourceType( identity );
		}

		#endregion

		#region Evenements

		object NewInstanceDataCILHandler( NewInstanceDataCILArgs args )
		{
			return new DataOrderSourceType( );
		}

		IDataOrderSourceType NewInstanceDataCILHandler( object sender, NewInstanceDataCILArgs args )
		{
			// Requires a sender that implements IAgregatIdentity; any other sender makes the
			// as-cast null, and the Identity access then throws.
			return new DataOrderSourceType( ( sender as IAgregatIdentity ).Identity );
		}
		#endregion

		#region Mise à jour - ACID

		public IDataResult<int> Add( IDataOrderSourceType OrderSourceType )
		{
			DataOrderSourceType corderSourceType = CastAndCheckInstance<DataOrderSourceType, IDataOrderSourceType>( OrderSourceType );

			IResult result = OMQueryInsert( corderSourceType );

			// The Id is taken after the insert has run and is paired with the insert outcome that
			// SetResult attaches next.
			DataResultService<int> dataResult = new DataResultService<int>( corderSourceType.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Update( IDataOrderSourceType OrderSourceType )
		{
			DataOrderSourceType corderSourceType = CastAndCheckInstance<DataOrderSourceType, IDataOrderSourceType>( OrderSourceType );

			IResult result = OMQueryUpdate( corderSourceType );

			DataResultService<int> dataResult = new DataResultService<int>( corderSourceType.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Delete( IDataOrderSourceType DataOrderSourceType )
		{
			DataOrderSourceType corderSourceType = CastAndCheckInstance<DataOrderSourceType, IDataOrderSourceType>( DataOrderSourceType );

			IResult result = OMQueryDelete( corderSourceType );

			DataResultService<int> dataResult = new DataResultService<int>( corderSourceType.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		#endregion

		#region Interrogations - ACID

		public IDataResult<IDataOrderSourceType> Select( IDataOrderSourceType OrderSourceType )
		{
			using ( ITCOMQuery<DataOrderSourceType> requeter = new ITCOMQuery<DataOrderSourceType>( ) )
			{
				DataOrderSourceType corderSourceType = CastAndCheckInstance<DataOrderSourceType, IDataOrderSourceType>( OrderSourceType );
				requeter.Select( corderSourceType );

				// The returned result holds the same entity object that was passed to
				// requeter.Select.
				return new DataResultService<IDataOrderSourceType>( corderSourceType );
			}

		}

		#endregion


		#region methodes avec predicat

		public IList<IDataOrderSourceType> Select( IWSIdentity identity, IITCCritere predicate )
		{
			using ( MiroVanList<DataOrderSourceType, IDataOrderSourceType> liste = new MiroVanList<DataOrderSourceType, IDataOrderSourceType>( identity ) )
			{
				liste.NewInstanceCallBack = NewInstanceDataCILHandler;
				liste.SelectByCritere( predicate );

				// The list is produced before liste is disposed at the end of the using.
				return liste.FluxToList( );
			}

		}

		public IList<IDataOrderSourceType> Select( IITCCritere predicate )
		{
			using ( ITCDatasItems<DataOrderSourceType> liste = new ITCDatasItems<DataOrderSourceType>( ) )
			{
				var reader = liste.SelectByCritere( predicate );
				try
				{
					List<IDataOrderSourceType> retour = new List<IDataOrderSourceType>( reader.Rows.Count );
					ITCPersistanceDataUtils.ReadDataReader<DataOrderSourceType>( reader.CreateDataReader( ), retour, NewInstanceDataCILHandler );
					return retour;
				}
				finally
				{
					// Disposes the data table whether the read succeeded or threw.
					reader.Dispose();
				}
			}

		}

		#endregion

		#region methodes Annexes

		public int Count( IITCCritere predicate )
		{
			return SQLMapBuilder.GetCountListe<DataOrderSourceType>( predicate );
		}

		#endregion
	}
}
