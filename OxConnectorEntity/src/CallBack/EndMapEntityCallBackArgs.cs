/*
 * Args for the end hook: the schema from the base class plus the results gathered so far, which a
 * hook can extend with AddResult.
 */
using System.Collections.Generic;
using IxdeNia.Sys.AOP;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
    internal sealed class EndMapEntityCallBackArgs
        : BeginMapEntityCallBackArgs, IEndMapEntityCallBackArgs
       
    {       
        private List<IResult> results; 

        public IResult[] Results
        {
            // Each call returns a new array snapshot; results added later do not appear in arrays
            // already returned.
            get { return results.ToArray(); }
        }

        public void AddResult(IResult result)
        {
            this.results.Add(result);
        }

        #region constructor

        internal EndMapEntityCallBackArgs(ISchemaEntity schemaEntity, IEnumerable<IResult> results)
            : base(schemaEntity)
        {
            this.results= new List<IResult>(results);
        }
        #endregion constructor
    }
}
