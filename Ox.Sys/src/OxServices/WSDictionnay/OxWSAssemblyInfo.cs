using System;
using System.Reflection;
using System.Xml.Serialization;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;

namespace Ox.Sys.OxServices.WSDictionnay
{
	[Serializable]
	public sealed class OxWSAssemblyInfo : _OxWSInfo<OxWSAssemblyContratAttribute>, IOxWSAssemblyInfo
	{
		private ITCList<IOxWSInfos> _WebServices;

		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull<ITCList<IOxWSInfos>>(ref _WebServices);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		public OxWSAssemblyInfo(OxWSAssemblyContratAttribute wsAssemblyContract)
			: base(wsAssemblyContract)
		{
			this.SetVersion(_WSInfoAttribute.Version, StandardAttributeUtils.GetSignificantAssemblyVersion(AssemblyContrat));
			_WebServices = new ITCList<IOxWSInfos>(OxRuntimeWSDictionnary.FactoryWSInfos.NewGetWSInfos(this));
		}

		public IOxWSInfos[] WebServices
		{
			get { return _WebServices.ToArray(); }
		}

		public Assembly AssemblyContrat
		{
			get { return this._WSInfoAttribute.AssemblyContrat; }
		}

		public IOxWSInfos Find(String name)
		{
			using (FindByName finder = new FindByName(name, this._WebServices))
			{
				return finder.Find();
			}
		}

		public IOxWSInfos Find(Type typeOfContractService)
		{
			using (FindOxWSInfosByTypeOf finder = new FindOxWSInfosByTypeOf(typeOfContractService, this._WebServices))
			{
				return finder.Find();
			}
		}

		public IOxWSInfos[] FindAll(int oxGroupId)
		{
			using (FindOxWSInfosByOxGroupId finder = new FindOxWSInfosByOxGroupId(oxGroupId, this._WebServices))
			{
				return finder.FindAll();
			}
		}

		private sealed class FindByName : ITCAbstractPredicate<IOxWSInfos, string>
		{
			protected override bool FctPredicate(IOxWSInfos val)
			{
				return OxRuntimeWSDictionnary.Comparer.Equals(val.Name, this.Value);
			}

			public FindByName(string value, System.Collections.Generic.IEnumerable<IOxWSInfos> wsInfos)
				:base(value, wsInfos)
			{}
		}

		[XmlIgnore]
		public override Version Version
		{
			get
			{
				return _Version;
			}
		}

	}
}
