using System;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;

namespace Ox.CRUDServices.Services
{
	/// <summary>
	/// Type information used to build data instances and contracts.
	/// </summary>
	public interface ITypeOfData : IDisposable
	{
		ITCTypeInfoContratCIL InfoContratCIL
		{
			get;
		}

		Type TypeOfClassData
		{
			get;
		}

		Type TypeOfContrat
		{
			get;
		}

		NewInstanceDataCILHandler NewInstanceData
		{
			get;
		}
	}
}
