/*
 * Groups the order-management factories of EntityFactories: image lists and their ids, tax rates,
 * progress states, shipping types, advanced tax data and payment types. Every method is a plain
 * constructor call that returns a new entity typed by its contract interface. Each factory is
 * instantiated once in a static readonly field of EntityFactories and exposed through a static
 * property typed by its interface. A method added to one of these classes is therefore reachable
 * by callers only once that interface declares it.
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
        /// Like every factory in this file, its base type argument is the concrete entity class,
        /// while the method returns through the IImagesListEntity interface.
        /// </summary>
        private sealed class InnerImagesListFactory : AbstractEntityFactory<ImagesListEntity>, IImagesListFactory
        {
            public IImagesListEntity NewImagesListEntity()
            {
                return new ImagesListEntity();
            }
        }

        private sealed class InnerImagesListIdFactory : AbstractEntityFactory<ImagesListIdEntity>, IImagesListIdFactory
        {
            public IImagesListIdEntity NewImagesListIdEntity()
            {
                return new ImagesListIdEntity();
            }
        }

        /// <summary>
        /// Covers only the basic rate and its list. Rate ids, classes, rules and the advanced forms
        /// come from InnerAdvancedTaxFactory.
        /// </summary>
        private sealed class InnerTaxRateFactory : AbstractEntityFactory<TaxRateEntity>, ITaxRateFactory
        {
            public ITaxRateEntity NewTaxRateEntity()
            {
                return new TaxRateEntity();
            }

            public ITaxRateListEntity NewTaxRateListEntity()
            {
                return new TaxRateListEntity();
            }
        }

        /// <summary>
        /// Covers the id, single, list and period forms of a progress state. Its period method
        /// builds the same concrete type as the one in InnerOrderProgressStateLogFactory.
        /// </summary>
        private sealed class InnerProgressStateFactory : AbstractEntityFactory<ProgressStateEntity>, IProgressStateFactory
        {
            public IProgressStateIdEntity NewProgressStateIdEntity()
            {
                return new ProgressStateIdEntity();
            }
            public IProgressStateEntity NewProgressStateEntity()
            {
                return new ProgressStateEntity();
            }

            public IProgressStateListEntity NewProgressStateListEntity()
            {
                return new ProgressStateListEntity();
            }

            public IProgressStatePeriodEntity NewProgressStatePeriodEntity()
            {
                return new ProgressStatePeriodEntity();
            }
        }   

        private sealed class InnerShippingTypeFactory : AbstractEntityFactory<ShippingTypeEntity>, IShippingTypeFactory
        {
            public IShippingTypeEntity NewShippingTypeEntity()
            {
                return new ShippingTypeEntity();
            }

            public IShippingTypeListEntity NewShippingTypeListEntity()
            {
                return new ShippingTypeListEntity();
            }
        }

        /// <summary>
        /// Creates every tax-related entity beyond the basic rate: advanced rates and their list,
        /// rate ids in two id forms, tax classes with ids and lists, tax rules with ids and lists,
        /// and the tax engine mode. The eleven methods each make a single constructor call. Callers
        /// reach them through EntityFactories.AdvancedTaxFactory, which is typed
        /// IAdvancedTaxRateFactory.
        /// </summary>
        private sealed class InnerAdvancedTaxFactory : AbstractEntityFactory<AdvancedTaxRateEntity>, IAdvancedTaxRateFactory
        {
            public IAdvancedTaxRateEntity NewAdvancedTaxRateEntity()
            {
                return new AdvancedTaxRateEntity();
            }

            public ITaxRateIdEntity NewTaxRateIdEntity()
            {
                return new TaxRateIdEntity();
            }

            public ITaxRateOxIdEntity NewTaxRateOxIdEntity()
            {
                return new TaxRateOxIdEntity();
            }

            public IAdvancedTaxRateListEntity NewAdvancedTaxRateListEntity()
            {
                return new AdvancedTaxRateListEntity();
            }

            public ITaxClassOxIdEntity NewTaxClassOxIdEntity()
            {
                return new TaxClassOxIdEntity();
            }

            public ITaxClassEntity NewTaxClassEntity()
            {
                return new TaxClassEntity();
            }

            public ITaxClassListEntity NewTaxClassListEntity()
            {
                return new TaxClassListEntity();
            }

            public ITaxRuleEntity NewTaxRuleEntity()
            {
                return new TaxRuleEntity();
            }

            public ITaxRuleIdEntity NewTaxRuleIdEntity()
            {
                return new TaxRuleIdEntity();
            }

            public ITaxRuleListEntity NewTaxRuleListEntity()
            {
                return new TaxRuleListEntity();
            }

            public ITaxEngineModeEntity NewTaxEngineModeEntity()
            {
                return new TaxEngineModeEntity();
            }
        }

        /// <summary>
        /// Produces payment types singly or as a list, each call returning a new object.
        /// </summary>
        private sealed class InnerPaymentTypeFactory : AbstractEntityFactory<PaymentTypeEntity>, IPaymentTypeFactory
        {
            public IPaymentTypeEntity NewPaymentTypeEntity()
            {
                return new PaymentTypeEntity();
            }

            public IPaymentTypeListEntity NewPaymentTypeListEntity()
            {
                return new PaymentTypeListEntity();
            }
        }
    }
}
