/*
 * Registry of expression maps for a class, keyed by each expression's identifier. Add_Expression
 * reads the concatenation attributes placed on a type and builds one ITCConcatMapExpression per
 * attribute against the root class map. It refuses an identifier that is already registered. The
 * indexer and enumerator expose the stored expressions, and disposal frees each of them before
 * emptying the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public class ITCMapExpressions : ITCObject, System.Collections.IEnumerable
    {
        #region attributs
        
        /// <summary>
        /// Key: the expression's Identif exactly as given, with no normalization; value: the
        /// expression object.
        /// </summary>
        private Hashtable expressions;

        #endregion

        private static BindingFlags OptionPublicPrivateType
        {
            get
            {
                return BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            }
        }

        // Méthodes
        private static void Add_ConcatExpressionClasse(Hashtable expressions, ITCMapClasse RootMapClasse, Type TypeClasse)
        {
            // inherit is false, so only attributes written directly on TypeClasse are read.
            ConcatExpressionMappingAttribute[] attribs = StandardAttributeUtils.GetCustomAttributes<ConcatExpressionMappingAttribute, Type>(TypeClasse, false);
            if (CollectionUtils.IsElementArray(attribs))
            {
                foreach (ConcatExpressionMappingAttribute attrib in attribs)
                {
                    ITCConcatMapExpression map = new ITCConcatMapExpression(RootMapClasse, attrib);
                    // A repeated identifier throws, but expressions stored earlier stay in the
                    // table; identifiers A, B, A leave A and B stored and raise on the second A.
                    if (!expressions.ContainsKey(map.Identif)) expressions[map.Identif] = map;
                    else throw new ITCMapExpressionsException("Expression déjà présente : " + map.Identif);
                }
            }
        }

        private static void Add_PropertyFieldExpression(Hashtable expressions, MemberInfo[] membersInfo, ITCMapClasse RootMapClasse)
        {
            foreach (MemberInfo memberInfo in membersInfo)
            {
                ConcatExpressionMappingAttribute[] attribs = StandardAttributeUtils.GetCustomAttributes<ConcatExpressionMappingAttribute, MemberInfo>(memberInfo, false);
                foreach (ConcatExpressionMappingAttribute attrib in attribs)
                {
                    IITCMapChamp mapChamp;
                    using (ITCFieldMappingInfos mappingInfos = new ITCFieldMappingInfos())
                    {
                        mappingInfos.NomChamp = memberInfo.Name;
                        mappingInfos.PrimaryKey = false;
                        mappingInfos.SegmentedKey = false;
                        mappingInfos.IgnoreDBNull = true;
                        mappingInfos.Browsable = false;
                        mappingInfos.AutoPK = false;
                        if (memberInfo is PropertyInfo) mapChamp = new ITCMapProperty((PropertyInfo)memberInfo, RootMapClasse, mappingInfos);
                        else mapChamp = new ITCMapField((FieldInfo)memberInfo, RootMapClasse, mappingInfos);
                        ITCConcatMapExpression map = new ITCConcatMapExpression(RootMapClasse, mapChamp, attrib);
                        if (!expressions.ContainsKey(map.Identif)) expressions[map.Identif] = map;
                        else throw new ITCMapExpressionsException("Expression déjà présente : " + map.Identif);
                    }
                }
            }
        }
        /// <summary>USAGE INTERNE</summary>
        internal void Add_Expression(ITCMapClasse RootMapClasse, Type TypeClasse)
        {
            // Reads class-level attributes only; calling it for several types adds to the same
            // table, so identifiers must be unique across all of them.
            Add_ConcatExpressionClasse(expressions, RootMapClasse, TypeClasse);
        }
        /// <summary>
        /// Retourne un élément ITCMapExpression de la liste.
        /// </summary>
        public IITCMapExpression this[string Identif]{
            get
            {
                // Exact key lookup with no normalization; a missing identifier gives null.
                return expressions[Identif] as IITCMapExpression;
            }
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Values come in Hashtable order, not insertion order.
            foreach (DictionaryEntry dE in expressions)
                yield return dE.Value;
        }
        protected override void ExpliciteDispose()
        {
            // Each expression frees its own wrapped field when disposed; the table is cleared
            // afterwards so no freed object stays reachable through the indexer.
            foreach (IITCMapExpression entry in this)
                ClassUtils.FreeObject(entry);
            expressions.Clear();
            base.ExpliciteDispose();
        }
        public ITCMapExpressions()
            : base()
        {
            expressions=new Hashtable();
        }
    }
}
