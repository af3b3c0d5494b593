/*
 * Describes an ODBC data source: its name, its driver details, whether it is a user or system
 * source, any error result, and extra values read by key. Also declares a filter delegate that
 * receives that description with a caller argument and returns a Boolean.
 */
using System;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.OxOdbc
{
	[Serializable]
	public enum ODBCDataSourceType : int
	{
		User = 0,
		System = 1
	}

	public delegate Boolean FilterOdbcSourceHandler(IFilterOdbcSourceArgs args);

	public interface IFilterOdbcSourceArgs
	{
		Object Arg { get; }
		IInformationsOdbcSource InformationOdbcSource { get; }
	}

	public interface IInformationsOdbcSource :
		IDisposable
	{
		String Name { get; }
		String Description { get; }
		String FullNameDriver { get; }
		String FileNameDriver { get; }
		String DriverVersion { get; }

		ODBCDataSourceType SourceType { get; } 

		IResult Result { get; }
		Boolean IsError { get; }

		String[] GetKeys();
		Object GetValue(String key);

		Boolean IsContains(String key);
	}

}
