using System;
using System.ComponentModel;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Allow to define informations needed for the validation of an order.
	/// </summary>
	[Serializable]
	[XmlRoot("OrderValidate")]
	[XmlInclude(typeof(OrderValidateEntity))]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ServiceValidator(typeof(OrderValidateValidator))]
	public class OrderValidateEntity : OrderIdEntity,
		IOrderValidateEntity
	{
		/// <summary>
		/// Represents the CB paiment control number.
		/// </summary>
		public string ChequeNumber { get; set; }

		/// <summary>
		/// Represents the order notes.
		/// </summary>
		public string Notes { get; set; }

		/// <summary>
		/// Initializes a new instance of <see cref="OrderValidateEntity"/> class.
		/// </summary>
		internal OrderValidateEntity() { }

	}
}
