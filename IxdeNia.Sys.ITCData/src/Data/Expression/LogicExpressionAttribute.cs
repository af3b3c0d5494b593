using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// permet de mapper vers une classe annexe personnalisée une expression logique (OR,AND,NOT)
    /// pour réaliser le mapping
    /// il est obligatoire d'abord de déclarer les noms réel aux expression logicque (QUELCONQUES) envisagés dans les 
    /// paramètres d'expression logique puis ensuite l'utilisateur de cette application devra utiliser ces même expressions
    /// paramétres QUELCONQUES aux expression logique - > seul la declaration devant être interne à l'applications les paramêtres envisagés
    /// de la class d'expression devant être externe à l'application pour avoir une interprètation et le mapping au moment de l'execution du programme
    /// </summary>
    public sealed class LogicExpressionAttribute : ITCBaseCritereAttribute
    {
	    /// <summary>
	    /// Not set by the constructor; it keeps the enum default until Op is assigned.
	    /// </summary>
	    private SQLOperateur op;

		/// <summary>
        /// nom réel à l'expression 
        /// </summary>
        public readonly string NameExpression1;
       
        /// <summary>
        /// nom réel à l'expression 
        /// </summary>
        public readonly string NameExpression2;

		/// <summary>
		/// opérateur
		/// </summary>
		public SQLOperateur Op
		{
			get => op;
            set => op = value;
        }

        /// <summary>
        /// The two names are kept exactly as given and are not validated.
        /// </summary>
        public LogicExpressionAttribute(string in_Name, string in_NameExpression1, string in_NameExpression2)
            : base(in_Name)
        {
            NameExpression1 = in_NameExpression1;
            NameExpression2 = in_NameExpression2;
        } 
    }
}
