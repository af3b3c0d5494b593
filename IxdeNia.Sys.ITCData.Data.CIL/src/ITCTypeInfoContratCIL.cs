/*
 * Describes a contract type and generates, at run time, an IL class that copies data into it. The
 * constructor records the rule flags as a list of handlers and then runs DoFinalise. DoFinalise
 * checks accessibility, lets each handler turn map items into member descriptions stored in a
 * hashtable, and, for an override map class with cascading select, links the base map class's
 * description as a child. Reading DynamiqueType on a root builds a dynamic assembly, emits four
 * set-data method bodies by walking the members and then the override child, and creates the type;
 * a non-root returns its parent's type.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using IxdeNia.Sys.ITCData.Data.CIL.Ressources;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;

#endregion

namespace IxdeNia.Sys.ITCData.Data.CIL
{

    /// <summary>
    /// Generation de code IL au runtime :
    /// construit les informations d'un type qui repond a un contrat de donnée.
    /// </summary>
    public sealed class ITCTypeInfoContratCIL : ITCMemberInfoContratCIL, IEnumerable
    {

        #region variables
        /// <summary>
        /// Bit flags that choose which member-building handlers InitRegles registers.
        /// </summary>
        private TypeMemberCIL _Regles = TypeMemberCIL.Defaut;
        private ITCMapClasse _MapClasse;
        /// <summary>
        /// True when the contract type is the map type itself.
        /// </summary>
        private bool _IsMapClassContrat;
        /// <summary>
        /// Member descriptions keyed by map item. Lookups pass a KeyIITCMapChamp built from a name
        /// identifier.
        /// </summary>
        private Hashtable _ContratDataMember;

        private System.Type _DynamiqueType;
        private TypeBuilder _BuilderDynamiqueType;

        /// <summary>
        /// Member-building handlers in the order DoFinalise runs them.
        /// </summary>
        private List<ITCEventGParamHandler<ITCTypeInfoContratCIL>> _FctRegle;

        /// <summary>
        /// The four emission contexts that BuildCodeIL fills, one method body each.
        /// </summary>
        private List<AbstractContextCIL> _ListContextCIL = new List<AbstractContextCIL>(2);

        /// <summary>
        /// Description of the base map class; it is set only for an override map class with
        /// cascading select, and its members are emitted inside this type's methods.
        /// </summary>
        private ITCTypeInfoContratCIL _OverrideTypeInfoContratCIL;
        /// <summary>
        /// Set on the override child so that it reuses the root's generated type instead of
        /// building its own.
        /// </summary>
        private ITCTypeInfoContratCIL _ParentTypeInfoContratCIL;
        private ITCTypeInfoContratCIL _RootTypeInfoContratCIL;

        #endregion

        #region Const

        /// <summary>
        /// Instance members of any visibility, used by FindMemberInfo when name matching is case
        /// sensitive.
        /// </summary>
        private const BindingFlags cst_BindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Same flags plus IgnoreCase, used when the contract member attribute asks for
        /// case-insensitive matching.
        /// </summary>
        private const BindingFlags cst_BindingFlags_Incensitif = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;

        #endregion

        /// <summary>
        /// Order matters: the hashtable and handler list must exist before DoFinalise fills them.
        /// DoFinalise runs from the constructor, so a contract that fails a check or names an
        /// unsupported rule makes construction throw.
        /// </summary>
        internal ITCTypeInfoContratCIL(ITCMapClasse in_MapClasse, Type in_ContratDataCIL, TypeMemberCIL in_Regles) : base(in_ContratDataCIL)
        {
            _MapClasse = in_MapClasse;            
            _IsMapClassContrat = in_MapClasse.MapType == in_ContratDataCIL;

            _ContratDataMember = new Hashtable();
            InitRegles(in_Regles);

            DoFinalise();
        }

        #region Property

        /// <summary>
        /// Resolved lazily: a root builds the type once and caches it, and a child asks its parent,
        /// so the whole chain shares one generated type.
        /// </summary>
        internal Type DynamiqueType 
        {
            get 
            {
                if (_DynamiqueType == null)
                {
                    if (IsRoot)
                    {
                        // BuildCodeIL sets _DynamiqueType itself, so its return value is not
                        // needed here.
                        BuildCodeIL(); 
                    }
                    else
                    {
                        _DynamiqueType = ParentTypeInfoContratCIL.DynamiqueType;
                    
                    }
                }
                return _DynamiqueType;
            }            
        }

        /// <summary>
        /// Walks up the parent links once and caches the result. A description with no parent is
        /// its own root.
        /// </summary>
        public ITCTypeInfoContratCIL RootTypeInfoContratCIL
        {
            get
            {
                if (_RootTypeInfoContratCIL == null)
                {
                    if (_ParentTypeInfoContratCIL != null)
                    {
                        _RootTypeInfoContratCIL = _ParentTypeInfoContratCIL.RootTypeInfoContratCIL;
                    }
                    else
                    {
                        _RootTypeInfoContratCIL = this;
                    }
                }
                return _RootTypeInfoContratCIL;
            }
        }


        public bool IsRoot { get { return _ParentTypeInfoContratCIL == null; } }

        public ITCTypeInfoContratCIL ParentTypeInfoContratCIL { get { return _ParentTypeInfoContratCIL; } }        
        
        public TypeMemberCIL Regles { get { return _Regles; } }

        public ITCMapClasse MapClasse { get { return _MapClasse; } }

        public bool IsMapClassContrat { get { return _IsMapClassContrat; } }

        public ITCTypeInfoContratCIL OverrideTypeInfoContratCIL { get { return _OverrideTypeInfoContratCIL; } }


        #endregion

        #region Méthodes

        /// <summary>
        /// Turns the flags into an ordered handler list. For example, Champ | Jointure registers
        /// two handlers, field mapping first and join mapping second. Flags that are not set add
        /// nothing, so zero flags leave the list empty.
        /// </summary>
        private void InitRegles(TypeMemberCIL in_Regles)
        {
            _Regles = in_Regles;

            _FctRegle = new List<ITCEventGParamHandler<ITCTypeInfoContratCIL>>(3);

            bool L_Use_Map_Champ = (in_Regles & TypeMemberCIL.Champ) == TypeMemberCIL.Champ;
            bool L_Use_Map_Jointure = (in_Regles & TypeMemberCIL.Jointure) == TypeMemberCIL.Jointure;
            bool L_Use_Map_Collection = (in_Regles & TypeMemberCIL.Collection) == TypeMemberCIL.Collection;
            bool L_Use_Map_Agregat = (in_Regles & TypeMemberCIL.Agregat) == TypeMemberCIL.Agregat;

            if (L_Use_Map_Champ)
                _FctRegle.Add(new ITCEventGParamHandler<ITCTypeInfoContratCIL>(DoFinalise_MapChamp));

            if (L_Use_Map_Jointure)
                _FctRegle.Add(new ITCEventGParamHandler<ITCTypeInfoContratCIL>(DoFinalise_MapJointure));
            
            if (L_Use_Map_Collection)
                _FctRegle.Add(new ITCEventGParamHandler<ITCTypeInfoContratCIL>(DoFinalise_MapCollection));
            
            if (L_Use_Map_Agregat)
                _FctRegle.Add(new ITCEventGParamHandler<ITCTypeInfoContratCIL>(DoFinalise_MapAgregat));
        }

        /// <summary>
        /// Emission steps run in a fixed order: assembly, module, type builder, the IITCSetData
        /// implementation, then the body of each context. CreateType runs last because it seals the
        /// builder. The null guard makes repeated calls return the cached type.
        /// </summary>
        private Type BuildCodeIL()
        {
            if (_DynamiqueType == null)
            {
                AssemblyBuilder L_AssemblyBuilder = ITCInternalBuilderCILUtils.BuildAssembly(MapClasse, null);
                ModuleBuilder L_ModuleBuilder = ITCInternalBuilderCILUtils.BuildModule(MapClasse, L_AssemblyBuilder);

                _BuilderDynamiqueType = ITCInternalBuilderCILUtils.Build_TypeOfClassSetData(MapClasse, L_ModuleBuilder);
                ITCInternalBuilderCILUtils.ImplementeIITCSetData(_BuilderDynamiqueType);

                // Each context holds the IL generator for one method of the builder, and
                // EmitCodeIL writes into it.
                _ListContextCIL.Add(new SetDataRowContextCIL(_BuilderDynamiqueType));
                _ListContextCIL.Add(new SetDataReaderContextCIL(_BuilderDynamiqueType));
                _ListContextCIL.Add(new SetFecthDataRowContextCIL(_BuilderDynamiqueType));
                _ListContextCIL.Add(new SetFecthDataReaderContextCIL(_BuilderDynamiqueType));

                foreach (AbstractContextCIL C in _ListContextCIL)
                {
                    EmitCodeIL(C);
                }

                _DynamiqueType = _BuilderDynamiqueType.CreateType();
            }
            
            return _DynamiqueType;
        }

        /// <summary>
        /// Members are emitted in hashtable enumeration order, which Hashtable does not define.
        /// Override members are then added only for contexts that are not fetch contexts, and the
        /// final Ret closes the method body.
        /// </summary>
        internal override void EmitCodeIL(IITCContextCIL in_ContextCIL)
        {
            foreach (ITCMemberItemInfoContratCIL L_ItemInfoIL in this)
            {
                L_ItemInfoIL.EmitCodeIL(in_ContextCIL);
            }

            if ((_OverrideTypeInfoContratCIL != null)
                && (!in_ContextCIL.Fecth))
            {
                _OverrideTypeInfoContratCIL.EmitCodeIL(in_ContextCIL);
            }

            in_ContextCIL.GenerateurIL.Emit(OpCodes.Ret);
        }

        /// <summary>
        /// Sealed so that subclasses cannot change the order: the accessibility checks run before
        /// any member is built, so an invalid contract throws before the hashtable is filled.
        /// </summary>
        protected internal sealed override void DoFinalise()
        {
            //CheckAccessibilite
            ITCCheckCIL.CheckAccessibilite_Type(ContratDataCIL);
            ITCCheckCIL.CheckAccessibilite_CastContratDataCIL(this);
            ITCCheckCIL.CheckAccessibilite_AutorisationContratDataCIL(this, ContratDataCIL);

            // Handlers run in InitRegles order. The collection and aggregate handlers throw, so
            // setting either flag makes finalisation fail.
            foreach (ITCEventGParamHandler<ITCTypeInfoContratCIL> F in _FctRegle)
            {
                F(this);
            }
            
            // A base description is linked only when the map class overrides another and its
            // cascade mode selects. The link sets the child's parent to this, which makes the
            // child non-root.
            if (_MapClasse.IsOverride
                && (MapClassUtils.IsCascadeSelect(_MapClasse.InfosMapClasseOverride.ModeCascade)))
            {
                _OverrideTypeInfoContratCIL = ITCInternalContratDataCILUtils.GetContratDataCIL(_MapClasse.InfosMapClasseOverride.BaseMapClasse);
                _OverrideTypeInfoContratCIL._ParentTypeInfoContratCIL = this;
            }

            
        }

        #region FindMember
        /// <summary>
        /// The as cast returns null both when the key is absent and when the stored value is not a
        /// member description.
        /// </summary>
        private ITCMemberItemInfoContratCIL FindMember(KeyIITCMapChamp in_Key)
        {
            return _ContratDataMember[in_Key] as ITCMemberItemInfoContratCIL;
        }

        /// <summary>
        /// Retourne le membre qui respecte le nom et la classe map appartenant au champ
        /// </summary>
        /// <param name="in_Name">Nom du champ recherché</param>
        /// <param name="in_MapClasse">Classe map qui possede ce champ</param>
        /// <returns>ITCMemberItemInfoContratCIL</returns>
        public ITCMemberItemInfoContratCIL GetMemberItemInfoContrat(string in_Name, ITCMapClasse in_MapClasse)
        {
            // A temporary key is built from the name and the map class, and is disposed as soon as
            // the lookup ends.
            using (KeyIITCMapChamp L_Key = new KeyIITCMapChamp(in_Name, in_MapClasse))
            {
                return FindMember(L_Key);
            }
        }

        /// <summary>
        /// Retourne le membre qui respecte le nom et le type du contrat de donnée
        ///  appartenant au champ
        /// </summary>
        /// <param name="in_Name">Nom du champ recherché</param>
        /// <param name="in_ContratType">Type du contrat de donnée possédant ce champ</param>
        /// <returns>ITCMemberItemInfoContratCIL</returns>
        public ITCMemberItemInfoContratCIL GetMemberItemInfoContrat(string in_Name, Type in_ContratType)
        {
            using (KeyIITCMapChamp L_Key = new KeyIITCMapChamp(in_Name, in_ContratType))
            {
                return FindMember(L_Key);
            }
        }

        /// <summary>
        /// Looks up the name against this description's own contract type.
        /// </summary>
        public ITCMemberItemInfoContratCIL GetMemberItemInfoContrat(string in_Name)
        {
            using (KeyIITCMapChamp L_Key = new KeyIITCMapChamp(in_Name, ContratDataCIL))
            {
                return FindMember(L_Key);
            }
        }

        /// <summary>
        /// Rebuilds the identifier from an existing map item, so the lookup does not depend on that
        /// item's own equality.
        /// </summary>
        public ITCMemberItemInfoContratCIL GetMemberItemInfoContrat(IITCMapChamp in_MapItem)
        {
            using (KeyIITCMapChamp L_Key = new KeyIITCMapChamp(in_MapItem))
            {
                return FindMember(L_Key);
            }
        }
        #endregion

        #region Statics

        #region Construit la liste de tous les membres

        /// <summary>
        /// Lightweight lookup key: it carries only the identifier string and implements
        /// IITCMapChamp so it can be passed wherever a map item is expected. Every interface member
        /// except SegmentedKey throws.
        /// </summary>
        private sealed class KeyIITCMapChamp : ITCObject, IITCMapChamp
        {
            #region Variables principal

            private string _Identif;

            #endregion

            #region Property
            /// <summary>
            /// Retourne l'identifiant unique du champ mappé.<para>ClassName.PropertyMember|FieldMember|MethodMember</para>
            /// </summary>
            public string Identif
            {
                get
                {
                    return _Identif;
                }
            }

            /// <summary>
            /// The hash comes from the identifier alone, so two keys with the same identifier hash
            /// the same way.
            /// </summary>
            public override int GetHashCode()
            {
                return _Identif.GetHashCode();
            }

            public override string ToString()
            {
                return Identif;
            }

            /// <summary>
            /// Two steps: reference or base equality first, then any IITCMapChamp whose ToString
            /// matches the identifier according to STRUtils.IdemString. Objects that are not map
            /// items are never equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (base.Equals(obj))
                    return true;

                IITCMapChamp L_MapChamp = obj as IITCMapChamp;
                return (L_MapChamp != null) && (STRUtils.IdemString(L_MapChamp.ToString(),this._Identif));
            }

            #endregion

            public KeyIITCMapChamp(string in_Name, Type in_DeclareType)
            {
                _Identif = ITCMapItemObjet.GetIdentif(in_Name, in_DeclareType);
            }
            public KeyIITCMapChamp(IITCMapChamp in_MapItem)
            {
                _Identif = ITCMapItemObjet.GetIdentif(in_MapItem);
            }

            public KeyIITCMapChamp(string in_Name, ITCMapClasse in_MapClasse)
            {
                _Identif = ITCMapItemObjet.GetIdentif(in_Name, in_MapClasse);
            }
            #region IITCMapChamp non Géré
            MemberInfo IITCMapChamp.MemberInfo
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            IITCMapClasse IITCMapChamp.Owner
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            Type IITCDbDataInfos.TypeofData
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            bool IITCMapChamp.Browsable
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            DbType IITCDbDataInfos.DataType
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            bool IITCDbDataInfos.IgnoreDBNull
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            string IITCDbDataInfos.SqlFieldName
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            string IITCMapChamp.Name
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            bool IITCMapChamp.PrimaryKey
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            bool IITCMapChamp.AutoPK
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            object IITCMapChamp.GetValue(object instance)
            {
                throw new ITCNotImplementedException(SR.ITCNonGereException);
            }

            void IITCMapChamp.SetValue(object instance, object valeur)
            {
                throw new ITCNotImplementedException(SR.ITCNonGereException);
            }

            IITCMapChamp IITCMapChamp.MapLiaison(string ChampLiason, IITCMapClasse owner)
            {
                throw new ITCNotImplementedException(SR.ITCNonGereException);
            }

            System.Type IITCDbDataInfos.UnderlyingType
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }

            /// <summary>
            /// The only interface member with a real answer: the key never reports itself as
            /// segmented.
            /// </summary>
            public bool SegmentedKey
            {
                get { return false; }
            }
            
            public ITCFieldDirection Direction
            {
                get { throw new ITCNotImplementedException(SR.ITCNonGereException); }
            }



            #endregion
        }
        #endregion

        #region Regles de construction des classes contrats de données
        /// <summary>
        /// Handles each map item in turn. It skips the item that links an override class to its
        /// base, and items marked with the ignore attribute. Each kept item gets a finalised member
        /// description, stored under the map item; a repeated item replaces the earlier entry.
        /// </summary>
        private static void DoBuildInfosContratMemberCIL(ITCTypeInfoContratCIL in_TypeInfoContratCIL, IEnumerable collection)
        {
            ITCMapClasse L_MapClasse = in_TypeInfoContratCIL.MapClasse;

            foreach (ITCMapItemObjet L_MapItemObject in collection)
            {
                if ((L_MapClasse.IsOverride)
                    && (L_MapClasse.InfosMapClasseOverride.MapObjetLiaisonOverrideClasse == L_MapItemObject))
                {
                    continue;
                }

                if (IgnoreMapChamp(L_MapItemObject))
                {
                    continue;
                }

                ITCMemberItemInfoContratCIL L_ContratDataMemberCIL = FactoryContratDataMemberCIL(in_TypeInfoContratCIL, L_MapItemObject);
                // Finalises the member before storing it, so a member that fails its check never
                // reaches the hashtable.
                L_ContratDataMemberCIL.DoFinalise();
                
                in_TypeInfoContratCIL._ContratDataMember[L_MapItemObject] = L_ContratDataMemberCIL; 
            }
        }
        private static void DoFinalise_MapChamp(ITCTypeInfoContratCIL in_TypeInfoContratCIL)
        {
            // The map class itself is enumerated as its field items.
            DoBuildInfosContratMemberCIL(in_TypeInfoContratCIL, in_TypeInfoContratCIL.MapClasse);
        }
        private static void DoFinalise_MapJointure(ITCTypeInfoContratCIL in_TypeInfoContratCIL)
        {
            // Join items come from MapsJoin and go through the same build path as ordinary fields.
            DoBuildInfosContratMemberCIL(in_TypeInfoContratCIL, in_TypeInfoContratCIL.MapClasse.MapsJoin);
        }
        private static void DoFinalise_MapAgregat(ITCTypeInfoContratCIL in_TypeInfoContratCIL)
        {
            throw new ITCNotImplementedException("Regle non géré pour la génération de code IL pour les classes agrégats Mappées");
        }
        private static void DoFinalise_MapCollection(ITCTypeInfoContratCIL in_TypeInfoContratCIL)
        {
            throw new ITCNotImplementedException("Regle non géré pour la génération de code IL pour les collections Mappées");
        }

        #endregion

        #region Construction des membres en fonction du membre d'une classe map
        /// <summary>
        /// Checks inherited attributes too, so an ignore marker on a base member also skips the
        /// item.
        /// </summary>
        private static bool IgnoreMapChamp(ITCMapItemObjet in_MapItem)
        {
            return CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<IgnoreContratDataMemberCILAttribute, MemberInfo>(in_MapItem.MemberInfo, true));
        }
        /// <summary>
        /// Returns the first directly declared contract attribute, or null when the member has
        /// none.
        /// </summary>
        private static ContratDataMemberCILAttribute GetContratDataMemberCIL<T>(T in_ItemMember) where T : MemberInfo
        {
            ContratDataMemberCILAttribute[] L_Attributs;

            L_Attributs = StandardAttributeUtils.GetCustomAttributes<ContratDataMemberCILAttribute, T>(in_ItemMember, false);

            if (CollectionUtils.IsElementArray(L_Attributs))
            {
                return L_Attributs[0];
            }

            return null;
        }

        /// <summary>
        /// Looks the attribute's member name up on the contract type, filtered by the attribute's
        /// member-type filter. Exactly one match is returned. Several matches (for example,
        /// overloaded methods) throw with a list of every signature found. No match throws with
        /// both the contract and the map names.
        /// </summary>
        private static MemberInfo FindMemberInfo(IITCMapChamp in_MapChamp, Type in_ContratDataCIL, ContratDataMemberCILAttribute in_ContratDataMember)
        {
            MemberInfo[] L_MemberResult;
            BindingFlags L_BindingFlags;
            if (in_ContratDataMember.IgnoreCase)
            {
                L_BindingFlags = cst_BindingFlags_Incensitif;
            }
            else
            {
                L_BindingFlags = cst_BindingFlags;
            }

            L_MemberResult = in_ContratDataCIL.GetMember(in_ContratDataMember.MemberName, in_ContratDataMember.FiltreMemberType, L_BindingFlags);

            if (CollectionUtils.IsElementArray(L_MemberResult))
            {
                if (L_MemberResult.Length == 1)
                {
                    return L_MemberResult[0];
                }

                string L_Error;
                // Fills the outer template with the inner one, so L_Error still contains a {0}
                // placeholder, which is later replaced by the list of signatures.
                L_Error = STRUtils.Format("Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}", "Plusieurs signatures ont été trouvées : \r{0}");

                StringBuilder L_Msg = new StringBuilder(L_MemberResult.Length);
                foreach (MemberInfo L_Member in L_MemberResult)
                {
                    if (L_Member is FieldInfo)
                    {
                        L_Msg.AppendLine("* Champ(Field) : " + L_Member.Name);
                    }
                    else if (L_Member is PropertyInfo)
                    {
                        L_Msg.AppendLine("* Propriété(property) : " + L_Member.Name);
                    }
                    else
                    {
                        // Any match that is neither a field nor a property is treated as a method.
                        L_Msg.AppendLine("* " + ReflexionUtils.GetSignature_MethodeInfo((MethodInfo)L_Member));
                    }
                }


                throw new ITCContratDataMemberCILException(STRUtils.Format(L_Error, L_Msg.ToString()));
            }

            // The nested Format yields a four-placeholder message, filled with the contract type,
            // the member name, the map type and the map item name.
            throw new ITCContratDataMemberCILException(STRUtils.Format(STRUtils.Format("Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}",
                                                                                       "Le nom de la propriétée ou du champ n'a pas été résolu, {0}.{1} pour le map. {2}.{3}"),
                                                                       in_ContratDataCIL.FullName,
                                                                       in_ContratDataMember.MemberName,
                                                                       in_MapChamp.Owner.MapType.FullName,
                                                                       in_MapChamp.Name));


        }
        /// <summary>
        /// Without a contract attribute, the map item's own member is used: a property for a mapped
        /// property, a field otherwise. With the attribute, the member is resolved on the
        /// attribute's contract type, or on the owner's type when none is given, and wrapped as a
        /// field, property or method description according to what was found.
        /// </summary>
        private static ITCMemberItemInfoContratCIL FactoryContratDataMemberCIL(ITCTypeInfoContratCIL in_ContratDataCIL, IITCMapChamp in_MapItemObject)
        {
            ITCMemberItemInfoContratCIL L_ContratDataMemberCIL;
            ContratDataMemberCILAttribute L_ContratDataMemberAttribute;
            MemberInfo L_ContratMemberInfo;
            Type L_ContratTypeCIL;

            L_ContratDataMemberAttribute = ITCTypeInfoContratCIL.GetContratDataMemberCIL<MemberInfo>(in_MapItemObject.MemberInfo);

            if (L_ContratDataMemberAttribute == null)
            {
                if (in_MapItemObject is ITCMapProperty)
                {
                    L_ContratDataMemberCIL = new ITCPropertyInfoContratCIL(in_MapItemObject, in_ContratDataCIL);
                }
                else
                {
                    L_ContratDataMemberCIL = new ITCFieldInfoContratCIL(in_MapItemObject, in_ContratDataCIL);
                }
            }
            else
            {
                // A null Contrat on the attribute means the member belongs to the owner's own
                // contract type.
                if (L_ContratDataMemberAttribute.Contrat == null)
                {
                    L_ContratTypeCIL = in_ContratDataCIL.ContratDataCIL;
                }
                else
                {
                    L_ContratTypeCIL = L_ContratDataMemberAttribute.Contrat;
                }

                L_ContratMemberInfo = ITCTypeInfoContratCIL.FindMemberInfo(in_MapItemObject, L_ContratTypeCIL, L_ContratDataMemberAttribute);

                if (L_ContratMemberInfo is FieldInfo)
                {
                    L_ContratDataMemberCIL = new ITCFieldInfoContratCIL(L_ContratTypeCIL, in_MapItemObject, (FieldInfo)L_ContratMemberInfo, in_ContratDataCIL);
                }
                else if (L_ContratMemberInfo is PropertyInfo)
                {
                    L_ContratDataMemberCIL = new ITCPropertyInfoContratCIL(L_ContratTypeCIL, in_MapItemObject, (PropertyInfo)L_ContratMemberInfo, in_ContratDataCIL);
                }
                else
                {
                    L_ContratDataMemberCIL = new ITCMethodInfoContratCIL(L_ContratTypeCIL, in_MapItemObject, (System.Reflection.MethodInfo)L_ContratMemberInfo, in_ContratDataCIL);
                }
            }

            return L_ContratDataMemberCIL;

        }
        #endregion

        #endregion

        #region ContratDataCIL

        /// <summary>
        /// Returns the first contract attribute declared directly on the map type. When there is
        /// none, it falls back to an attribute naming the map type itself, so the map type serves
        /// as its own contract.
        /// </summary>
        internal static ContratDataCILAttribute GetContratDataCIL(ITCMapClasse in_MapClasse)
        {
            ContratDataCILAttribute[] L_Attribut;
            Type L_MapType;

            L_MapType = in_MapClasse.MapType;

            L_Attribut = StandardAttributeUtils.GetCustomAttributes<ContratDataCILAttribute, Type>(L_MapType, false);

            if (CollectionUtils.IsElementArray(L_Attribut))
            {
                return L_Attribut[0];
            }

            return new ContratDataCILAttribute(L_MapType);
        }

        #endregion

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Yields only the stored member descriptions, not the keys, in the hashtable's unspecified
        /// order. EmitCodeIL relies on this to walk the members.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (DictionaryEntry V in _ContratDataMember)
            {
                yield return V.Value;
            }
        }
        #endregion
    }
}
