/*
 * A sealed query handler for data-table events. Its before hook always throws
 * OxTechnicalException. Its after hook reads the typed data instance and then returns null instead
 * of an array of results.
 */
using System;
using IxdeNia.Sys.ITCData.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Data.OxTriggers;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.Data
{
    [Serializable]
    public sealed class DataTableEventHandlerQuery : OxAbstractHandlerQuery
    {
        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        protected override IResult[] DoHandlerBefore()
        {
                throw new OxTechnicalException("Invalid implementation");
        }

        protected override IResult[] DoHandlerAfter()
        {
            IData tmpdata = this.GetDataInstance<IData>();
            return null;
        }
    }
}
