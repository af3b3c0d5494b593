/*
 * Builds an SQL string-concatenation expression from a format in which field names are wrapped in
 * hash signs, and declares the expression exceptions. The constructor checks the format and calls
 * BuildExpression once, so NameFields and Expression are fixed from then on. Several of these
 * attributes may sit on one class, and subclasses do not inherit them.
 */
using System;
using System.Text.RegularExpressions;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{


    /// <summary>
    /// attribut d'expression de concatenation
    /// </summary>
    [AttributeUsage(AttributeTargets.Class , Inherited=false , AllowMultiple=true)]
    public class ConcatExpressionMappingAttribute : AbstractExpressionMappingAttribute
    {
        /// <summary>
        /// The pattern is lazy, so each pair of hashes captures the shortest text between them:
        /// "#A##B#" yields A and B rather than one long name.
        /// </summary>
        private const string re_frm = @"#(.*?)#";
        string format;
        string expression;
        string[] nameFields;


        /// <summary>
        /// Nom des champs à concatener
        /// </summary>
        public string[] NameFields
        {
            get
            {
                return this.nameFields;
            }
        }

        public string Format
        {
            get
            {
                return this.format;
            }
        }

        /// <summary>
        /// Expression SQL
        /// </summary>
        public override string Expression
        {
            get
            {
                return this.expression;
            }
        }



        /// <summary>
        /// Trace for "#Nom# - #Prenom#": NameFields becomes Nom, Prenom. The quoted template '#Nom#
        /// - #Prenom#' turns into ''+Nom+' - #Prenom#' and then into ''+Nom+' - '+Prenom+''.
        /// TrimSpe is then applied with ''+ and after that with +''. A format with no hash pair
        /// throws ContcatExpressionException.
        /// </summary>
        private string BuildExpression(string format)
        {
            Regex regex = new Regex(re_frm);
            if (regex.IsMatch(format))
            {

                MatchCollection mc = regex.Matches(format);
                this.nameFields = new string[mc.Count];
                string tpfrm = @"'" + format + @"'";
                for (int i = 0; i < mc.Count; i++)
                {
                    this.nameFields[i] = mc[i].Groups[1].Value;
                    // Regex.Replace changes every occurrence of the matched text. A repeated field
                    // such as "#A# #A#" is therefore fully replaced on the first pass, yet A still
                    // appears twice in NameFields.
                    tpfrm = System.Text.RegularExpressions.Regex.Replace(tpfrm, mc[i].Value, @"'+" + this.nameFields[i] + @"+'");
                }
                tpfrm = tpfrm.TrimSpe("''+");
                tpfrm = tpfrm.TrimSpe("+''");

                return tpfrm;
            }
            else
            {
                throw new ContcatExpressionException("Format invalide : Aucun champ trouvé " + format);
            }

        }


        public ConcatExpressionMappingAttribute(string name, string format)
            : base(name)
        {
            if (!STRUtils.IsNullOrEmpty(format))
            {
                this.format = format;
                this.expression = BuildExpression(this.format);
            }
            else
            {
                throw new ContcatExpressionException("Format non renseigné !!");
            }


        }

    }

    #region Exceptions 

    /// <summary>
    /// Derives from ExpressionException, so catching that type covers both a missing identifier and
    /// a bad format.
    /// </summary>
    [global::System.Serializable]
    public class ContcatExpressionException : ExpressionException
    {
        public ContcatExpressionException() { }
        public ContcatExpressionException(string message) : base(message) { }
        public ContcatExpressionException(string message, System.Exception inner) : base(message, inner) { }
        protected ContcatExpressionException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [global::System.Serializable]
    public class ExpressionException : ITCException
    {
        public ExpressionException() { }
        public ExpressionException(string message) : base(message) { }
        public ExpressionException(string message, System.Exception inner) : base(message, inner) { }
        protected ExpressionException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    #endregion

}
