/*
 * Adds a plain integer quantity to the linked-product entity. The value is kept in a backing field
 * with no checks, and the internal constructor keeps creation inside this assembly.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <include path='Docs/Entities/LinkedProductEntity.xml' file='LinkedProductEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("LinkedProduct")]
	public class LinkedProductEntity : LinkedProductBaseEntity, Contracts.ILinkedProductEntity
	{
		private int quantity;

		/// <include path='Docs/Entities/LinkedProductEntity.xml' file='LinkedProductEntity/Quantity/*'/>
		public int Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}

        internal LinkedProductEntity()
        {
        }
	}
}
