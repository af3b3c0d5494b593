/*
 * Instantiates the factory type set in a configuration entry through ClassUtils.NewInstance,
 * passing the entry's Params when IsElementArray holds for them and passing nothing otherwise; any
 * failure is wrapped by IOEnvironnementUtils.GetFactory.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.OxIO.Configuration;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.OxIO
	{
	internal static class IntenalFactoryDirInfoUtils
		{
		#region NewFactoryDirInfo

		public static IITCFactoryDirInfo NewFactoryDirInfo(ITCTypeFactoryVarEnvironnement in_TypeFactoryVarEnvironnement)
			{
			if (in_TypeFactoryVarEnvironnement.Params.IsElementArray())
				return (IITCFactoryDirInfo)ClassUtils.NewInstance(in_TypeFactoryVarEnvironnement.TypeOfFactory, in_TypeFactoryVarEnvironnement.Params);
			else
				return (IITCFactoryDirInfo)ClassUtils.NewInstance(in_TypeFactoryVarEnvironnement.TypeOfFactory);
			}
		#endregion
		}
	}
