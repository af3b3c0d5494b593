/*
 * Holds one tax amount keyed by an OxId inherited from ValnetiaEntity; instances can be created
 * only within this assembly.
 */
using System;
using System.ComponentModel;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[XmlRoot("TaxAmount")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class TaxAmountEntity : ValnetiaEntity, ITaxAmountEntity
	{
		public double Value
		{
			get; set;
		}

		/// <summary>
		/// Without arguments, Value starts at 0.
		/// </summary>
		internal TaxAmountEntity() { }
		internal TaxAmountEntity(int oxId, double value)
		{
			base.OxId = oxId;
			Value = value;
		}
	}
}
