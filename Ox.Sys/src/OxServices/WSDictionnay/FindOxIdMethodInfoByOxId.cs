/*
 * Finder over OxId method infos; an entry matches when its WSMethodInfos object's Contains call
 * returns true for the given integer Value.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class FindOxIdMethodInfoByOxId : ITCAbstractPredicate<IOxIdMethodInfo, int>
	{
		protected override bool FctPredicate(IOxIdMethodInfo val)
		{
			return val.WSMethodInfos.Contains(Value);
		}
		
		public FindOxIdMethodInfoByOxId(int value, IEnumerable<IOxIdMethodInfo> wsInfos)
			: base(value, wsInfos)
		{ }
	}
}
