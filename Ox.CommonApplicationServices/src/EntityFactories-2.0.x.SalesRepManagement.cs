/*
 * Supplies the sales representative factory that EntityFactories exposes as one shared instance
 * through SalesRepFactory. Each method calls a parameterless constructor and returns the new
 * record typed as its contract.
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
        /// Creates sales representative records, with id and list forms. Each call returns a new
        /// instance.
        /// </summary>
        private sealed class InnerSalesRepFactory : AbstractEntityFactory<SalesRepEntity>, ISalesRepFactory
        {
            public ISalesRepEntity NewSalesRepEntity()
            {
                return new SalesRepEntity();
            }

            public ISalesRepIdEntity NewSalesRepIdEntity()
            {
                return new SalesRepIdEntity();
            }

            /// <summary>
            /// No reps are passed in when the list is built, so the caller adds them.
            /// </summary>
            public ISalesRepListEntity NewSalesRepListEntity()
            {
                return new SalesRepListEntity();
            }
        }
    }
}
