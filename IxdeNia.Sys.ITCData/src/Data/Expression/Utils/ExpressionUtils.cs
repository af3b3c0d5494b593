/*
 * Static factories that build criteria from a field or property name rather than from a table and
 * column. They cover junctions over several criteria, binary And, Or and Not wrappers, null tests,
 * LIKE with a match mode, the six comparisons and BETWEEN. Convenience overloads only fix an
 * argument, such as a match mode or adjusted date bounds, and delegate to one general overload per
 * family. GenericExpressionUtils<T> repeats the field-based factories, passing typeof(T) as an
 * extra first constructor argument. It has no junction or And, Or, Not factories.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Utils
{
    using System.Runtime.CompilerServices;

    using IxdeNia.Sys;

    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using System;
    /// <summary>
    /// Class statique représentant des outils pour la gestion des expressions
    /// </summary>
    public static class ExpressionUtils
    {
        #region Disjonction
        /// <summary>
        /// Créé une disjonction entre 2 critères : A OR B
        /// </summary>
        public static IITCCritere OrJunction(IITCCritere in_Criteres1, IITCCritere in_Criteres2)
        {
            // Wraps the two criteria in a new array of length two, so the junction's non-empty
            // check always passes, even when both arguments are null.
            return OrJunction(new IITCCritere[] { in_Criteres1, in_Criteres2 });
        }
        /// <summary>
        /// Créé une disjonction entre 3 critères : A OR B OR C
        /// </summary>
        public static IITCCritere OrJunction(IITCCritere in_Criteres1, IITCCritere in_Criteres2, IITCCritere in_Criteres3)
        {
            // Same as the two-argument form but with a three-element array. The criteria enter the
            // junction's list in argument order.
            return OrJunction(new IITCCritere[] { in_Criteres1, in_Criteres2, in_Criteres3 });
        }
        /// <summary>
        /// Créé une disjonction entre critères : A OR B OR ....
        /// </summary>
        public static IITCCritere OrJunction(IITCCritere[] in_Criteres)
        {
            // An empty array makes the ITCOrJunction constructor throw ITCArgumentException. The
            // array's items are copied into the junction's own list, so later changes to the array
            // do not affect it.
            return new ITCOrJunction(in_Criteres);
        }
        #endregion

        #region Conjonction
        /// <summary>
        /// Créé une conjonction entre 2 critères : A AND B
        /// </summary>
        public static IITCCritere AndJunction(IITCCritere in_Criteres1, IITCCritere in_Criteres2)
        {
            // Builds a two-element array for the general overload, so the result is an
            // ITCAndJunction holding both criteria in argument order.
            return AndJunction(new IITCCritere[] { in_Criteres1, in_Criteres2 });
        }
        /// <summary>
        /// Créé une conjonction entre 3 critères : A AND B AND C
        /// </summary>
        public static IITCCritere AndJunction(IITCCritere in_Criteres1, IITCCritere in_Criteres2, IITCCritere in_Criteres3)
        {
            // Three criteria, kept in argument order. A null among them is not rejected here.
            return AndJunction(new IITCCritere[] { in_Criteres1, in_Criteres2, in_Criteres3 });
        }
        /// <summary>
        /// Créé une conjonction entre critères : A AND B AND ....
        /// </summary>
        public static IITCCritere AndJunction(IITCCritere[] in_Criteres)
        {
            // Throws ITCArgumentException through the ITCAndJunction constructor when the array is
            // empty. The result is typed as IITCCritere, so cast it to ITCAndJunction to call Add
            // or Remove afterwards.
            return new ITCAndJunction(in_Criteres);
        }
        #endregion

        /// <summary>
        /// Unlike AndJunction, this builds an ITCAndExpression from exactly two criteria,
        /// in_GCritere and in_DCritere, in that order, rather than from a list.
        /// </summary>
        public static IITCCritere AndExpression(IITCCritere in_GCritere, IITCCritere in_DCritere)
        {
            return new ITCAndExpression(in_GCritere, in_DCritere);
        }
        /// <summary>
        /// The two-criterion counterpart of OrJunction, built as an ITCOrExpression instead of an
        /// ITCOrJunction.
        /// </summary>
        public static IITCCritere OrExpression(IITCCritere in_GCritere, IITCCritere in_DCritere)
        {
            return new ITCOrExpression(in_GCritere, in_DCritere);
        }
        /// <summary>
        /// Wraps a single criterion in an ITCNotExpression, with no check on the argument here.
        /// </summary>
        public static IITCCritere NotExpression(IITCCritere in_Critere)
        {
            return new ITCNotExpression(in_Critere);
        }
        #region Expressions unaires
        /// <summary>
        /// Crée l'expression : Prop is NULL
        /// </summary>
        public static ITCMapChampExpression Null(String in_NameFieldOrProperty)
        {
            // Takes only the field or property name. A null test needs no value, and no type is
            // passed, unlike GenericExpressionUtils<T>.Null.
            return new ITCNullExpression(in_NameFieldOrProperty);
        }
        /// <summary>
        /// Crée l'expression : Prop is NOT NULL
        /// </summary>
        public static ITCMapChampExpression NotNull(String in_NameFieldOrProperty)
        {
            // Same shape as Null, built as an ITCNotNullExpression.
            return new ITCNotNullExpression(in_NameFieldOrProperty);
        }
        #endregion

        #region Like
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec in_MatchMode
        /// </summary>
        public static ITCMapChampSimpleExpression LikeExpression(string in_NameFieldOrProperty, Object in_Value, ITCMatchMode in_Mode)
        {
            // The general LIKE factory. The four helpers below only fix in_Mode, to Anywhere,
            // Exact, End or Start.
            return new ITCLikeExpression(in_NameFieldOrProperty, in_Value, in_Mode);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode Anywhere
        /// </summary>
        public static ITCMapChampSimpleExpression LikeAnyWhereExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Anywhere, with the value unchanged.
            return LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Anywhere);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode exact
        /// </summary>
        public static ITCMapChampSimpleExpression LikeExactExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Exact, with the value unchanged.
            return LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Exact);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode fin
        /// </summary>
        public static ITCMapChampSimpleExpression LikeFinExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.End, with the value unchanged.
            return LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.End);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode debut
        /// </summary>
        public static ITCMapChampSimpleExpression LikeDebutExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Start, with the value unchanged.
            return LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Start);
        }
        #endregion

        #region Diff, Equal, Sup, SupEqu, Inf, InfEqu
        /// <summary>
        /// Crée l'expression : Prop &lt;&gt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Diff(string in_NameFieldOrProperty, Object in_Value)
        {
            // Each factory in this region returns an expression class whose name carries the
            // comparison. Diff builds ITCDiffExpression, Sup builds ITCGreaterThanExpression and
            // Inf builds ITCLessThanExpression, and the OrEqual classes serve the inclusive forms.
            return new ITCDiffExpression(in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop = Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Equal(string in_NameFieldOrProperty, Object in_Value)
        {
            // The value is passed as an object, unchanged. These expressions take a field or
            // property name instead of a table and column.
            return new ITCEqualExpression(in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &gt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Sup(string in_NameFieldOrProperty, Object in_Value)
        {
            // Sup maps to the strict comparison ITCGreaterThanExpression. SupEqual is the
            // inclusive form.
            return new ITCGreaterThanExpression(in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &gt;= Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression SupEqual(string in_NameFieldOrProperty, Object in_Value)
        {
            // The inclusive form of Sup, built as ITCGreaterOrEqualExpression.
            return new ITCGreaterOrEqualExpression(in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &lt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Inf(string in_NameFieldOrProperty, Object in_Value)
        {
            // Inf maps to the strict comparison ITCLessThanExpression. InfEqual is the inclusive
            // form.
            return new ITCLessThanExpression(in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &lt;= Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression InfEqual(string in_NameFieldOrProperty, Object in_Value)
        {
            // The inclusive form of Inf, built as ITCLessOrEqualExpression.
            return new ITCLessOrEqualExpression(in_NameFieldOrProperty, in_Value);
        }
        #endregion

        #region Between
        /// <summary>
        /// Crée l'expression : Prop between '01/01/2018 00:00:000' AND '31/01/2018 23:59:999'
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_DateMin">Date min</param>
        /// <param name="in_DateMax">Date max</param>
        public static ITCMapChampExpression BeetweenDateTimeIgnoreTime(string in_NameFieldOrProperty, DateTime in_DateMin, DateTime in_DateMax)
        {
            //La date de début correspond au 00:00:000 et la date de fin 23:59:999
            return Beetween(in_NameFieldOrProperty, DateUtils.MinDateTime(in_DateMin), DateUtils.MaxDateTime(in_DateMax));
        }
        /// <summary>
        /// Crée l'expression : Prop between in_DateMin AND in_DateMax
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_DateMin">Date min.</param>
        /// <param name="in_DateMax">Date max.</param>
        public static ITCMapChampExpression BeetweenDateTime(string in_NameFieldOrProperty, DateTime in_DateMin, DateTime in_DateMax)
        {
            // The DateTime bounds are boxed and passed unchanged to Beetween, so their time parts
            // are kept. BeetweenDateTimeIgnoreTime instead adjusts them with DateUtils.MinDateTime
            // and DateUtils.MaxDateTime first.
            return Beetween(in_NameFieldOrProperty, in_DateMin, in_DateMax);
        }
        /// <summary>
        /// Crée l'expression : Prop between in_GValue AND in_DValue
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_GValue">Valeur minimum</param>
        /// <param name="in_DValue">Valeur maximum</param>
        public static ITCMapChampExpression Beetween(String in_NameFieldOrProperty, object in_GValue, object in_DValue)
        {
            // The general BETWEEN factory. in_GValue is the minimum and in_DValue the maximum, and
            // both pass straight to ITCBetweenExpression.
            return new ITCBetweenExpression(in_NameFieldOrProperty, in_GValue, in_DValue);
        }
        #endregion
    }

    /// <summary>
    /// Class statique représentant des outils pour la gestion des expressions
    /// </summary>
    public static class GenericExpressionUtils<T>
    {

        #region Expressions unaires
        /// <summary>
        /// Crée l'expression : Prop is NULL
        /// </summary>
        public static ITCMapChampExpression Null(String in_NameFieldOrProperty)
        {
            // Same as ExpressionUtils.Null, except that typeof(T) is passed as the first
            // constructor argument.
            return new ITCNullExpression(typeof(T), in_NameFieldOrProperty);
        }
        /// <summary>
        /// Crée l'expression : Prop is NOT NULL
        /// </summary>
        public static ITCMapChampExpression NotNull(String in_NameFieldOrProperty)
        {
            // Passes typeof(T) first, then the name, as Null does.
            return new ITCNotNullExpression(typeof(T), in_NameFieldOrProperty);
        }
        #endregion

        #region Diff, Equal, Sup, SupEqu, Inf, InfEqu
        /// <summary>
        /// Crée l'expression : Prop &lt;&gt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Diff(string in_NameFieldOrProperty, Object in_Value)
        {
            // The comparison factories match those of ExpressionUtils one to one, each passing
            // typeof(T) ahead of the name and the value.
            return new ITCDiffExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop = Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Equal(string in_NameFieldOrProperty, Object in_Value)
        {
            // Equality on a field or property of T. The value is passed as an object, unchanged.
            return new ITCEqualExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &gt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Sup(string in_NameFieldOrProperty, Object in_Value)
        {
            // Strict greater-than, as in ExpressionUtils.Sup.
            return new ITCGreaterThanExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &gt;= Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression SupEqual(string in_NameFieldOrProperty, Object in_Value)
        {
            // The inclusive greater-or-equal form, with typeof(T) first.
            return new ITCGreaterOrEqualExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &lt; Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression Inf(string in_NameFieldOrProperty, Object in_Value)
        {
            // Strict less-than, as in ExpressionUtils.Inf.
            return new ITCLessThanExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        /// <summary>
        /// Crée l'expression : Prop &lt;= Value
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_Value">Valeur</param>
        public static ITCMapChampSimpleExpression InfEqual(string in_NameFieldOrProperty, Object in_Value)
        {
            // The inclusive less-or-equal form, with typeof(T) first.
            return new ITCLessOrEqualExpression(typeof(T), in_NameFieldOrProperty, in_Value);
        }
        #endregion

        #region Like
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec in_MatchMode
        /// </summary>
        public static ITCMapChampSimpleExpression LikeExpression(string in_NameFieldOrProperty, Object in_Value, ITCMatchMode in_Mode)
        {
            // The general LIKE factory for T. The helpers below call it explicitly through
            // GenericExpressionUtils<T> and only fix the match mode.
            return new ITCLikeExpression(typeof(T), in_NameFieldOrProperty, in_Value, in_Mode);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode Anywhere
        /// </summary>
        public static ITCMapChampSimpleExpression LikeAnyWhereExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Anywhere.
            return GenericExpressionUtils<T>.LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Anywhere);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode exact
        /// </summary>
        public static ITCMapChampSimpleExpression LikeExactExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Exact.
            return GenericExpressionUtils<T>.LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Exact);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode fin
        /// </summary>
        public static ITCMapChampSimpleExpression LikeFinExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.End.
            return GenericExpressionUtils<T>.LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.End);
        }
        /// <summary>
        /// Crée l'expression : in_Prop like in_Value avec le Mode debut
        /// </summary>
        public static ITCMapChampSimpleExpression LikeDebutExpression(string in_NameFieldOrProperty, Object in_Value)
        {
            // Passes ITCMatchMode.Start.
            return GenericExpressionUtils<T>.LikeExpression(in_NameFieldOrProperty, in_Value, ITCMatchMode.Start);
        }
        #endregion

        #region Between
        /// <summary>
        /// Crée l'expression : Prop between '01/01/2018 00:00:000' AND '31/01/2018 23:59:999'
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_DateMin">Date min</param>
        /// <param name="in_DateMax">Date max</param>
        public static ITCMapChampExpression BeetweenDateTimeIgnoreTime(string in_NameFieldOrProperty, DateTime in_DateMin, DateTime in_DateMax)
        {
            //La date de début correspond au 00:00:000 et la date de fin 23:59:999
            return GenericExpressionUtils<T>.Beetween(in_NameFieldOrProperty, DateUtils.MinDateTime(in_DateMin), DateUtils.MaxDateTime(in_DateMax));
        }
        /// <summary>
        /// Crée l'expression : Prop between in_DateMin AND in_DateMax
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ ou de la propriété</param>
        /// <param name="in_DateMin">Date min.</param>
        /// <param name="in_DateMax">Date max.</param>
        public static ITCMapChampExpression BeetweenDateTime(string in_NameFieldOrProperty, DateTime in_DateMin, DateTime in_DateMax)
        {
            // Boxes the bounds and keeps their time parts. The ignore-time variant above adjusts
            // them first.
            return GenericExpressionUtils<T>.Beetween(in_NameFieldOrProperty, in_DateMin, in_DateMax);
        }
        /// <summary>
        /// Crée l'expression : Prop between in_GValue AND in_DValue
        /// </summary>
        /// <param name="in_NameFieldOrProperty">Nom du champ/Propriété</param>
        /// <param name="in_GValue">Valeur minimum</param>
        /// <param name="in_DValue">Valeur maximum</param>
        public static ITCMapChampExpression Beetween(String in_NameFieldOrProperty, object in_GValue, object in_DValue)
        {
            // Every between factory of this class ends here, with typeof(T) added before the name
            // and both bounds.
            return new ITCBetweenExpression(typeof(T), in_NameFieldOrProperty, in_GValue, in_DValue);
        }
        #endregion
    }
}
