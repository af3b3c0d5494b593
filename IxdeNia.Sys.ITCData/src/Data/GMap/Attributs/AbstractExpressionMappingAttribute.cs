/*
 * Base for class-level attributes that describe an SQL expression. Each subclass supplies the
 * expression text, while this base holds a required identifier that is fixed at construction and
 * never changes afterwards.
 */
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    /// <summary>
    /// Attribut pour les attribut d'expressions
    /// </summary>
    public abstract class AbstractExpressionMappingAttribute : ITCBaseAttribute
    {
        readonly string identif;

        #region Prop

        /// <summary>
        /// Expression SQL
        /// </summary>
        public abstract string Expression
        {
            get;
        }


        /// <summary>
        /// Identifiant de l'expression
        /// </summary>
        public string Identif
        {
            get
            {
                return identif;
            }
        }

        #endregion

        /// <summary>
        /// A null or empty identifier is rejected with ExpressionException, so every instance that
        /// gets built carries a usable Identif.
        /// </summary>
        protected AbstractExpressionMappingAttribute(string identif)
        {
            if (!STRUtils.IsNullOrEmpty(identif))
            {
                this.identif = identif;
            }
            else
            {
                throw new ExpressionException("Identif de l'expression obligatoire");
            }
        }
    }
}
