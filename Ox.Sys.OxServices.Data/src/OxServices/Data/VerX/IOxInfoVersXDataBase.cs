/*
 * A cloneable snapshot of versioning information and the internal system service that returns it.
 * The snapshot holds the identity, the final database version, the table name, the MajVersDB and
 * AllowedRestoreDataBase flags, and an optional SignificantVersion.
 */
using System;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IOxInfoVersXDataBase "
	public interface IOxInfoVersXDataBase : 
		IDisposable, 
		IITCloneable<IOxInfoVersXDataBase>
	{
		IOxIdentityAppDomain IdentityAppDomain { get; }
		Version FinalDbVers { get; }
		String TableName { get; }
		Boolean AllowedRestoreDataBase { get; }
		Boolean MajVersDB { get; }
		Nullable<SignificantVersion> SignificantVersion { get; }
	}
	#endregion

	#region " IOxInfoVersXService "

	[OxInternalSystemService]
	public interface IOxInfoVersXService : IOxSysService
	{
		IOxInfoVersXDataBase GetInfoVersXDB();
	}
	#endregion
}
