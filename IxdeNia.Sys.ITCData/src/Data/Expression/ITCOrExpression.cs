using System;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère (expression logique) de type "OR" (composé d'aux moins deux autres critères "OU" )
    /// X=1 OU X=4
    /// </summary>
    [Serializable]
    public class ITCOrExpression : ITCLogicExpression
    {
        /// <summary>
        /// Operand order comes from ITCLogicExpression: the left operand is printed first.
        /// </summary>
        protected override SQLOperateur OP { get { return SQLOperateur.OR; } }

        public ITCOrExpression(IITCCritere in_DCritere, IITCCritere in_GCritere) 
            : base(in_DCritere, in_GCritere) { }

        public ITCOrExpression(IITCCritere in_DCritere, IITCCritere in_GCritere, bool disposeAll)
            : base(in_DCritere, in_GCritere, disposeAll) { }
    }
}
