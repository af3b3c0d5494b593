/*
 * Builds and holds the named orderings declared on a mapped class through two attribute kinds.
 * GetOrderByMaps reads OrderByMappingAttribute and OrderBySQLAttribute from the class type,
 * including inherited ones, and splits each field list on semicolons. It resolves every field to a
 * mapped member and stores the resulting ITCOrderByMap or ITCOrderBySQL under a normalized name.
 * Both kinds share one table, so a name must be unique across the two. The two exception classes
 * at the end report build failures, the second one for an attribute that lists no fields.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;

using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using System.Collections;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public class ITCOrderByMaps: ITCObject
    {
        #region Champs

        /// <summary>
        /// Key: BuildIdentif of the ordering name; value: an ITCAbstractOrderByMap.
        /// </summary>
        private Hashtable items;
        private ITCMapClasse mapClass;

        #endregion

        public bool Contains(string in_Name)
        {
            // The name goes through the same normalization as on insertion, so callers can pass it
            // as written in the attribute.
            return items.Contains(BuildIdentif(in_Name));
        }

        public ITCAbstractOrderByMap this[string name]
        {
            get
            {
                // A missing name yields null, since a Hashtable returns null for an absent key and
                // the cast accepts it.
                return (ITCAbstractOrderByMap)items[BuildIdentif(name)];
            }
        }

        public ITCMapClasse MapClass
        {
            get
            {
                return mapClass;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (DictionaryEntry entry in items)
                yield return entry.Value;
        }

        #region méthodes privés

        private void Add_OrderByMap(ITCAbstractOrderByMap orderBy)
        {
            // The name is normalized once for the check and again for the insert; a duplicate
            // throws and leaves the stored entry unchanged.
            if (!items.ContainsKey(BuildIdentif(orderBy.Name)))
            {
                items[BuildIdentif(orderBy.Name)] = orderBy;
            }
            else
            {
                throw new ITCOrderByMapsDupliqueException("OrderBy dupliqué : " + orderBy.Name);
            }
        }
        private string BuildIdentif(string nameOrderBy)
        {
            return IxdeNia.Sys.Utils.STRUtils.TrimUpperCase(nameOrderBy);
        }

        #endregion

        protected override void ExpliciteDispose()
        {
            foreach (object o in this)
                ClassUtils.FreeObject(o);
            base.ExpliciteDispose();
        }

        #region méthode static

        internal static ITCOrderByMaps GetOrderByMaps(ITCMapClasse MapClasse)
        {
            // inherit is true here, unlike the join and expression scans, so attributes on base
            // classes count as well.
            OrderByMappingAttribute[] orderByAttribs = StandardAttributeUtils.GetCustomAttributes<OrderByMappingAttribute, Type>(MapClasse.MapType, true);
            OrderBySQLAttribute[] orderBySQLAttribs = StandardAttributeUtils.GetCustomAttributes<OrderBySQLAttribute, Type>(MapClasse.MapType, true);
            
            ITCOrderByMaps orderByMaps = null;
            int count = 0;

            bool withOrderBySQLAttribs = CollectionUtils.IsElementArray(orderBySQLAttribs);
            bool withOrderByAttribs = CollectionUtils.IsElementArray(orderByAttribs);
            if (withOrderBySQLAttribs)
            {
                count = orderBySQLAttribs.Length;
            }
            if (withOrderByAttribs)
            {
                count += orderByAttribs.Length;
            }


            // With no attribute of either kind no container is created and null is returned, so
            // callers receive null instead of an empty set.
            if (count > 0)
            {
                orderByMaps = new ITCOrderByMaps(MapClasse, count);
            }

            if (withOrderByAttribs)
            {
                foreach (OrderByMappingAttribute attrib in orderByAttribs)
                {
                    // Empty segments are dropped: "Nom;;Prenom;" gives two fields, while "" or ";"
                    // gives none and leads to ITCOrderByMapsNoFieldsException.
                    string[] fields = STRUtils.StringToArrayString(attrib.Fields, ";", StringSplitOptions.RemoveEmptyEntries);
                    if (CollectionUtils.IsElementArray(fields))
                    {
                        ITCOrderByMap orderByMap = new ITCOrderByMap(attrib.Name, attrib.OrderByType);
                        foreach (string nameField in fields)
                        {
                            try
                            {
                                // Any failure while resolving or adding a field is rethrown with
                                // the field name in the message and the original as inner
                                // exception.
                                orderByMap.AddChamp(MapClasse.FindMapObject(nameField));
                            }
                            catch (Exception ex)
                            {
                                throw new ITCOrderByMapsException("Exception levée lors de la construction du orderBy:" + nameField, ex);
                            }
                        }

                        // Plain orderings are stored before SQL ones, so an SQL ordering with a
                        // matching name raises the duplicate exception.
                        orderByMaps.Add_OrderByMap(orderByMap);
                    }
                    else
                    {
                        throw new ITCOrderByMapsNoFieldsException("Aucun champ n'est défini!");
                    }
                }
            }


            if (withOrderBySQLAttribs)
            {


                foreach (OrderBySQLAttribute attrib in orderBySQLAttribs)
                {
                    string[] fields = STRUtils.StringToArrayString(attrib.Fields, ";", StringSplitOptions.RemoveEmptyEntries);
                    if (CollectionUtils.IsElementArray(fields))
                    {
                        // Fields of an SQL ordering are resolved against the class map of
                        // attrib.TypeOfData, not MapClasse; that type must be mapped and must use
                        // the same table.
                        ITCMapClasse orderByMapClasse = MapClassUtils.MapClasse(attrib.TypeOfData);
                        if (orderByMapClasse == null)
                            throw new ITCArgumentException(attrib.TypeOfData.FullName + " not mapped");

                        // On a table mismatch the message names both types and both tables, in the
                        // form MapClasse.A(T1) != MapClasse.B(T2).
                        if (!STRUtils.IdemTEXT(orderByMapClasse.TableName, MapClasse.TableName))
                        {
                            string strDebugInf = "MapClasse." + MapClasse.MapType.FullName + "(" + MapClasse.TableName + ") != MapClasse." + orderByMapClasse.MapType.FullName + "(" + orderByMapClasse.TableName + ")";
                            throw new ITCArgumentException(strDebugInf);
                        }
                        
                        ITCOrderBySQL orderBySQL = new ITCOrderBySQL(attrib.Name, attrib.OrderByType);
                        
                        foreach (string nameField in fields)
                        {
                            try
                            {
                                orderBySQL.AddChamp(orderByMapClasse.FindMapObject(nameField));
                            }
                            catch (Exception ex)
                            {
                                throw new ITCOrderByMapsException("Exception levée lors de la construction du orderBy:" + nameField, ex);
                            }
                        }

                        orderByMaps.Add_OrderByMap(orderBySQL);
                    }
                    else
                    {
                        throw new ITCOrderByMapsNoFieldsException("Aucun champ n'est défini!");
                    }
                }
            }
            return orderByMaps;
        }

        #endregion

        /// <summary>
        /// Private, so instances come only from GetOrderByMaps, with capacity set to the total
        /// attribute count.
        /// </summary>
        private ITCOrderByMaps(ITCMapClasse mapClass, int capacite)
        {
            items = new Hashtable(capacite);
            this.mapClass = mapClass;
        }

    }

    /// <summary>
    /// Raised when an ordering cannot be built; the field-resolution wrapper uses the constructor
    /// that keeps the inner exception.
    /// </summary>
    public class ITCOrderByMapsException : ITCException
    {
        public ITCOrderByMapsException(string _Message) : base(_Message) { }
        public ITCOrderByMapsException(string _Message, Exception _InnerException) : base(_Message, _InnerException) { }
    }
    /// <summary>
    /// Specialization thrown when an attribute's field list is empty after splitting.
    /// </summary>
    public class ITCOrderByMapsNoFieldsException : ITCOrderByMapsException
    {
        public ITCOrderByMapsNoFieldsException(string _Message) : base(_Message) { }
        public ITCOrderByMapsNoFieldsException(string _Message, Exception _InnerException) : base(_Message, _InnerException) { }
    }
}
