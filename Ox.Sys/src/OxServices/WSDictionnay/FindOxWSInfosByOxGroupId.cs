/*
 * Finder that keeps the service infos whose OxGroupeId equals Value; both dictionary and assembly
 * FindAll(int) lookups use it.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class FindOxWSInfosByOxGroupId : ITCAbstractPredicate<IOxWSInfos, int>
	{
		protected override bool FctPredicate(IOxWSInfos val)
		{
			return Value.Equals(val.OxGroupeId);
		}

		public FindOxWSInfosByOxGroupId(int value, IEnumerable<IOxWSInfos> wsInfos)
			: base (value, wsInfos)
		{ }
	}
}
