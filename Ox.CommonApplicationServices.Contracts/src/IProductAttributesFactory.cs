/*
 * Creates product attribute entities, empty or seeded, so callers get instances behind these
 * interfaces without naming concrete types.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductAttributesFactory
    {
		#region Product attributes entity

		IProductAttributesEntity NewProductAttributesEntity();

		#endregion

		#region Attribute entity

		IAttribute NewProductAttributeEntity();

		/// <summary>
		/// Overload taking a flag; what constructAll makes the implementation build is not fixed by
		/// this contract.
		/// </summary>
		IAttribute NewProductAttributeEntity(bool constructAll);

		#endregion

		#region Product Attribute Text

		IProductAttributeTextEntity NewProductAttributeTextEntity();

		#endregion

		#region Product Multiple Attribute

		/// <summary>
		/// Seeds the new entity with the given attributes; the parameterless overload below takes
		/// none.
		/// </summary>
		IProductMultipleAttributeEntity NewProductMultipleAttributeEntity(IEnumerable<IAttribute> items);

		IProductMultipleAttributeEntity NewProductMultipleAttributeEntity();

		#endregion
	}
}
