using System;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using System.Data;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public abstract class ITCAbstractMapExpression : ITCObject, IITCMapChamp, IITCDbDataInfos, IDisposable, IITCMapExpression
    {
        // attributs privés
        private readonly ITCMapClasse mapClasse;
        /// <summary>
        /// Identifier copied from the attribute at construction; ITCMapExpressions uses it as the
        /// table key and throws on a repeated one.
        /// </summary>
        private readonly string identif;
        /// <summary>
        /// Null when the expression is built through the two-argument constructor; IsField reports
        /// whether one was supplied.
        /// </summary>
        private readonly IITCMapChamp fieldExpression;

        #region propriétés 

        public ITCMapClasse MapClasse
        {
            get
            {
                return mapClasse;
            }
        }
        public string Identif { get { return identif; } }
        public IITCMapChamp FieldExpression
        {
            get
            {
                return fieldExpression;
            }
        }

        public bool IsField
        {
            get
            {
                return fieldExpression != null;
            }
        }

        #endregion

        protected override void ExpliciteDispose()
        {
            // The wrapped field is freed together with the expression, and only then does the base
            // cleanup run.
            ClassUtils.FreeObject(fieldExpression);
            base.ExpliciteDispose();
        }

        #region IITCMapChamp Membres

        /// <summary>
        /// Forwards to the wrapped field, so this and the other forwarding members below assume
        /// IsField is true.
        /// </summary>
        MemberInfo IITCMapChamp.MemberInfo
        {
            get
            {
                return this.FieldExpression.MemberInfo;
            }
        }

        IITCMapClasse IITCMapChamp.Owner
        {
            get
            {
                return mapClasse;
            }
        }

        #endregion

        #region IITCDbDataInfos membres

        /// <summary>
        /// Unlike the neighbouring members, this comes from the subclass rather than the wrapped
        /// field, so it is available even without one.
        /// </summary>
        Type IITCDbDataInfos.TypeofData
        {
            get
            {
                return this.GetTypeExpression();
            }
        }
        bool IITCMapChamp.Browsable
        {
            get
            {
                return fieldExpression.Browsable;
            }
        }
        DbType IITCDbDataInfos.DataType
        {
            get
            {
                return fieldExpression.DataType;
            }
        }
        bool IITCDbDataInfos.IgnoreDBNull
        {
            get
            {
                return fieldExpression.IgnoreDBNull;
            }
        }
        string IITCDbDataInfos.SqlFieldName
        {
            get
            {
                return fieldExpression.SqlFieldName;
            }
        }
        string IITCMapChamp.Name
        {
            get
            {
                return fieldExpression.Name;
            }
        }
        /// <summary>
        /// The expression is never reported as a primary key, whatever the wrapped field declares.
        /// </summary>
        bool IITCMapChamp.PrimaryKey
        {
            get
            {
                return false;
            }
        }
        bool IITCMapChamp.AutoPK
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Interface calls are routed to the protected abstract accessors, so callers reach value
        /// access only through the interface and each subclass decides how it works.
        /// </summary>
        object IITCMapChamp.GetValue(object instance)
        {
            return this.GetValue(instance);
        }

        void IITCMapChamp.SetValue(object instance, object valeur)
        {
            this.SetValue(instance, valeur);
        }

        /// <summary>
        /// Join mapping is delegated entirely to the wrapped field; the expression itself adds
        /// nothing to it.
        /// </summary>
        IITCMapChamp IITCMapChamp.MapLiaison(string ChampLiason, IITCMapClasse owner)
        {
            return this.fieldExpression.MapLiaison(ChampLiason, owner);
        }


        string IITCMapExpression.Expression
        {
            get { return this.Expression; }
        }

        #endregion

        #region méthodes

        /// <summary>
        /// Subclasses supply value access, the type reported as TypeofData, and the text exposed
        /// through IITCMapExpression.Expression.
        /// </summary>
        protected abstract void SetValue(object instance, object valeur);
        protected abstract object GetValue(object instance);
        protected abstract System.Type GetTypeExpression();

        #endregion

        #region accesseurs

        protected abstract string Expression
        {
            get;
        }

        #endregion

        #region constructeurs

        /// <summary>
        /// Builds an expression with no wrapped field, leaving IsField false.
        /// </summary>
        protected ITCAbstractMapExpression(ITCMapClasse MapClasse, AbstractExpressionMappingAttribute ExpressionAttribute) :
            this(MapClasse, null, ExpressionAttribute) { }

        /// <summary>
        /// ExpressionAttribute must not be null because its Identif is read immediately;
        /// FieldExpression may be null.
        /// </summary>
        protected ITCAbstractMapExpression(ITCMapClasse MapClasse, IITCMapChamp FieldExpression, AbstractExpressionMappingAttribute ExpressionAttribute)
        {
            mapClasse = MapClasse;
            identif = ExpressionAttribute.Identif;
            fieldExpression = FieldExpression;
        }

        #endregion

        public System.Type UnderlyingType
        {
            get
            {
                return fieldExpression.UnderlyingType;
            }
        }

        public bool SegmentedKey
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Expressions are always treated as input for the data direction.
        /// </summary>
        public ITCFieldDirection Direction
        {
            get { return ITCFieldDirection.Input; }
        }

    }
}
