using System;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
namespace IxdeNia.Sys.ITCData.Data.Expression 
{
    /// <summary>
    /// Critère (expression logique) de type "AND" (qui composée d'aux moins deux autres critères "ET" )
    /// X=1 ET X=4
    /// </summary>
    [Serializable]
    public class ITCAndExpression : ITCLogicExpression
    {
        /// <summary>
        /// This is the same pattern as Or: only the operator differs.
        /// </summary>
        protected override SQLOperateur OP { get { return SQLOperateur.AND; } }
        
        public ITCAndExpression( IITCCritere in_DCritere, IITCCritere in_GCritere,bool disposeAll) 
            : base(in_DCritere, in_GCritere,disposeAll) { }
 
          public ITCAndExpression(IITCCritere in_DCritere, IITCCritere in_GCritere)
              : base(in_DCritere, in_GCritere) { }
    }
}
