/*
 * Persists and reads mapping-country records through the inherited WinCRUDService helpers and the
 * ITCData query classes. Add, Update and Delete convert the interface argument to
 * DataMappingCountry with CastAndCheckInstance, run the matching OMQuery call, and return the
 * entity Id together with that call's outcome. The criteria selects get their entities from a
 * NewInstanceDataCILHandler overload that the data layer calls back, and Count asks SQLMapBuilder
 * for the number of matching rows. The class declares no fields of its own, so its methods share
 * no state here and need no call order.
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

	public class MappingCountryCRUDService : WinCRUDService
	{

		#region Constructeur

		/// <summary>
		/// Gives callers an entity bound to the given identity, which they then fill and pass to
		/// Add, Update or Delete.
		/// </summary>
		public IDataMappingCountry NewDataMappingCountry( IWSIdentity identity )
		{
			return new DataMappingCountry( identity );
		}

		#endregion

		#region Evenements

		/// <summary>
		/// Two overloads share this name; at each use the compiler binds the one whose signature
		/// fits the expected delegate type, and this one builds an entity with no identity.
		/// </summary>
		object NewInstanceDataCILHandler( NewInstanceDataCILArgs args )
		{
			return new DataMappingCountry( );
		}

		/// <summary>
		/// sender must implement IAgregatIdentity, otherwise the as-cast yields null and reading
		/// Identity throws NullReferenceException.
		/// </summary>
		IDataMappingCountry NewInstanceDataCILHandler( object sender, NewInstanceDataCILArgs args )
		{
			return new DataMappingCountry( ( sender as IAgregatIdentity ).Identity );
		}
		#endregion

		#region Mise à jour - ACID

		public IDataResult<int> Add( IDataMappingCountry MappingCountry )
		{
			DataMappingCountry cmappingCountry = CastAndCheckInstance<DataMappingCountry, IDataMappingCountry>( MappingCountry );

			IResult result = OMQueryInsert( cmappingCountry );

			// The Id is read after OMQueryInsert has run, so it is the value the entity holds once
			// the insert returns.
			DataResultService<int> dataResult = new DataResultService<int>( cmappingCountry.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Update( IDataMappingCountry MappingCountry )
		{
			DataMappingCountry cmappingCountry = CastAndCheckInstance<DataMappingCountry, IDataMappingCountry>( MappingCountry );

			IResult result = OMQueryUpdate( cmappingCountry );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingCountry.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Delete( IDataMappingCountry DataMappingCountry )
		{
			DataMappingCountry cmappingCountry = CastAndCheckInstance<DataMappingCountry, IDataMappingCountry>( DataMappingCountry );

			IResult result = OMQueryDelete( cmappingCountry );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingCountry.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		#endregion

		#region Interrogations - ACID

		public IDataResult<IDataMappingCountry> Select( IDataMappingCountry MappingCountry )
		{
			using ( ITCOMQuery<DataMappingCountry> requeter = new ITCOMQuery<DataMappingCountry>( ) )
			{
				DataMappingCountry cmappingCountry = CastAndCheckInstance<DataMappingCountry, IDataMappingCountry>( MappingCountry );
				// The result wraps the same instance handed to the query, so whatever Select
				// writes into it reaches the caller.
				requeter.Select( cmappingCountry );

				return new DataResultService<IDataMappingCountry>( cmappingCountry );
			}

		}

		#endregion


		#region methodes avec predicat

		public IList<IDataMappingCountry> Select( IWSIdentity identity, IITCCritere predicate )
		{
			using ( MiroVanList<DataMappingCountry, IDataMappingCountry> liste = new MiroVanList<DataMappingCountry, IDataMappingCountry>( identity ) )
			{
				liste.NewInstanceCallBack = NewInstanceDataCILHandler;
				liste.SelectByCritere( predicate );

				return liste.FluxToList( );
			}

		}

		public IList<IDataMappingCountry> Select( IITCCritere predicate )
		{
			using ( ITCDatasItems<DataMappingCountry> liste = new ITCDatasItems<DataMappingCountry>( ) )
			{
				var reader = liste.SelectByCritere( predicate );
				try
				{
					// Presizing to the row count spares the list from growing while rows are
					// copied.
					List<IDataMappingCountry> retour = new List<IDataMappingCountry>( reader.Rows.Count );
					ITCPersistanceDataUtils.ReadDataReader<DataMappingCountry>( reader.CreateDataReader( ), retour, NewInstanceDataCILHandler );
					return retour;
				}
				finally
				{
					// Runs even when ReadDataReader throws, so the table is released before the
					// using disposes liste.
					reader.Dispose();
				}
			}

		}

		#endregion

		#region methodes Annexes

		public int Count( IITCCritere predicate )
		{
			return SQLMapBuilder.GetCountListe<DataMappingCountry>( predicate );
		}

		#endregion
	}
}
