/*
 * Finder that matches method infos whose Identifier equals Value; unlike the other finders, the
 * constructor takes only the sequence, and the target identifier is given afterwards through
 * SetValue.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	internal sealed class FindByOxWSMethodInfosIdentifier : ITCAbstractPredicate<IOxWSMethodInfos, int>
	{
		public FindByOxWSMethodInfosIdentifier(IEnumerable<IOxWSMethodInfos> values)
			: base(values)
		{ }

		public void SetValue(int Identifier)
		{
			Value = Identifier;
		}

		protected override bool LockValue
		{
			get { return false; }
		}

		protected override bool FctPredicate(Ox.Sys.OxServices.Contracts.IOxWSMethodInfos val)
		{
			return val.Identifier == this.Value;
		}
	}
}
