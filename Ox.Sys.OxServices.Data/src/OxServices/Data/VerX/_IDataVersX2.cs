/*
 * Extends IDataVersX2 with a Guid UID and a String-keyed instance identity. It repeats the public
 * interface's metadata name, data version, GUID and description attributes.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " _IDataVersX "
	[MetadataNameAttribute("Ox.Sys.OxServices.Data.VerX.IDataVersX2")]
	[DataVersion("1.0.0.0")]
	[Guid("DF312F1E-8EDB-451F-B173-BC01C63A639F")]
	[ITCDescription("Data Versioning System")]
	public interface _IDataVersX2 :
		IITCIdInstance<String, _IDataVersX2>,
		IDataVersX2,
		IITCSyncClasse
	{
		Guid UID { get; }
	}
	#endregion
}
