/*
 * Builds a product entity from an existing IProductV2Entity by copying property values through
 * reflection. The constructor walks a fixed list of interfaces in turn. For each one it reads
 * every property that interface declares from the source and writes it, through the same
 * interface, onto the new instance. A property whose write fails keeps whatever the base
 * constructor set, while a failing read aborts construction.
 */
using System;
using System.Reflection;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	[Serializable]
	[XmlRoot("Product")]
	[ServiceValidator(typeof(ProductPBValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class ProductPBEntity : ProductV2Entity,
		IProductPBEntity
	{
        /// <summary>
        /// Init a new instance of <see cref="ProductPBEntity"/> with given product entity.
        /// </summary>
        public ProductPBEntity(IProductV2Entity productV2Entity)
        {
            // Type.GetProperties on an interface returns only the properties that interface
            // declares itself, not those of the interfaces it extends, so each level of the
            // product hierarchy needs its own entry and loop here.
            Type productV2EntityType = typeof(IProductV2Entity);
            Type productBaseEntityType = typeof(IProductBaseEntity);
            Type productIdEntityType1 = typeof(IProductIdEntity);
            Type productIdEntityType2 = typeof(IProductIdEntity);
            Type productIdentifEntityType = typeof(IProductIdentifEntity);
            Type valnetiaEntityType = typeof(IValnetiaEntity);
            Type productPbEntityType = typeof(IProductPBEntity);

            // Values are read through the IProductV2Entity reference and written through this
            // instance; a PropertyInfo taken from an interface can be invoked on any object that
            // implements it.
            IProductBaseEntity productBaseEntity = productV2Entity;
            IProductV2Entity productV2 = productV2Entity;
            IProductPBEntity productPB = this;

            // Copie des PropertyInfo de l'interface IProductV2Entity
            PropertyInfo[] productV2EntityPropertyInfos = productV2EntityType.GetProperties();
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                // GetValue sits outside the try, so a null source or a throwing getter propagates
                // out of the constructor.
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    // A read-only property makes SetValue throw, and the empty catch discards that
                    // exception, leaving the property as the base constructor set it while the
                    // loop moves on to the next one.
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                { 
                }
            }

            // Copie des PropertyInfo de l'interface IProductBaseEntity
            productV2EntityPropertyInfos = productBaseEntityType.GetProperties();
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                {
                }
            }

            // Copie des PropertyInfo de l'interface IProductIdEntity
            productV2EntityPropertyInfos = productIdEntityType1.GetProperties();
            // The same pattern of reading, then writing inside a guard, is applied to the
            // identifier interface.
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                {
                }
            }

            // Copie des PropertyInfo de l'interface IProductIdEntity
            productV2EntityPropertyInfos = productIdEntityType2.GetProperties();
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                {
                }
            }

            // Copie des PropertyInfo de l'interface IProductIdentifEntity
            productV2EntityPropertyInfos = productIdentifEntityType.GetProperties();
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                {
                }
            }

            // Copie des PropertyInfo de l'interface IValnetiaEntity
            productV2EntityPropertyInfos = valnetiaEntityType.GetProperties();
            // Common entity properties from IValnetiaEntity are copied last, after the
            // product-specific interfaces.
            foreach (PropertyInfo propertyInfo in productV2EntityPropertyInfos)
            {
                object propertyValue = propertyInfo.GetValue(productV2, null);
                try
                {
                    propertyInfo.SetValue(productPB, propertyValue, null);
                }
                catch
                {
                }
            }
            
        }
	}
}
