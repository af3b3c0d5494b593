/*
 * Groups attributes under a name and display type. Items go in through Add, and MaxIsReached
 * reports whether the group is full, with the cap set by the implementation.
 */
using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("ProductMultipleAttribute")]
	public interface IProductMultipleAttributeEntity : IEntity
	{
		#region Accesors

		int Count { get; }

		string Name { get; set; }

		DisplayType Type { get; set; }

		IAttribute[] Attributes { get; }

		#endregion

		#region Methods

		void Add(IAttribute value);

		bool MaxIsReached();

		#endregion
	}
}
