/*
 * Validates sales rep lists with an empty handler set, so this validator adds no checks of the
 * list or its entries. The set is built once in a static field.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{

    internal sealed class SalesRepListValidator : AbstractServiceValidatorBase<ISalesRepListEntity>
    {
        private static EntityValidateHandlers<ISalesRepListEntity> handlers = init();
        private static EntityValidateHandlers<ISalesRepListEntity> init()
        {
            EntityValidateHandlers<ISalesRepListEntity> init = new EntityValidateHandlers<ISalesRepListEntity>();
            return init;
        }

        #region IServiceValidator Members
        protected override Ox.Sys.OxServices.EntityValidateHandlers<ISalesRepListEntity> ValidateHandlers
        {
            get { return handlers; }
        }
        #endregion

    }
}
