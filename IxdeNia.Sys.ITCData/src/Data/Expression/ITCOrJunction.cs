/*
 * A junction whose criteria are joined with SQLOperateur.OR. Everything except the operator,
 * including lookup by Identif and removal, comes from ITCAbstractJunction.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression
{
    using System;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

    /// <summary>
    /// Représente une disjonction entre critères (OR dans SQL)
    /// </summary>
    [Serializable]
    public class ITCOrJunction : ITCAbstractJunction
    {
        public ITCOrJunction()
            :base()
        {

        }

        public ITCOrJunction(params IITCCritere[] in_Criteres)
            : base(in_Criteres)
        {
            
        }

        /// <summary>
        /// An OR group is true when any member is true. The base wraps it in parentheses, so it
        /// keeps that meaning inside an AND.
        /// </summary>
        protected override SQLOperateur Operateur
        {
            get { return SQLOperateur.OR; }
        }
    }
}
