/*
 * Validates reflection metadata before generated IL is allowed to read or write contract types and
 * members. Each check tests one type, member or signature and throws a specific exception whose
 * message is built with STRUtils.Format. The checks share no state: only the format constant and
 * the TypeFilter predicate are reused. DoFinalise in the member contract classes runs them in a
 * fixed order, so the first failing rule stops IL generation before anything is emitted.
 */
using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    internal static class ITCCheckCIL
    {
        /// <summary>
        /// Two-part "owner.member" pattern used by the signature helpers. For example, "Ns.Client"
        /// and "Nom" give "Ns.Client.Nom".
        /// </summary>
        private const string frmt_MemberSignature = "{0}.{1}";

        /// <summary>
        /// Predicate handed to FindInterfaces in CheckContratCIL_ContratCast. It matches by exact
        /// Type equality with the criteria, so only the contract interface itself is accepted, not
        /// another interface related to it.
        /// </summary>
        private static bool TypeFilter(System.Type m, object filterCriteria)
        {
            return m == ((System.Type)filterCriteria);
        }

        /// <summary>
        /// Only the contract type's visibility is tested; in_MemberInfo supplies nothing but the
        /// member name for the message. The placeholder {0} appears twice, so the contract's full
        /// name serves as both the type name and the member prefix.
        /// </summary>
        public static void CheckAccessibilite_TypeDefautContrat(MemberInfo in_MemberInfo, Type in_TypeContrat)
        {
            if (in_TypeContrat.IsNotPublic)
            {
                throw new ITCTypeNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rLe type {0} n'est pas accéssible (Private ou Internal) pour le ContratDataMember par défaut {0}.{1}", in_TypeContrat.FullName, in_MemberInfo.Name));
            }
        }

        /// <summary>
        /// Same visibility test for a plain type. The Type object itself is formatted, so the
        /// message shows its string form rather than an explicit FullName.
        /// </summary>
        public static void CheckAccessibilite_Type(Type in_Type)
        {
            if (in_Type.IsNotPublic)
            {
                throw new ITCTypeNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rLe type {0} n'est pas accéssible (Private ou Internal)", in_Type));
            }
        }

        /// <summary>
        /// CanWrite is tested first because GetSetMethod(true) returns null for a property without
        /// a setter. Reading IsPrivate on that null result is only reached after the read-only case
        /// has already thrown.
        /// </summary>
        public static void CheckAccessibilite_SetProperty(PropertyInfo in_PropertyInfo)
        {
            if (!in_PropertyInfo.CanWrite)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_PropertyInfo.DeclaringType.Name, in_PropertyInfo.Name,
                    "propriétée en lecture seule"));
            }

            // A property with a setter can still be rejected: GetSetMethod(true) also returns a
            // private setter, and a private setter throws here.
            if (in_PropertyInfo.GetSetMethod(true).IsPrivate)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_PropertyInfo.DeclaringType.Name, in_PropertyInfo.Name,
                    "La propriétée est déclarée en privée"));
            }
        }

        /// <summary>
        /// Mirror of the setter check. CanRead must come first for the same reason, since
        /// GetGetMethod(true) returns null when there is no getter.
        /// </summary>
        public static void CheckAccessibilite_GetProperty(PropertyInfo in_PropertyInfo)
        {
            if (!in_PropertyInfo.CanRead)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_PropertyInfo.DeclaringType.Name, in_PropertyInfo.Name,
                    "propriétée en ecriture seule"));
            }

            // Same rule for the getter: a private getter is rejected even when CanRead is true.
            if (in_PropertyInfo.GetGetMethod(true).IsPrivate)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_PropertyInfo.DeclaringType.Name, in_PropertyInfo.Name,
                    "La propriétée est déclarée en privée"));
            }
        }

        /// <summary>
        /// Only the private flag is tested, so methods with any other access level pass this check.
        /// </summary>
        public static void CheckAccessibilite_Method(MethodInfo in_MethodInfo)
        {
            if (in_MethodInfo.IsPrivate)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_MethodInfo.DeclaringType.Name, in_MethodInfo.Name,
                    "La méthode est déclarée en privée"));
            }
        }

        /// <summary>
        /// The private test runs before the readonly test, so a field that is both private and
        /// readonly reports the private message.
        /// </summary>
        public static void CheckAccessibilite_Field(FieldInfo in_FieldInfo)
        {
            if (in_FieldInfo.IsPrivate)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_FieldInfo.DeclaringType.Name, in_FieldInfo.Name,
                    "Le champ est déclaré en privé"));
            }

            if (in_FieldInfo.IsInitOnly)
            {
                throw new ITCMembreNonAccessibleException(IxdeNia.Sys.Utils.STRUtils.Format(
                    "Impossible de générer le code IL.\r{0}.{1} n'est pas accessible : {2}",
                    in_FieldInfo.DeclaringType.Name, in_FieldInfo.Name,
                    "Le champ est en lecture seul"));
            }
        }

        /// <summary>
        /// Joins the contract's full name with the contract member's name. For example, contract
        /// "Ns.IClient" and member "Nom" give "Ns.IClient.Nom".
        /// </summary>
        public static string GetSignature_ContratDataMemberCIL(ITCMemberItemInfoContratCIL in_ContratDataCIL)
        {
            return IxdeNia.Sys.Utils.STRUtils.Format(frmt_MemberSignature, 
                GetSignature_ContratDataCIL(in_ContratDataCIL), in_ContratDataCIL.ContratDataMember.Name);
        }

        public static string GetSignature_ContratDataCIL(ITCMemberInfoContratCIL in_ContratDataCIL)
        {
            return in_ContratDataCIL.ContratDataCIL.FullName;
        }

        /// <summary>
        /// Unlike the contract signature, this uses the mapped type's full name together with the
        /// mapped member's name.
        /// </summary>
        public static string GetSignature_MapMember(IxdeNia.Sys.ITCData.Data.GMap.Classes.ITCMapItemObjet in_MapMember)
        {
            return IxdeNia.Sys.Utils.STRUtils.Format(frmt_MemberSignature, 
                in_MapMember.Owner.MapType.FullName, in_MapMember.MemberInfo.Name);
        }

        public static void CheckAccessibilite_SignatureMethod(ITCMethodInfoContratCIL in_ContratDataMembrCIL)
        {
            ParameterInfo[] param = in_ContratDataMembrCIL.MethodeContratDataMember.GetParameters();

            // Method contracts must take exactly one parameter, which receives the column value.
            // The message gives the expected form as Declaring.Name(TypeofData in_Var).
            if(param == null || param.Length != 1)
            {
                string strContrat = GetSignature_ContratDataMemberCIL(in_ContratDataMembrCIL);
                // The expected form is built from the mapped column's data type. For example,
                // declaring type Client, method SetNom and String data give "Client.SetNom(String
                // in_Var)". The actual signature comes from ReflexionUtils, so the message shows
                // both side by side.
                string strMapMember = in_ContratDataMembrCIL.MethodeContratDataMember.DeclaringType.Name + "." +
                    in_ContratDataMembrCIL.MethodeContratDataMember.Name + "(" +
                    in_ContratDataMembrCIL.MapChamp.TypeofData.Name + " in_Var)";
                string strContratDataMemberCILMember = IxdeNia.Sys.Utils.ReflexionUtils.GetSignature_MethodeInfo(in_ContratDataMembrCIL.MethodeContratDataMember);

                throw new ITCContratDataMemberCILException(IxdeNia.Sys.Utils.STRUtils.Format("Contrat invalide {0}.\rLa signature de la méthode est incorecte {1}, elle doit etre du type {2}", 
                    strContrat, strContratDataMemberCILMember, strMapMember));
            }
        }

        public static void CheckAccessibilite_CastMemberType(ITCMemberItemInfoContratCIL in_ContratDataMembrCIL)
        {
            // Only checked when the contract member differs from the mapped member. Types must
            // then match exactly, with one exception: an enum member may map onto int data.
            if (in_ContratDataMembrCIL.IsMapContratDataMember)
            {
                if (in_ContratDataMembrCIL.TypeDataMember != in_ContratDataMembrCIL.MapChamp.TypeofData)
                {
                    // The exception is one-way. An enum member over int data passes, while an int
                    // member over enum data, or an enum member over long data, still throws.
                    if (in_ContratDataMembrCIL.TypeDataMember.IsEnum &&
                        in_ContratDataMembrCIL.MapChamp.TypeofData == typeof(int))
                    {
                        //on peut caster des enum en int!
                        return;
                    }

                    // Each side is written as owner.member followed by its full type name. For
                    // example: "Ns.Client.Age(System.String) --> Ns.IClient.Age(System.Int32)".
                    String mmb1 = (in_ContratDataMembrCIL.Owner.MapClasse.MapType.FullName + "." + in_ContratDataMembrCIL.MapChamp.Name);
                    String mmb2 = in_ContratDataMembrCIL.ContratDataCIL.FullName + "." + in_ContratDataMembrCIL.ContratDataMember.Name;

                    mmb1 = mmb1 + "(" + in_ContratDataMembrCIL.MapChamp.TypeofData.FullName + ")";
                    mmb2 = mmb2 + "(" + in_ContratDataMembrCIL.TypeDataMember.FullName + ")";

                    throw new ITCContratCILCastException(IxdeNia.Sys.Utils.STRUtils.Format("Inpossible de caster {0} --> {1}", mmb1, mmb2));
                }
            }
        }

        public static void CheckContratCIL_TypeOfContrat(Type in_Type)
        {
            // The null test must come first, because reading IsNotPublic on a null Type would
            // throw a NullReferenceException instead of the contract exception.
            if (in_Type == null)
                throw new ITCContratCILNonValideException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}", "Le contrat n'est pas défini, contrat à Null"));

            if (in_Type.IsNotPublic)
                throw new ITCContratCILNonValideException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}", IxdeNia.Sys.Utils.STRUtils.Format("Le type {0} n'est pas accéssible (Private ou Internal)", in_Type.FullName)));
        }

        public static void CheckContratCIL_NameMember(string in_NameMember)
        {
            // Null, empty and whitespace-only names are all rejected. The null test must come
            // first, since Trim would fail on null.
            if(in_NameMember == null || IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(in_NameMember.Trim()))
                throw new ITCContratCILNonValideException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rLe contrat n'est pas valide : {0}", "MemberName non défini"));
        }

        public static void CheckContratCIL_ContratCast(ITCMemberItemInfoContratCIL in_InfoContrat)
        {
            // Runs only when the member's contract differs from its owner's contract. An interface
            // contract must be among the mapped type's interfaces, found through TypeFilter by
            // exact Type equality; a class contract must satisfy ClassUtils.ClassIs.
            if (in_InfoContrat.IsMapOwnerContratData)
            {
                bool blnNoCast = false;

                Type mapType = in_InfoContrat.Owner.MapClasse.MapType;
                Type contratType = in_InfoContrat.ContratDataCIL;

                // FindInterfaces with TypeFilter returns the implemented interfaces equal to
                // contratType. An empty result means the mapped type cannot be cast.
                if (contratType.IsInterface)
                {
                    blnNoCast = !IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(mapType.FindInterfaces(TypeFilter, contratType));
                }
                else
                {
                    blnNoCast = !IxdeNia.Sys.Utils.ClassUtils.ClassIs(contratType, mapType);
                }

                if (blnNoCast)
                {
                    // The message names both full types, then the mapped member as short type name
                    // plus column name, which points to the field that triggered the failed cast.
                    throw new ITCContratCILCastException(IxdeNia.Sys.Utils.STRUtils.Format("Impossible de faire un cast sur {0} en {1} ({2}.{3})", mapType.FullName, contratType.FullName, mapType.Name, in_InfoContrat.MapChamp.Name));
                }
            }
        }

        /// <summary>
        /// A Type gives its FullName; any other member gives its declaring type's full name plus
        /// its own name. For example, a property Nom on Ns.Client gives "Ns.Client.Nom". Used only
        /// for the default message of the NoContratDataCIL check.
        /// </summary>
        private static string GetNameMember(MemberInfo in_MemberInfo)
        {
            if (in_MemberInfo is Type)
            {
                return ((Type)in_MemberInfo).FullName;
            }
            else
            {
                return in_MemberInfo.DeclaringType.FullName + "." + in_MemberInfo.Name;
            }
        }

        /// <summary>
        /// A member marked NoContratDataCIL always throws, using only the first attribute found
        /// (inherited ones included). With IsInnerException, the configured exception, built from
        /// the attribute's message, is wrapped in ITCNoContratCILException. Otherwise the
        /// configured type is thrown directly, with the attribute's message appended to the default
        /// text when one is given.
        /// </summary>
        internal static void CheckAccessibilite_AutorisationContratDataCIL(ITCTypeInfoContratCIL in_ContratDataCIL, MemberInfo in_Memberinfo)
        {
            NoContratDataCILAttribute[] lstNoContratCIL = IxdeNia.Sys.Utils.StandardAttributeUtils.GetCustomAttributes<NoContratDataCILAttribute, MemberInfo>(in_Memberinfo, true);
            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(lstNoContratCIL))
            {
                NoContratDataCILAttribute noContrat = lstNoContratCIL[0];
                // The default message comes from a resource format filled with the member's full
                // name. It is built before the branch, so both the wrapping path and the direct
                // path use it.
                string defMessage = IxdeNia.Sys.Utils.STRUtils.Format(Ressources.SR.CheckAccessibilite_AutorisationContratDataCIL, GetNameMember(in_Memberinfo));

                if (noContrat.IsInnerException)
                {
                    // The throw and catch here only serve to build the configured exception, so
                    // that it becomes the inner exception of the wrapper.
                    try
                    {
                        throw (Exception)IxdeNia.Sys.Utils.ClassUtils.NewInstance(noContrat.TypeofException, noContrat.Message);
                    }
                    catch (Exception ex)
                    {
                        throw new ITCNoContratCILException(defMessage, ex);
                    }
                }
                else
                {
                    // The attribute's message is appended only when it is not empty. For example,
                    // default text "D" and message "M" give "D\rMessage Erreur : M"; with an empty
                    // message the text stays "D".
                    if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(noContrat.Message))
                    {
                        defMessage = defMessage + "\r" + "Message Erreur" + " : " + noContrat.Message;
                    }
                    throw (Exception)IxdeNia.Sys.Utils.ClassUtils.NewInstance(noContrat.TypeofException, defMessage);
                }                
            }           
        }

        internal static void CheckAccessibilite_CastContratDataCIL(ITCTypeInfoContratCIL in_ITCTypeInfoContratCIL)
        {
            // result stays null unless one of the two tests fails. This lets a single throw at the
            // end serve both the interface branch and the class branch.
            string result = null;
            // A contract that is the mapped class itself is never checked. Otherwise an interface
            // must be implemented by the mapped type, or a class must pass ClassIs, before the
            // cast exception is thrown.
            if (!in_ITCTypeInfoContratCIL.IsMapClassContrat)
            {
                if (in_ITCTypeInfoContratCIL.ContratDataCIL.IsInterface)
                {
                    if (!IxdeNia.Sys.Utils.ClassUtils.CheckInterface(in_ITCTypeInfoContratCIL.MapClasse.MapType, in_ITCTypeInfoContratCIL.ContratDataCIL, false))
                    {
                        // The interface message adds a third line naming the interface the mapped
                        // class does not implement. The class message stops after the cast line.
                        result = IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rImpossible d'effectuer un cast de '{0}' en '{1}'\rLa classe Mappée '{0}' n'implémente pas l'interface '{1}'", in_ITCTypeInfoContratCIL.MapClasse.MapType.FullName, in_ITCTypeInfoContratCIL.ContratDataCIL.FullName);
                    }
                }
                else
                {
                    if (!IxdeNia.Sys.Utils.ClassUtils.ClassIs(in_ITCTypeInfoContratCIL.ContratDataCIL, in_ITCTypeInfoContratCIL.MapClasse.MapType))
                    {
                        result = IxdeNia.Sys.Utils.STRUtils.Format("Impossible de générer le code IL.\rImpossible d'effectuer un cast de '{0}' en '{1}'", in_ITCTypeInfoContratCIL.MapClasse.MapType.FullName, in_ITCTypeInfoContratCIL.ContratDataCIL.FullName);
                    }
                }
            }

            if (result != null)
            {
                throw new ITCContratCILCastException(result);
            }

        }
    }
}
