/*
 * Handles mapping-language records: creation, update, deletion, lookup of one record, criteria
 * lists and counts. Each write casts its interface argument to DataMappingLanguage, hands it to
 * the inherited OMQuery helper, and wraps the entity's Id together with the helper's IResult. One
 * criteria select runs through MiroVanList with a caller identity, the other through ITCDatasItems
 * and a data table read by ReadDataReader. Both selects rely on the NewInstanceDataCILHandler
 * overloads to create entities.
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

	public class MappingLanguageCRUDService : WinCRUDService
	{

		#region Constructeur

		public IDataMappingLanguage NewDataMappingLanguage( IWSIdentity identity )
		{
			return new DataMappingLanguage( identity );
		}

		#endregion

		#region Evenements

		object NewInstanceDataCILHandler( NewInstanceDataCILArgs args )
		{
			return new DataMappingLanguage( );
		}

		/// <summary>
		/// Copies the sender's identity onto the new entity; a sender that does not implement
		/// IAgregatIdentity makes the as-cast null, and the Identity access then throws.
		/// </summary>
		IDataMappingLanguage NewInstanceDataCILHandler( object sender, NewInstanceDataCILArgs args )
		{
			return new DataMappingLanguage( ( sender as IAgregatIdentity ).Identity );
		}
		#endregion

		#region Mise à jour - ACID

		public IDataResult<int> Add( IDataMappingLanguage MappingLanguage )
		{
			DataMappingLanguage cmappingLanguage = CastAndCheckInstance<DataMappingLanguage, IDataMappingLanguage>( MappingLanguage );

			IResult result = OMQueryInsert( cmappingLanguage );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingLanguage.Id );
			// SetResult attaches the insert outcome, so a caller reads success or failure next to
			// the Id rather than judging by the Id alone.
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Update( IDataMappingLanguage MappingLanguage )
		{
			DataMappingLanguage cmappingLanguage = CastAndCheckInstance<DataMappingLanguage, IDataMappingLanguage>( MappingLanguage );

			IResult result = OMQueryUpdate( cmappingLanguage );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingLanguage.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		public IDataResult<int> Delete( IDataMappingLanguage DataMappingLanguage )
		{
			DataMappingLanguage cmappingLanguage = CastAndCheckInstance<DataMappingLanguage, IDataMappingLanguage>( DataMappingLanguage );

			// Delete still reports the entity Id, read from the instance after OMQueryDelete has
			// run.
			IResult result = OMQueryDelete( cmappingLanguage );

			DataResultService<int> dataResult = new DataResultService<int>( cmappingLanguage.Id );
			dataResult.SetResult( result );

			return dataResult;
		}

		#endregion

		#region Interrogations - ACID

		public IDataResult<IDataMappingLanguage> Select( IDataMappingLanguage MappingLanguage )
		{
			// The using disposes the query on return, and that happens only after the entity has
			// been wrapped in the result.
			using ( ITCOMQuery<DataMappingLanguage> requeter = new ITCOMQuery<DataMappingLanguage>( ) )
			{
				DataMappingLanguage cmappingLanguage = CastAndCheckInstance<DataMappingLanguage, IDataMappingLanguage>( MappingLanguage );
				requeter.Select( cmappingLanguage );

				return new DataResultService<IDataMappingLanguage>( cmappingLanguage );
			}

		}

		#endregion


		#region methodes avec predicat

		public IList<IDataMappingLanguage> Select( IWSIdentity identity, IITCCritere predicate )
		{
			using ( MiroVanList<DataMappingLanguage, IDataMappingLanguage> liste = new MiroVanList<DataMappingLanguage, IDataMappingLanguage>( identity ) )
			{
				liste.NewInstanceCallBack = NewInstanceDataCILHandler;
				liste.SelectByCritere( predicate );

				// FluxToList runs before the using disposes liste, so the returned list is built
				// while the collection is still open.
				return liste.FluxToList( );
			}

		}

		public IList<IDataMappingLanguage> Select( IITCCritere predicate )
		{
			using ( ITCDatasItems<DataMappingLanguage> liste = new ITCDatasItems<DataMappingLanguage>( ) )
			{
				var reader = liste.SelectByCritere( predicate );
				try
				{
					List<IDataMappingLanguage> retour = new List<IDataMappingLanguage>( reader.Rows.Count );
					ITCPersistanceDataUtils.ReadDataReader<DataMappingLanguage>( reader.CreateDataReader( ), retour, NewInstanceDataCILHandler );
					return retour;
				}
				finally
				{
					// Executes whether or not the read succeeded, so the table is always disposed
					// before liste is.
					reader.Dispose();
				}
			}

		}

		#endregion

		#region methodes Annexes

		public int Count( IITCCritere predicate )
		{
			// Returns the count SQLMapBuilder computes for the predicate; no entity list is built
			// in this method.
			return SQLMapBuilder.GetCountListe<DataMappingLanguage>( predicate );
		}

		#endregion
	}
}
