/*
 * Immutable struct pairing a driver name with a connection string. A default-constructed value
 * holds null for both, and Initialisation ignores its arguments.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using IxdeNia.Sys.ITCData.Data.Query.Interfaces;

	public struct ITCConfigurationQuery : IITCProviderConfConnexionStringAndRefDriver {
		private readonly string nameDriver;
		private readonly string connectionString;

		public string NameDriver {
			get { return nameDriver; }
		}

		public string ConnectionString {
			get { return connectionString; }
		}

		public ITCConfigurationQuery(string driverName, string StringConnection) {
			nameDriver = driverName;
			connectionString = StringConnection;
		}

		public void Initialisation(object context, Type type) {
		}
	}
}
