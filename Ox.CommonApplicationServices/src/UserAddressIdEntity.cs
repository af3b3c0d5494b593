/*
 * Id entity for user addresses that implements IUserShippingAddressIdEntity. It names a
 * shipping-address validator and an XML root, and adds only a shallow Clone method.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Entité UserShippingAddressId
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[XmlRoot("UserShippingAddressId")]
    [ServiceValidator(typeof(UserShippingAddressIdValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class UserAddressIdEntity : ValnetiaEntity, IUserShippingAddressIdEntity
	{
		#region Construction
		//--------------------------------------------------------------------
		internal UserAddressIdEntity() { }
		#endregion

        /// <summary>
        /// Shallow clone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone builds a new object of the same runtime type whose fields are copied
            // one by one. Any reference fields are therefore shared between the original and the
            // copy.
            return MemberwiseClone();
        }
	}
}
