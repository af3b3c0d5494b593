using System;

namespace Ox.Sys.OxServices.Data
{
	/// <summary>
	/// Flags. All is 0xFF, which covers Read and Write and every other low bit.
	/// </summary>
	[Flags]
	public enum OxdbProviderMode : int
	{
		Read = 0x01,
		Write = 0x02,
		All = 0xFF
	}

    /// <summary>
    /// Gets the type of the sql server.
    /// </summary>
    /// <value>The type of the SQL server.</value>
    public enum SQLServerType
    {
        /// <summary>
        /// None means no SQL Server instance type was detected.
        /// </summary>
        SQLServer64 = 0,
        SQLServer32 = 1,
        None= 2
    }

	/// <summary>
	/// Read and write may use separate connections. IsCommonsConnections tells whether both are the
	/// same one.
	/// </summary>
	public interface IOxdbProviderConnection : IDisposable
	{
		Boolean IsReadOnly { get; }
		
		Boolean IsWriteOnly { get; }
		
		OxdbProviderMode Mode { get; }
		
		/// <summary>
		/// True when ReadConnection and WriteConnection refer to one connection.
		/// </summary>
		Boolean IsCommonsConnections { get; }

		IOxDbConnection ReadConnection { get; }
		
		IOxDbConnection WriteConnection { get; }
	}
}
