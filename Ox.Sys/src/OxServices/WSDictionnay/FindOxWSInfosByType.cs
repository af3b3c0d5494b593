/*
 * Finder matching service infos by contract type, calling Equals on each entry's TypeOfContract,
 * so an entry with a null contract type throws.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class FindOxWSInfosByType : ITCAbstractPredicate<IOxWSInfos, Type>
	{
		protected override bool FctPredicate(IOxWSInfos val)
		{
			return val.TypeOfContract.Equals(Value);
		}

		public FindOxWSInfosByType(Type value, IEnumerable<IOxWSInfos> wsInfos)
			: base(value, wsInfos)
		{ }
	}
}
