using System;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;


namespace IxdeNia.Sys.ITCData.Data.Expression 
{
	/// <summary>
    /// permet de mapper vers une classe annexe personnalisée une expression (OR,AND,NOT,COMPARAISON, STARTWITH...)
    /// pour réaliser le mapping
    /// il est obligatoire d'abord de déclarer les noms réel aux expression logique (QUELCONQUES) envisagés dans les 
    /// paramètres d'expression logique puis ensuite l'utilisateur de cette application devra utiliser ces même expressions
    /// paramétres QUELCONQUES aux expression logique - > seul la declaration devant être interne à l'applications les paramêtres envisagés
    /// de la class d'expression devant être externe à l'application pour avoir une interprètation et le mapping au moment de l'execution du programme
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true,Inherited=true)]
    public abstract class ITCBaseCritereAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// nom réel à l'expression logique
        /// </summary>
        private string _NameExpression;

        /// <summary>
        /// nom réel à l'expression logique
        /// </summary>
        public string NameExpression
        {
            get { return _NameExpression; }
        }

        /// <summary>
        /// The name is kept as given; null is not rejected.
        /// </summary>
        protected ITCBaseCritereAttribute(string in_NameExpression)
        {
            _NameExpression = in_NameExpression;
        } 
    }
}
