/*
 * Finder matching service infos by contract type, calling Equals on the searched Value, so a null
 * search type throws before any entry is compared.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class FindOxWSInfosByTypeOf : ITCAbstractPredicate<IOxWSInfos, Type>
	{
		protected override bool FctPredicate(IOxWSInfos val)
		{
			return Value.Equals(val.TypeOfContract);
		}

		public FindOxWSInfosByTypeOf(Type value, IEnumerable<IOxWSInfos> wsInfos)
			: base(value, wsInfos)
		{ }
	}
}
