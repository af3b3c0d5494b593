/*
 * Provides create, update, delete, single select, criteria select and count for mapping-title
 * entities on top of WinCRUDService. Writes go through CastAndCheckInstance and then
 * OMQueryInsert, OMQueryUpdate or OMQueryDelete, and each result pairs the entity Id with the
 * query outcome. Reads by criteria fill lists from the data layer, which asks the
 * NewInstanceDataCILHandler overloads for new DataMappingTitle instances.
 */
#region Utilisation
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;						 

#endregion

namespace Ox.WinCRUDServices.Services
{

	public class MappingTitleCRUDService : WinCRUDService
	{

		#region Constructeur

		public IDataMappingTitle NewDataMappingTitle( IWSIdentity identity )
		{
			return new DataMappingTitle( identity );
		}

		#endregion

		#region Evenements

		object NewInstanceDataCILHandler( NewInstanceDataCILArgs args )
		{
			// Creates an entity without identity, for reads where no caller identity is supplied.
			return new DataMappingTitle( );
		}

		IDataMappingTitle NewInstanceDataCILHandler( object sender, NewInstanceDataCILArgs args )
		{
			return new DataMappingTitle( ( sender as IAgregatIdentity ).Identity );
		}
		#endregion

		#region Mise à jour - ACID

		public IDataResult<int> Add( IDataMappingTitle MappingTitle )
		{
			// The cast turns the interface into the concrete type that the OMQuery helpers take.
			DataMappingTitle cmappingTitle = CastAndCheckInstance<DataMappingTitle, IDataMappingTitle>( MappingTitle );

			IResult result = OMQueryInsert( cmappingTitle );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingTitle.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Update( IDataMappingTitle MappingTitle )
		{
			DataMappingTitle cmappingTitle = CastAndCheckInstance<DataMappingTitle, IDataMappingTitle>( MappingTitle );

			IResult result = OMQueryUpdate( cmappingTitle );

			// Update reports the Id held by the entity itself, not a value returned by the query.
			DataResultService<int> dataResult = new DataResultService<int>( cmappingTitle.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Delete( IDataMappingTitle DataMappingTitle )
		{
			DataMappingTitle cmappingTitle = CastAndCheckInstance<DataMappingTitle, IDataMappingTitle>( DataMappingTitle );

			IResult result = OMQueryDelete( cmappingTitle );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingTitle.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		#endregion

		#region Interrogations - ACID

		public IDataResult<IDataMappingTitle> Select( IDataMappingTitle MappingTitle )
		{
			using ( ITCOMQuery<DataMappingTitle> requeter = new ITCOMQuery<DataMappingTitle>( ) )
			{
				// The cast happens inside the using, so the query object is disposed even if the
				// cast throws.
				DataMappingTitle cmappingTitle = CastAndCheckInstance<DataMappingTitle, IDataMappingTitle>( MappingTitle );
				requeter.Select( cmappingTitle );

				return new DataResultService<IDataMappingTitle>( cmappingTitle );
			}

		}

		#endregion


		#region methodes avec predicat

		public IList<IDataMappingTitle> Select( IWSIdentity identity, IITCCritere predicate )
		{
			using ( MiroVanList<DataMappingTitle, IDataMappingTitle> liste = new MiroVanList<DataMappingTitle, IDataMappingTitle>( identity ) )
			{
				// The callback is assigned before SelectByCritere, so it is already in place when
				// the select creates entities.
				liste.NewInstanceCallBack = NewInstanceDataCILHandler;
				liste.SelectByCritere( predicate );

				return liste.FluxToList( );
			}

		}

		public IList<IDataMappingTitle> Select( IITCCritere predicate )
		{
			using ( ITCDatasItems<DataMappingTitle> liste = new ITCDatasItems<DataMappingTitle>( ) )
			{
				var reader = liste.SelectByCritere( predicate );
				try
				{
					// Rows.Count is read before CreateDataReader, which gives retour its exact
					// capacity up front.
					List<IDataMappingTitle> retour = new List<IDataMappingTitle>( reader.Rows.Count );
					ITCPersistanceDataUtils.ReadDataReader<DataMappingTitle>( reader.CreateDataReader( ), retour, NewInstanceDataCILHandler );
					return retour;
				}
				finally
				{
					reader.Dispose();
				}
			}

		}

		#endregion

		#region methodes Annexes

		public int Count( IITCCritere predicate )
		{
			// Delegates the counting of rows that match the predicate to SQLMapBuilder.
			return SQLMapBuilder.GetCountListe<DataMappingTitle>( predicate );
		}

		#endregion
	}
}
