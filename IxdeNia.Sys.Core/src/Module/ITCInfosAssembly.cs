/*
 * Describes an assembly through read-only strings for its metadata and file details, identified by
 * a Guid. IITCInfosAssembly combines the file-level values of IITCInfosFileAssembly with the
 * identity contract, and adds lookup of an info by name through GetInfos and GetNamesInfo.
 * IITCFactoryInfosAssembly builds such a description either from an Assembly or from a Type.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Reflection;

using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.Module {
	/// <summary>
	/// Porte les informations pour les Assembly.
	/// </summary>
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public interface IITCInfosAssembly : IITCInfosFileAssembly, IITCIdInstance<Guid, IITCInfosAssembly> {
		#region Proprietes

		#region Propriétées d’assembly

		string FullNameAssembly { get; }
		string Company { get; }
		string Configuration { get; }
		string Copyright { get; }
		string Culture { get; }
		string Description { get; }
		string Resume { get; }
		string Product { get; }
		string Title { get; }
		string Trademark { get; }
		string AssemblyVersion { get; }

		#endregion


		#endregion

		#region Methodes
		string GetInfos(string infoName);
		string[] GetNamesInfo();
		#endregion
	}

	/// <summary>
	/// ExpandableObjectConverter lets a property grid show these values as expandable nested rows.
	/// </summary>
	[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public interface IITCInfosFileAssembly {
		string FileVersion { get; }
		string SignificantVersion { get; }
		string CodeBase { get; }
		string AssemblyName { get; }
		bool IsLoad { get; }
	}

	public interface IITCFactoryInfosAssembly {
		#region Methodes

		IITCInfosAssembly NewInfosAssembly(Assembly assembly);
		IITCInfosAssembly NewInfosAssembly(Type type);

		#endregion
	}
}	// IxdeNia.Sys.Module
