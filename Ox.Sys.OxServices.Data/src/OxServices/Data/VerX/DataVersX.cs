/*
 * The data-versioning record and the factory that creates one for an owner and an IComponentVerX.
 * The record holds the database's current and latest versions, both as Version values and as
 * settable strings. It also holds a metadata name, Guid text and a description. ApplyVersion takes
 * the final version to apply.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IDataVersX2Factory "

	[MetadataNameAttribute("Ox.Sys.OxServices.Data.VerX.IDataVersX2Factory")]
	[Guid("3BFABBBE-9A05-4CE4-B093-37E570BE97C6")]
	[ITCDescription("Factory Data Versioning System")]
	public interface IDataVersX2Factory : IDisposable, IITCSyncClasse, IITCInstance
	{
		IDataVersX2 NewDataVers(Object owner, IComponentVerX component);
	}
	#endregion

	#region " IDataVersX "

	[MetadataNameAttribute("Ox.Sys.OxServices.Data.VerX.IDataVersX2")]
	[DataVersion("1.0.0.0")]
	[Guid("DF312F1E-8EDB-451F-B173-BC01C63A639F")]
	[ITCDescription("Data Versioning System")]
	public interface IDataVersX2 : IDisposable, IData
	{
		void ApplyVersion(Version finalVersion);

		Version DbLastVersion { get; }
		Version DbCurrentVersion { get; }

		String CurrentDbVersion { get; set; }
		String LatestDbVersion { get; set; }
		String MetaName { get; set; }
		String Guid { get; set; }
		String Description { get; set; }
	}
	#endregion
}
