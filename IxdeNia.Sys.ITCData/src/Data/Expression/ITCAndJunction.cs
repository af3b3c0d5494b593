/*
 * A junction whose criteria are joined with SQLOperateur.AND. The params constructor requires at
 * least one criterion, while the parameterless one starts empty.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression
{
    using System;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

    /// <summary>
    /// Représente une conjonction entre critères (AND dans SQL)
    /// </summary>
    [Serializable]
    public class ITCAndJunction : ITCAbstractJunction
    {
        public ITCAndJunction()
            :base()
        {

        }

        public ITCAndJunction(params IITCCritere[] in_Criteres)
            : base(in_Criteres)
        {
        }

        /// <summary>
        /// The base Where reads this each time the group is rendered.
        /// </summary>
        protected override SQLOperateur Operateur
        {
            get { return SQLOperateur.AND; }
        }
    }
}
