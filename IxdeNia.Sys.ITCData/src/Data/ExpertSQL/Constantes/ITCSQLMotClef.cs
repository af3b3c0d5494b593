using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes
{
    /// <summary>
    /// Classe utiliser pour génerer des requetes SQL 
    /// </summary>
    /// <remarks>    
    /// Les classes <see cref="ITCAbstractSelectRequete"/>, <see cref="ITCInsertSelectRequete"/>, <see cref="ITCUpdateSelectRequete"/> et <see cref="ITCDeleteSelectRequete"/> l'utilisent pour construire leurs requetes
    /// </remarks>
    public static class ITCSQLMotClef
    {
        #region Formatage

        /// <summary>
        /// Placeholder {0} is the row count and {1} is the rest of the select list. The parentheses
        /// allow a parameter or expression as the count.
        /// </summary>
        public const string RTOP_N = "TOP ({0}) {1}";
        /// <summary>
        /// Wraps the FROM source in parentheses when a column list is counted, so a subquery can be
        /// passed as in_From.
        /// </summary>
        private const string STR_FormatSQLCount = "({0})";

        /// <summary>Order parameters  :
        /// [0] : Champ
        /// [1] : From
        /// [2] : WHERE + cond
        /// [3] : GROUP BY 
        /// [4] : ORDER BY</summary>
        public const string RSELECT = "SELECT {0} FROM {1} {2} {3} {4}";

        /// <summary>Order parameters  :
        /// [0] : Champ
        /// [1] : From
        /// [2] : WHERE + cond
        /// [3] : GROUP BY 
        /// [4] : ORDER BY</summary>
        public const string RSELECT_DISTINCT = "SELECT DISTINCT {0} FROM {1} {2} {3} {4}";

        /// <summary>Order parameters :
        /// [0] : From 
        /// [1] : [WHERE + Cond] (Optionel)</summary>
        public const string RDELETE = "DELETE FROM {0} {1}";

        /// <summary>Order parameters :
        /// [0] : From 
        /// [1] : [WHERE + Cond] (Optionel)</summary>
        public const string RDELETE_TOP1 = "DELETE TOP(1) FROM {0} {1}";

        /// <summary>Order parameters  :
        /// [0] : Champ
        /// [1] : Valeur du champ</summary>
        public const string RCHAMPUPDATE = "{0} = @{1}";

        /// <summary>Order parameters  :
        /// [0] : From
        /// [1] : Paramêtre A Updater
        /// [2] : Where 
        public const string RUPDATE = "UPDATE  {0} SET {1} {2}";

        /// <summary>Order parameters  :
        /// [0] : From
        /// [1] : Paramêtre A Updater
        /// [2] : Where 
        public const string RUPDATE_TOP1 = "UPDATE TOP(1) {0} SET {1} {2}";

        /// <summary>Order parameters  :
        /// [0] : Table
        /// [1] : Paramêtre A Inserer
        /// [2] : Param Valeurs</summary>
        public const string RINSERT = "INSERT INTO {0} ({1}) VALUES ({2})";

        /// <summary>Order parameters  :
        /// [0] : Table
        /// [1] : Paramêtre A Inserer
        /// [2] : Param Value
        /// [3] : ScopIdentity</remarks>
        public const string RINSERTScopIdentity = "INSERT INTO {0} ({1}) VALUES ({2});{3}";
        /// <summary>Order parameters  :
        /// [0] : Parametres a order
        /// [1] : Type de tri</remarks>
        public const string RORDERBY = "ORDER BY {0} {1}";

        /// <summary>Reinforce pattern  :
        /// [0] : Table
        /// [1] : Champ
        /// [2] : Champ</summary>
        public const string RJOINLEFT = "LEFT OUTER JOIN {0} ON ({1} = {2})";

        /// <summary>Reinforce pattern  :
        /// [0] : Table
        /// [1] : Champ
        /// [2] : Champ</summary>
        public const string RJOINRIGTH = "RIGHT OUTER JOIN {0} ON ({1} = {2})";

        /// <summary>Reinforce pattern  :
        /// [0] : Table
        /// [1] : Champ
        /// [2] : Champ</summary>
        public const string RJOININNER = "INNER JOIN {0} ON ({1} = {2})";

        /// <summary>Reinforce pattern  :
        /// [0] : Conditions</summary>
        public const string RWHERE = "WHERE {0}";

        /// <summary>Reinforce pattern  :
        /// [0] : Condition
        /// [1] : Condition</summary>
        public const string RWHEREC1ANDC2 = "WHERE( {0} ) AND ( {1} )";

        /// <summary>Reinforce pattern  :
        /// [0] : Condition
        /// [1] : Condition</summary>
        public const string RWHEREC1ORC2 = "WHERE( {0} ) OR ( {1} )";

        /// <summary>Reinforce pattern  :
        /// [0] : Champ
        /// [1] : Alias</summary>
        public const string RALIASCHAMP = "{0} AS {1}";

        /// <summary>Join  format :
        /// [0] : Champ
        /// [1] : Param1
        /// [2] : Param2</summary>
        public const string RBETWEEN = "{0} BETWEEN {1} AND {2}";

        /// <summary>Join  format :
        /// [0] : Champ
        /// [1] : Param1
        /// [2] : Param2</summary>
        public const string RNOTBETWEEN = "{0} NOT BETWEEN {1} AND {2}";

        /// <summary>Join  format :
        /// [0] : Champ</summary>
        public const string RNOT = "NOT {0}";

        /// <summary>TableName format pour n'utilisé si commande par serveur oracle :
        /// [0] : Table</summary>
        public const string TableNameWithNoLock = "{0} WITH(NOLOCK)";
        #endregion

        #region FormaterKeyWord MSSQL
        /// <summary>Chaine : TOP </summary>
        public const string TOP = "TOP";
        /// <summary>Chaine : NOT </summary>
        public const string NOT = "NOT";
        /// <summary>Chaine : DISTINCT </summary>
        public const string DISTINCT = "DISTINCT";
        /// <summary>Chaine : SELECT </summary>
        public const string SELECT = "SELECT";
        /// <summary>Chaine : FROM </summary>
        public const string FROM = "FROM";
        /// <summary>Chaine : LEFT </summary>
        public const string LEFT = "LEFT";
        /// <summary>Chaine : RIGHT </summary>
        public const string RIGHT = "RIGHT";
        /// <summary>Chaine : INNER </summary>
        public const string INNER = "INNER";
        /// <summary>Chaine : WHERE </summary>
        public const string WHERE = "WHERE";
        /// <summary>Chaine : GROUPBY </summary>
        public const string GROUPBY = "GROUP BY";
        /// <summary>Chaine : HAVING </summary>
        public const string HAVING = "HAVING";
        /// <summary>Chaine : UNION </summary>
        public const string UNION = "UNION";
        /// <summary>Chaine : PLAN </summary>
        public const string PLAN = "PLAN";
        /// <summary>Chaine : ORDERBY </summary>
        public const string ORDERBY = "ORDER BY";
        /// <summary>Chaine : ASC </summary>
        public const string ASC = "ASC";
        /// <summary>Chaine : DESC </summary>
        public const string DESC = "DESC";
        /// <summary>Chaine : JOIN </summary>
        public const string JOIN = "JOIN";
        /// <summary>Chaine : OUTER </summary>
        public const string OUTER = "OUTER";
        /// <summary>Chaine : LEFT OUTER JOIN </summary>
        public const string JOINLEFT = (LEFT + " " + OUTER + " " + JOIN);
        /// <summary>Chaine : RIGHT OUTER JOIN </summary>
        public const string JOINRIGTH = (RIGHT + " " + OUTER + " " + JOIN);
        /// <summary>Chaine : INNER JOIN </summary>
        public const string JOININNER = (INNER + " " + JOIN);
        /// <summary>Chaine : WITH(NOLOCK) </summary>
        public const string WITHNOLOCK = "WITH(NOLOCK)";
        /// <summary>Chaine : COUNT({0})</summary>
        public const string COUNT = "COUNT ({0})";
        /// <summary>Chaine : * </summary>
        public const string ALLCHAMPS = "*";
        /// <summary>Chaine : 1 </summary>
        public const string CountPerform = "1";
        /// <summary>Chaine : AS </summary>
        public const string AS = "AS";
        /// <summary>Chaine : UPDATE TOP(1) </summary>
        public const string UPDATE_TOP1 = "UPDATE TOP(1)";
        /// <summary>Chaine : UPDATE  </summary>
        public const string UPDATE = "UPDATE ";
        /// <summary>Chaine : SET </summary>
        public const string SET = "SET";
        /// <summary>Chaine : DELETE TOP(1) </summary>
        public const string DELETE_TOP1 = "DELETE TOP(1)";
        /// <summary>Chaine : DELETE </summary>
        public const string DELETE = "DELETE";
        /// <summary>Chaine : ON </summary>
        public const string ON = "ON";
        /// <summary>Chaine : INSERT </summary>
        public const string INSERT = "INSERT";
        /// <summary>Chaine : INTO </summary>
        public const string INTO = "INTO";
        /// <summary>Chaine : INSERT INTO </summary>
        public const string INSERTINTO = (INSERT + " " + INTO);
        /// <summary>Chaine : VALUES </summary>
        public const string INSERTVALUE = "VALUES";
        /// <summary>Chaine : , </summary>
        public const string SEPCHAMP = ",";
        /// <summary>Chaine : . </summary>
        public const string SEPALIASCHAMP = ".";
        /// <summary>Chaine :   </summary>
        public const string SEPALIASTABLE = " ";
        /// <summary>Chaine (WHERE) : BETWEEN </summary>
        public const string BETWEEN = "BETWEEN";
        /// <summary>Chaine (WHERE) : NOT BETWEEN </summary>
        public const string NOTBETWEEN = "NOT BETWEEN";
        /// <summary>Chaine (WHERE) : LIKE </summary>
        public const string LIKE = "LIKE";
        /// <summary>Chaine (WHERE) : <> </summary>
        public const string DIFF = "<>";
        /// <summary>Chaine (WHERE) : AND </summary>
        public const string AND = "AND";
        /// <summary>Chaine (WHERE) : OR </summary>
        public const string OR = "OR";
        /// <summary>Chaine (WHERE) : &gt; </summary>
        public const string SUP = ">";
        /// <summary>Chaine (WHERE) : &lt; </summary>
        public const string INF = "<";
        /// <summary>Chaine (WHERE) : = </summary>
        public const string EGALE = "=";
        /// <summary>Chaine (WHERE) : NOT IN </summary>
        public const string NOTIN = "NOT IN";
        /// <summary>Chaine (WHERE) : IN </summary>
        public const string IN = "IN";
        /// <summary>Chaine (WHERE) : &gt;= </summary>
        public const string SUPEQUAL = ">=";
        /// <summary>Chaine (WHERE) : &lt;= </summary>
        public const string INFEGALE = "<=";
        /// <summary>Chaine format (WHERE) : {0} </summary>
        public const string FrmOperateur_Condition = " {0} ";
        /// <summary>Chaine (WHERE) : IS NULL </summary>
        public const string ISNULL = "IS NULL";
        /// <summary>Chaine (WHERE) : IS NOT NULL</summary>
        public const string ISNOTNULL = "IS NOT NULL";
        #endregion

        #region Methodes

        /// <summary>
        /// Retourne une commande TSQL COUNT(la chaine retourner ne contient pas : Order By, descending, distinct)
        /// </summary>
        /// <param name="in_From">Ex : Produit</param>
        /// <param name="in_Champs">Ex : ProNum</param>
        /// <remarks>
        /// resultat de la commande possible (si l'alias de colonne n'est pas  : 
        /// COUNT(ProNum) ne pas utiliser car ne contient aucun alias de colonne
        /// </remarks>
        /// <returns></returns>
        public static string CommandeSelectCount(string[] in_Champs, string in_From, string in_Alias)
        {
            // With several columns, COUNT receives a CASE that counts the rows where every column is
            // not null. For example, {"A","B"} gives "CASE WHEN A IS NOT NULL AND B IS NOT NULL THEN 1 END".
            if (in_Champs != null && in_Champs.Length > 1)
                return CommandeSelectCount("CASE WHEN " + string.Join(" " + ISNOTNULL + " " + AND + " ", in_Champs) + " " + ISNOTNULL + " THEN " + CountPerform + " END", in_From, in_Alias);
            return CommandeSelectCount(STRUtils.ArrayStringToString(in_Champs, ITCSQLMotClef.SEPCHAMP), in_From, in_Alias);
        }


        /// <summary>
        /// Retourne une commande TSQL SELECT pour être executé dans les nouvelles versions (commande SQL 2005 comprises) pour les WorkFlow
        /// </summary>
        /// <returns></returns>
        internal static string InternalCommandeSelectCountPerform(string in_From, string in_AliasTable)
        {
            // Counts the constant 1 instead of a column, aliased RESULT. For example, ("T","x")
            // gives "SELECT COUNT (1) AS RESULT FROM T x" followed by trailing spaces.
            string AllChamps = STRUtils.Format(RALIASCHAMP, STRUtils.Format(COUNT, CountPerform), "RESULT");
            // The alias is not checked here, unlike in CommandeSelectCount. An empty alias leaves
            // a trailing space after the table.
            string From = in_From + SEPALIASTABLE + in_AliasTable;
            // The WHERE, GROUP BY and ORDER BY slots are left empty, so the text ends with three
            // spaces; callers append their own conditions.
            return STRUtils.Format(RSELECT, AllChamps, From, string.Empty, string.Empty, string.Empty);
        }


        /// <summary>
        /// Retourne une commande TSQL COUNT(la chaine retourner ne contient pas : Order By, descending, distinct)
        /// </summary>
        /// <param name="in_From">Ex : Produit</param>
        /// <param name="in_Champs">Ex : ProNum</param>
        /// <param name="in_AliasTable">Ex : PRODUIT</param>
        /// <remarks>
        /// resultat de la commande possible /resultat de la commande possible (si l'alias de colonne n'est pas  : 
        /// COUNT(ProNum)RESUL ne pas utiliser car ne contient aucun alias de colonne
        /// </remarks>
        /// <returns></returns>
        public static string CommandeSelectCount(string in_Champs, string in_From, string in_AliasTable)
        {
            string in_Champ, in_FromWhere;
            // With no column given, COUNT(*) is used on the bare table. With a column given, the
            // source is wrapped in parentheses.
            if (STRUtils.IsNullOrEmpty(in_Champs))
            {
                in_FromWhere = in_From;
                in_Champ = ALLCHAMPS;
            }
            else
            {
                in_Champ = in_Champs;
                in_FromWhere = STRUtils.Format(STR_FormatSQLCount, in_From);
            }

            // The alias is required in both cases; the check comes after the branch, so an empty
            // alias still throws even for COUNT(*).
            if (STRUtils.IsNullOrEmpty(in_AliasTable))
                throw new AliasTableException("in_Alias à null");

            // For example, ("ProNum","Produit","P") gives "SELECT COUNT (ProNum) AS RESULT FROM
            // (Produit) P" followed by trailing spaces.
            in_FromWhere = in_FromWhere + SEPALIASTABLE + in_AliasTable;
            // The result column is always named RESULT, so callers can read the count by that
            // name.
            in_Champ = STRUtils.Format(RALIASCHAMP, STRUtils.Format(COUNT, in_Champ), "RESULT");
            return STRUtils.Format(RSELECT, in_Champ, in_FromWhere, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Retourne un opérateur
        /// </summary>
        /// <exception cref="IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses.ExpertSQLException"></exception>
        public static string SQLOperateurToString(SQLOperateur in_Operateur)
        {
            // Only AND and OR are mapped; any other value throws instead of producing an empty
            // operator.
            switch (in_Operateur)
            {
                case SQLOperateur.AND:
                    // The operator is padded with a space on each side, so joined conditions never
                    // run together, as in "a AND b".
                    return STRUtils.Format(FrmOperateur_Condition, AND);
                case SQLOperateur.OR:
                    return STRUtils.Format(FrmOperateur_Condition, OR);
                default:
                    throw new ExpertSQLException("in_Operateur opérateur inconnu!");
            }
        }

        /// <summary>
        /// Retourne une condition BETWEEN/NOTBETWEEN en fonction du type de la condition NOTBETWEEN si in_IsNot à True sinon BETWEEN
        /// </summary>
        public static string SQLConditionBetWeenToString(string in_NameChampSQL, string in_NameParam1, string in_NameParam2, bool in_IsNot)
        {
            // The parameter names are placed as given. Callers must supply the "@" prefix if they
            // want parameters.
            string _BetweenCondition;
            if (in_IsNot)
                _BetweenCondition = STRUtils.Format(RNOTBETWEEN, in_NameChampSQL, in_NameParam1, in_NameParam2);
            else
                _BetweenCondition = STRUtils.Format(RBETWEEN, in_NameChampSQL, in_NameParam1, in_NameParam2);

            // The result is padded with a space on each side, like the other conditions, so it can
            // be concatenated directly.
            return STRUtils.Format(FrmOperateur_Condition, _BetweenCondition);
        }
        /// <summary>
        /// Retourne une condition SQL
        /// </summary>
        /// <exception cref="IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses.ExpertSQLException"></exception>
        public static string SQLConditionToString(SQLCondition in_Condition)
        {
            // Each operator comes back padded with spaces, as " = ". IS NULL and IS NOT NULL are
            // not produced here.
            switch (in_Condition)
            {
                case SQLCondition.IN:
                    return STRUtils.Format(FrmOperateur_Condition, IN);
                case SQLCondition.NOTIN:
                    return STRUtils.Format(FrmOperateur_Condition, NOTIN);
                case SQLCondition.GREATER:
                    return STRUtils.Format(FrmOperateur_Condition, SUP);
                case SQLCondition.EQUAL:
                    return STRUtils.Format(FrmOperateur_Condition, EGALE);
                case SQLCondition.LESS:
                    return STRUtils.Format(FrmOperateur_Condition, INF);
                case SQLCondition.LESSOREQUAL:
                    return STRUtils.Format(FrmOperateur_Condition, INFEGALE);
                case SQLCondition.GREATEROREQUAL:
                    return STRUtils.Format(FrmOperateur_Condition, SUPEQUAL);
                case SQLCondition.DIFF:
                    return STRUtils.Format(FrmOperateur_Condition, DIFF);
                case SQLCondition.LIKE:
                    return STRUtils.Format(FrmOperateur_Condition, LIKE);
                // BETWEEN needs two operands and cannot be expressed as a single operator, so both
                // forms are refused here.
                case SQLCondition.BETWEEN:
                case SQLCondition.NOTBETWEEN:
                    throw new ExpertSQLException("Utilisez SQLConditionBetWeenToString pour les condition BetWeen!");
                default:
                    throw new ExpertSQLException("in_Condition condition inconnu!");
            }
        }
        #endregion
    }
}
