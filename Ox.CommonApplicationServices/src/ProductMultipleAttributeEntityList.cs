using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;

namespace Ox.CommonApplicationServices
{
	internal sealed class ProductMultipleAttributeEntityList : OxEntityList<Attribute>
	{
		/// <remarks>
		/// The cause for is particular property for xml 
		/// </remarks>
		[XmlIgnore]
		public Attribute[] Values
		{
			get
			{
				// Marked XmlIgnore so the list itself is not serialized here. The owning entity
				// exposes the same array as Attributes for XML.
				return this.GetSetEntitiesArray;
			}
			set
			{
				this.GetSetEntitiesArray = value;
			}
		}
	}
}
