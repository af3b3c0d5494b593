/*
 * Supplies five nested factories to EntityFactories for option types, option values, languages,
 * catalog-access types and catalog-access values. Each New method builds a fresh entity with its
 * parameterless constructor, so two calls never hand back the same object. One instance of each
 * factory is created in the static fields of EntityFactories and reached through its static
 * properties.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        /// <summary>
        /// Covers three related shapes of option-type data: the option-type entity, one detail
        /// entry and the list container. Each shape has its own method, and every call returns a
        /// new object.
        /// </summary>
        private sealed class InnerOptionTypesFactory : AbstractEntityFactory<IOptionTypesEntity>, IOptionTypesFactory
        {
            public IOptionTypeDetailEntity NewOptionTypeDetailEntity()
            {
                return new OptionTypeDetailEntity();
            }

            public IOptionTypesEntity NewOptionTypesEntity()
            {
                return new OptionTypesEntity();
            }

            public IOptionTypeListEntity NewOptionTypeListEntity()
            {
                return new OptionTypeListEntity();
            }
        }

        /// <summary>
        /// Option values have a single creator; the option types they belong to come from
        /// InnerOptionTypesFactory.
        /// </summary>
        private sealed class InnerOptionValuesFactory : AbstractEntityFactory<IOptionValuesEntity>, IOptionValuesFactory
        {
            public IOptionValuesEntity NewOptionValuesEntity()
            {
                return new OptionValuesEntity();
            }
        }

        private sealed class InnerLanguageFactory : AbstractEntityFactory<ILanguageEntity>, ILanguageFactory
        {
            public ILanguageEntity NewLanguageEntity()
            {
                return new LanguageEntity();
            }
        }

        /// <summary>
        /// Offers both a single access-type entity and a list of them. Access values come from the
        /// separate InnerCatalogAccessValueFactory.
        /// </summary>
        private sealed class InnerCatalogAccessTypeFactory : AbstractEntityFactory<ICatalogAccessTypeEntity>, ICatalogAccessTypeFactory
        {
            public ICatalogAccessTypeEntity NewCatalogAccessTypeEntity()
            {
                return new CatalogAccessTypeEntity();
            }

            public ICatalogAccessTypeListEntity NewCatalogAccessTypeListEntity()
            {
                return new CatalogAccessTypeListEntity();
            }
        }

        private sealed class InnerCatalogAccessValueFactory : AbstractEntityFactory<ICatalogAccessValueEntity>, ICatalogAccessValueFactory
        {
            public ICatalogAccessValueEntity NewCatalogAccessValueEntity()
            {
                return new CatalogAccessValueEntity();
            }
        }
    }
}
