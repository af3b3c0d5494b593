/*
 * Data reader over mapped objects: it passes Read, Close, IsClosed, schema requests and the
 * current record to a provider. Field access comes from the inherited record logic using the same
 * mapping. It always reports one result set, depth 0 and -1 affected records.
 */
using System;

using System.Data;

using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;


namespace IxdeNia.Sys.ITCData
{
    public class ITCDataObjectReader : ITCDataObjectRecord, System.Data.IDataReader, System.IDisposable, IITCDataObjectReader
    {

        /// <summary>
        /// Not null-checked, and every reader call dereferences it.
        /// </summary>
        private IITCProviderDataReaderObject provider;

		#region Constructor

		public ITCDataObjectReader(IITCProviderDataReaderObject provider, IITCProviderFieldsReader reader, IITCMapClasse map)
			: base(reader, map)
		{

			this.provider = provider;

		}


		public ITCDataObjectReader(IITCProviderDataReaderObject provider, IITCProviderFieldsReader reader, BindingMapClasseFlags binding ,IITCMapClasse map)
			: base(reader, binding, map)
		{

			this.provider = provider;

		}

		public ITCDataObjectReader(IITCProviderDataReaderObject provider, IITCProviderFieldsReader reader, BindingMapClasseFlags binding, IITCFactoryProviderGetMapField factoryProviderMapField, IITCMapClasse map)
			: base(reader, binding, factoryProviderMapField, map)
		{

			this.provider = provider;


		}

		#endregion
		#region Destructor

		protected override void ExpliciteDispose()
		{
			try
			{
				// The provider is closed first; the finally block still runs the base disposal if
				// Close throws.
				this.Close();
			}
			finally
			{
				base.ExpliciteDispose();

			}

		}

		#endregion



		#region Implement IITCDataObjectReader Member

		public IITCProviderDataReaderObject ProviderDataReaderObject 
		{
			get
			{
				return provider;
			}
		}


		public void Close()
		{
			this.provider.Close();
		}

		#endregion
		#region Implement System.Data.IDataReader Member
	 
		public int Depth			{get {return 0;} }


		public DataTable GetSchemaTable()
		{

            // The provider builds the schema from this reader's mapping and active fields.
            return provider.GetSchemaTable(this);

		}

		public bool IsClosed		{get {return provider.IsClosed;}  }

		public bool NextResult()
		{
			return false;
		}


		public bool Read()
		{
			return this.provider.Read();
		}

		/// <summary>
		/// -1 is the ADO.NET value for a reader that changed no rows.
		/// </summary>
		public int RecordsAffected	{get {return -1;} }

		#endregion

		#region Implement IITCProviderDataObject

		public override object CurrentRecord 
		{
			get
			{
				return provider.CurrentRecord;
			}
		}

		#endregion



	}
}
