/*
 * Contracts for folders named through environment variables. A factory turns an
 * IITCVarEnvironnement into an IITCDirInfo. A proxy maps that description to System.IO objects: a
 * DirectoryInfo, a FileSystemWatcher with or without a file pattern, and a Uri. Both the factory
 * and the proxy expose IsPersistant.
 */
#region Using directives

using System;
using System.IO;

#endregion Using directives

namespace IxdeNia.Sys.OxIO {

	/// <summary>
	/// Variable d’environnement.
	/// </summary>
	public interface IITCVarEnvironnement {

		#region Proprietes

		string Name { get; }
		/// <summary>
		/// Typed object, so callers cast it themselves.
		/// </summary>
		object Value { get; }

		#endregion
	}

	/// <summary>
	/// Informations sur un dossier.
	/// </summary>
	public interface IITCDirInfo {

		#region Proprietes

		string Name { get; }
		string DirName { get; }
		string DirFullName { get; }
		string DirLink { get; }
		bool Exists { get; }

		#endregion
	}

	public interface IITCFactoryDirInfo {

		#region Proprietes

		bool IsPersistant { get; }

		#endregion

		#region Methodes

		IITCDirInfo NewDirInfo(IITCVarEnvironnement in_VarEnvironnement);

		#endregion
	}

	public interface IITCProxyDirInfo {

		#region Proprietes

		bool IsPersistant { get; }

		#endregion

		#region Methodes

		DirectoryInfo GetDirectoryInfo(IITCDirInfo in_DirInfo);
		FileSystemWatcher GetFileSystemWatcher(IITCDirInfo in_DirInfo);
		FileSystemWatcher GetFilterFileSystemWatcher(IITCDirInfo in_DirInfo, string in_PaternFiltre);
		Uri GetUri(IITCDirInfo in_DirInfo);

		#endregion
	}
}	// IxdeNia.Sys.OxIO
