/*
 * The internal service that updates or restores the database. It also raises the versioning events
 * from IOxEventDbVersX and its own lock and unlock events. Info about the database is available
 * through InfoDataBase.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " DataBaseWaitHandler "

	public delegate Boolean DataBaseWaitHandler(Object argument);

	#endregion

	#region " IOxVersXService "

	[OxInternalSystemService]
	public interface IOxVersXService : IOxSysService, IITCSyncClasse, IOxEventDbVersX
	{
		event EventHandler OnDBLock;
		event EventHandler OnDBUnLock;

		/// <summary>
		/// The Wait variants take a DataBaseWaitHandler and an argument object alongside the
		/// operation itself.
		/// </summary>
		IResult MajDataBaseWait(DataBaseWaitHandler callBack, Object argument);

		IResult MajDataBase();

		IResult RestoreDataBase(String fileName);

		IResult RestoreDataBaseWait(String fileName, DataBaseWaitHandler callBack, Object argument);

		IOxInfoVersXDataBase InfoDataBase();

	}
	#endregion
}
