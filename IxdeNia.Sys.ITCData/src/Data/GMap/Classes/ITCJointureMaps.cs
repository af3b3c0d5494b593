/*
 * Collects the joins of a mapped class and the members filled from joined tables, both read from
 * custom attributes by reflection. GetJointuresMaps registers class-level join attributes first,
 * then scans declared fields and properties for member join attributes. It builds a mapped member
 * for each and attaches it to its join, creating that join on first use. Joins are kept by join
 * identifier and joined members by normalized member name; FindChamp, GetValue and SetValue all
 * look up members in the member table. An instance starts empty and GetJointuresMaps can be called
 * for several types to fill the same one.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.Utils;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    [Serializable]
    public class ITCJointureMaps : ITCObject
    {
        /// <summary>
        /// Key: ITCMapJointure.IdentifInfosJointure of a join attribute; value: the single
        /// ITCMapJointure for that identifier.
        /// </summary>
        private Hashtable mapsJoin;
        /// <summary>
        /// Key: BuildIdentifMapChampJoin of the member name; value: the ITCMapJoin returned when
        /// that member was attached to its join.
        /// </summary>
        private Hashtable mapsChampJoin;
        private readonly ITCMapClasse owner;

        private static BindingFlags OptionPublicPrivateType
        {
            get
            {
                // DeclaredOnly limits reflection to members declared on the scanned type itself,
                // so inherited members are not returned by one call; public and non-public
                // instance members are both included.
                return BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            }
        }

        #region Propriétés
        public ITCMapClasse Owner
        {
            get
            {
                return owner;
            }
        }
        public int CountMapChampJoin
        {
            get
            {
                return mapsChampJoin.Count;
            }
        }
        public int Count
        {
            get
            {
                return mapsJoin.Count;
            }
        }
        public ITCMapJointure[] MapsJoin
        {
            get
            {
                // Values come out in Hashtable order, which is not the order in which the joins
                // were added.
                return CollectionUtils.CopyToArray<ITCMapJointure>(mapsJoin.Values);
            }
        }
        #endregion

        #region méthodes "statiques"

        private static string BuildIdentifMapChampJoin(string name)
        {
            return IxdeNia.Sys.Utils.STRUtils.TrimUpperCase(name);
        }

        private void Add_MapChampJoin(ITCMapJoin MapChampJoin)
        {
            // A second member with the same normalized name replaces the first in this table,
            // though it stays attached to its join.
            mapsChampJoin[BuildIdentifMapChampJoin(MapChampJoin.MapObject.Name)] = MapChampJoin;
        }

        private ITCMapJointure AddMapJoin(InfosJoinTableAttribute InfosJointure)
        {
            // Attributes that yield the same identifier share one ITCMapJointure, so class-level
            // and member-level attributes for the same join end up in one entry.
            string identifJointure = ITCMapJointure.IdentifInfosJointure(InfosJointure);
            ITCMapJointure maPjoin = mapsJoin[identifJointure] as ITCMapJointure;
            if (maPjoin == null)
            {
                maPjoin = new ITCMapJointure(Owner, InfosJointure);
                mapsJoin[identifJointure] = maPjoin;
            }
            return maPjoin;
        }

        private void AddMapJoin(InfosJoinTableAttribute InfosJointure, IITCMapChamp MapObjetJoin)
        {
            ITCMapJointure maPjoin = AddMapJoin(InfosJointure);
            // The result of AddChamp is registered for name lookup, so every member attached to a
            // join can also be reached through FindChamp.
            Add_MapChampJoin(maPjoin.AddChamp(MapObjetJoin));
        }

        private static void Add_MembersInfosMapping(ITCJointureMaps JointuresMaps, MemberInfo[] MembersInfos)
        {
            for (int i = 0; i < MembersInfos.Length; i++)
            {
                Add_PropertyFieldInfosJoinMap(MembersInfos[i], JointuresMaps);
            }
        }

        private static bool Add_PropertyFieldInfosJoinMap(MemberInfo pf, ITCJointureMaps JointuresMaps)
        {
            // Only the first attribute on a member is used; any further attributes of this type on
            // it are ignored.
            FieldJoinMappingAttribute[] j = StandardAttributeUtils.GetCustomAttributes<FieldJoinMappingAttribute, MemberInfo>(pf, false);
            if (CollectionUtils.IsElementArray(j))
            {
                // A blank NomChamp is replaced by the member name in the attribute instance
                // itself, before the mapped member is built from it.
                if (STRUtils.IsNullOrWhiteSpace(j[0].NomChamp)) j[0].NomChamp = pf.Name;
                IITCMapChamp mapChamp;
                // Members passed in come from GetFields or GetProperties, so anything that is not
                // a PropertyInfo is a FieldInfo.
                if (pf is PropertyInfo) mapChamp = new ITCMapProperty((PropertyInfo)pf, JointuresMaps.Owner, j[0]);
                else mapChamp = new ITCMapField((FieldInfo)pf, JointuresMaps.Owner, j[0]);

                // An empty ParentTable defaults to the owner's table on the attribute, before
                // AddMapJoin computes the join identifier from it.
                if (STRUtils.IsNullOrEmpty(j[0].ParentTable)) 
                    j[0].SetTableParent(JointuresMaps.Owner.TableName);
                JointuresMaps.AddMapJoin(j[0], mapChamp);

                return true;
            }
            return false;
        }

        private static void Add_Jointures(ITCJointureMaps JointuresMaps, Type CourrantType)
        {
            InfosJoinTableAttribute[] j = StandardAttributeUtils.GetCustomAttributes<InfosJoinTableAttribute, Type>(CourrantType, false);
            if (CollectionUtils.IsElementArray(j))
            {
                foreach (InfosJoinTableAttribute jAttrib in j)
                {
                    if (STRUtils.IsNullOrEmpty(jAttrib.ParentTable)) 
                        jAttrib.SetTableParent(JointuresMaps.Owner.TableName);
                    JointuresMaps.AddMapJoin(jAttrib);
                }
            }
        }

        internal static ITCJointureMaps NewJointuresMaps(ITCMapClasse MapClasse)
        {
            return new ITCJointureMaps(MapClasse);
        }

        internal static void GetJointuresMaps(ITCJointureMaps JointuresMaps, Type CourrantType)
        {
            // Class-level joins are registered first; members then attach to an existing join or
            // create a new one. Fields are scanned before properties.
            Add_Jointures(JointuresMaps, CourrantType);
            Add_MembersInfosMapping(JointuresMaps, CourrantType.GetFields(OptionPublicPrivateType));
            Add_MembersInfosMapping(JointuresMaps, CourrantType.GetProperties(OptionPublicPrivateType));
        }
        #endregion

        #region Methodes

        internal object GetValue(object instance, string NameField)
        {
            try
            {
                // FindChamp returns null for an unknown name, so the chained MapObject access
                // fails for such a name.
                return this.FindChamp(NameField).MapObject.GetValue(instance);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        internal void SetValue(object instance, string NameField, object valeur)
        {
            try
            {
                this.FindChamp(NameField).MapObject.SetValue(instance, valeur);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        internal void SetValues(object instance, IDataReader reader)
        {
            try
            {
                // Every joined member of every join is written, each from the reader column named
                // by its normalized member name, so the reader must expose a column under that
                // name.
                foreach (ITCMapJointure jointure in MapsJoin)
                {
                    foreach (ITCMapJoin mapJoin in jointure)
                    {
                        mapJoin.MapObject.SetValue(instance, reader[STRUtils.TrimUpperCase(mapJoin.MapObject.Name)]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The mapsChampJoin values are ITCMapJoin, so their mapped members are freed before
        /// the joins themselves.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            foreach (DictionaryEntry dE in mapsChampJoin)
                ClassUtils.FreeObject((dE.Value as ITCMapJoin).MapObject);

            foreach (ITCMapJointure jointure in this)
                ClassUtils.FreeObject(jointure);

            base.ExpliciteDispose();
        }
        #endregion

        public ITCMapJoin FindChamp(string NameChampMappe)
        {
            // Uses the same key function as registration; an unknown name yields null.
            return (ITCMapJoin)mapsChampJoin[BuildIdentifMapChampJoin(NameChampMappe)];
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Yields join values in Hashtable order; the foreach over this object in
            // ExpliciteDispose goes through this method.
            foreach (DictionaryEntry dE in mapsJoin)
                yield return dE.Value;
        }

        #region Constructeur
        public ITCJointureMaps(ITCMapClasse MapClasse)
            : base()
        {
            owner = MapClasse;
            // Initial capacities only; both tables grow as entries are added.
            mapsJoin = new Hashtable(5);
            mapsChampJoin = new Hashtable(20);
        }
        #endregion

    }
}
