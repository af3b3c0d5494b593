/*
 * A disposable, enumerable list of database backups and the backup entries it holds. Each entry
 * exposes its data version, date and file paths, can be compared with other entries, and restores
 * itself, reporting through an IResult.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data
{
	public interface IMiroVanBaseBackupList : 
		IDisposable,
		IEnumerable<IMiroVanBaseBackup>
	{
		int Count { get;}

		IMiroVanBaseBackup[] ToArray();
	}

	public interface IMiroVanBaseBackup : 
		IDisposable,
		IComparable
	{
		Version DataVersion { get; }
		DateTime Date { get; }
		String FileName { get; }
		String PathFileName { get; }

		IResult Restore();
	}
}
