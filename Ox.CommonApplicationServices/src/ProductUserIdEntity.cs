/*
 * Links a product to a user through a UserIdEntity, which the constructor creates, so UserId is
 * not null on a new instance.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Product user id definition
    /// </summary>
    [Serializable]
    [XmlRoot("ProductUserId"),
    TypeConverter(typeof(ExpandableObjectConverter)),
    ProviderMemberNameEntity(typeof(ResourceMemberNameEntity)),
    ServiceValidatorAttribute(typeof(ProductUserIdValidator))]
    public class ProductUserIdEntity : ValnetiaEntity, IProductUserIdEntity
    {

        /// <summary>
        /// user id
        /// </summary>
        public UserIdEntity UserId;



        internal ProductUserIdEntity()
        {
            this.UserId = new UserIdEntity();
        }

        /// <summary>
        /// The setter casts, so an IUserIdEntity that is not a UserIdEntity throws
        /// InvalidCastException; null passes through.
        /// </summary>
        IUserIdEntity IProductUserIdEntity.UserId { get { return this.UserId; } set { this.UserId = (UserIdEntity)value; } }
    }
}
