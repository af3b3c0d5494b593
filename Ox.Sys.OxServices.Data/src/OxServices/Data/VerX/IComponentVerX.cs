/*
 * A versioned component: its data version record, its settings and metadata, and its global and
 * database-initialisation callbacks. It also lists its update controllers and offers entry points
 * to run in an OxDbVerXContext or restore the database from a file.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IComponentVerX "
	public interface IComponentVerX : IOxObject, IOxAgregatResult
	{
		IDataVersX2 DataComponentVers { get; }
		IOxSettingVersXControler Setting { get; }
		Guid UID { get; }
		ICustomAttributeProvider MetaData { get; }
		IOxDbVersXCallBack GlobalCallBack { get; }
		IOxDbVersXCallBack InitDataBaseCallBack { get; }
		IOxVerXControler[] Updates { get; }
		IResult Execute(OxDbVerXContext context);
		IResult RestoreDataBase(String fileName);
	}
	#endregion
}
