/*
 * Describes an expression built from several other mapped members of the same class, as declared
 * by a concatenation mapping attribute. The constructor copies the attribute's expression text and
 * format. It then resolves each listed member name against the owning class map and stores every
 * member it finds under the key from MapClassUtils.BuildIdentifMap. The indexer applies the same
 * key function to look them up. When a wrapped field is given it must be a String column, and the
 * reported value type is always string.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.Utils;
using System.Collections;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public sealed class ITCConcatMapExpression : ITCAbstractMapExpression
    {

        #region Champs

        private const string re_frm = "#(.*?)#";

        #endregion

        #region attributs

        /// <summary>
        /// Holds only the names that FindMapObject resolved; unresolved names are left out without
        /// error, so the indexer returns null for them.
        /// </summary>
        private System.Collections.Hashtable fields;
        private readonly string format;
        private readonly string expression;

        #endregion

        #region propriétés

        public IITCMapChamp this[string NameField]
        {
            get
            {
                // The key must be built exactly as in the constructor or stored members would not
                // be found; an unknown name yields null through the as cast.
                return fields[MapClassUtils.BuildIdentifMap(NameField)] as IITCMapChamp;
            }
        }

        public string Format
        {
            get
            {
                return format;
            }
        }

        #endregion

        #region constructeur(s)

        public ITCConcatMapExpression(ITCMapClasse MapClasse, ConcatExpressionMappingAttribute ExpressionAttribute)
            : this(MapClasse, null, ExpressionAttribute) { }

        public ITCConcatMapExpression(ITCMapClasse MapClasse, IITCMapChamp FieldExpression, ConcatExpressionMappingAttribute ExpressionAttribute)
            : base(MapClasse, FieldExpression, ExpressionAttribute)
        {
            expression = ExpressionAttribute.Expression;
            format = ExpressionAttribute.Format;
            // Capacity is the number of listed names, an upper bound since unresolved names are
            // skipped.
            fields = new Hashtable(ExpressionAttribute.NameFields.Length);
            foreach (string nameField in ExpressionAttribute.NameFields)
            {
                IITCMapChamp fieldMap = MapClasse.FindMapObject(nameField);
                // If two names produce the same key, the later member overwrites the earlier one.
                if (fieldMap != null) this.fields[MapClassUtils.BuildIdentifMap(nameField)] = fieldMap;
            }
            // Runs after the base constructor and member resolution; a wrapped Int32 column, for
            // example, raises ITCArgumentException here, while having no wrapped field passes the
            // check.
            if (this.IsField && FieldExpression.DataType != System.Data.DbType.String)
            {
                throw new ITCArgumentException("Expression s'applique uniquement sur un champ String!");
            }
        }

        #endregion

        #region Methodes

        protected override System.Type GetTypeExpression()
        {
            return typeof(string);
        }

        #endregion

        #region Accesseurs

        protected override string Expression
        {
            get
            {
                return expression;
            }
        }

        protected override void SetValue(object instance, object valeur)
        {
            throw new ITCNotImplementedException("Classe non gérée etobsolète");
        }

        protected override object GetValue(object instance)
        {
            throw new ITCNotImplementedException("Classe non gérée etobsolète");
        }
        #endregion

    }
}
