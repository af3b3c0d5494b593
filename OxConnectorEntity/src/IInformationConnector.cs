/*
 * Describes a connector: its type, its assembly information and whether it supports automatic
 * mapping.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Module;

namespace OxConnectorEntity
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IInformationConnector : IDisposable
	{
		Type TypeOfConnector { get; }
		IITCInfosAssembly InfosAssembly { get; }
		bool IsAutoMapSupported { get; }
	}
}
