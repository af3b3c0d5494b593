/*
 * Reflection helpers that read and write a property or field through its MemberInfo, report the
 * type a member carries, filter a type's properties and fields by read and write access, describe
 * a method taken from the call stack as text, test types for default constructors and Nullable<T>,
 * and convert values to a target type. The text path runs from GetTargetSite, which picks a
 * StackTrace frame, into GetTarget. GetTarget appends the return type, the declaring type and
 * name, and the parameter list built by GetMethodInfoSignature, each according to InfosTargetSite
 * flags. The nullable tests share InnerIsNullableType, which Converter also uses before it wraps a
 * converted value back into Nullable<T>. The class holds no state besides its constants.
 */
#region using...
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
#endregion

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Summary description for ReflexionUtils.
    /// </summary>
    public static class ReflexionUtils
    {
        #region Constantes

        #region Niveau CST_FORMAT

        /// <summary>
        /// Replaces the "`1" arity suffix of a generic definition name so the name becomes a format
        /// string with one slot; for example "List`1" becomes "List&lt;{0}&gt;".
        /// </summary>
        private const string cst_FrmtGeneric = "<{0}>";
        private const string cst_DefGenericType = "`1";
        private const string cst_FormatNameMethode = "{0}.{1}";
        private const string cst_FormatSigantureMethode = "({0})";
        private const string cst_FormatEmptySigantureMethode = "()";
        /// <summary>
        /// Each parameter is written as "Type name," so the list always ends with a comma, which
        /// GetMethodInfoSignature cuts from the last entry.
        /// </summary>
        private const string cst_FormatParamMethode = "{0} {1},";
        private const string frmt_MemberSignature = "{0}.{1}";

        #endregion

        #region Niveau STR_MEMBER

        /// <summary>
        /// Argument name reported by ITCArgNullException when a MemberInfo argument is null.
        /// </summary>
        private const string STR_MemberInfo = "memberInfo";
        private const string STR_Constant = "{0}.{1}";

        #endregion

        #region Niveau STR_DESTINATIONTYPE

        private const string STR_DestinationType = "destinationType";

        #endregion

        #region Niveau STR_METHODBASE

        private const string STR_MethodBase = "methodBase";

        #endregion

        #region Niveau STR_OBJECT

        private const string SepFields = ".";

        #endregion

        #endregion

        #region HasDefaultConstructor & IsInstantiatableType

        /// <summary>
        /// Indique si le type a un constructeur par défaut.
        /// </summary>
        static private bool InnerHasDefaultConstructor(Type t, bool privateConstructor)
        {
            // A value type can always be created zero-initialised, yet reflection finds no
            // parameterless constructor on a struct that does not declare one, so value types are
            // accepted before the lookup.
            if (t.IsValueType)
                return true;

            // Only instance constructors are searched; with privateConstructor set, NonPublic also
            // admits private, protected and internal parameterless constructors.
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            if (privateConstructor)
                flags = flags | BindingFlags.NonPublic;

            // Type.EmptyTypes selects the parameterless overload; the null binder and modifiers
            // keep default binding.
            return t.GetConstructor(flags, null,
                Type.EmptyTypes, null) != null;

        }

        #endregion

        #region IsValueTypeNullable

        static private bool InnerIsNullableType(Type t)
        {
            // Compares the generic definition with the one held in CachedTypeUtils.NullableTypeOf,
            // so int? gives true while int and List<int> give false.
            return t.IsGenericType && t.GetGenericTypeDefinition() == CachedTypeUtils.NullableTypeOf;
        }

        #endregion

        #region GetValue

        /// <summary>
        /// Reads a property through its getter or a field directly; for static members the instance
        /// may be null. Kinds listed in the switch throw ITCNotImplementedException, and any other
        /// MemberTypes value falls through to ITCArgumentException.
        /// </summary>
        public static object GetValue(object instance, MemberInfo memberInfo)
        {
            if (memberInfo == null)
                throw new ITCArgNullException(STR_MemberInfo);

            switch (memberInfo.MemberType)
            {
                case MemberTypes.Property:
                    // No index arguments are passed, so indexer properties are rejected by
                    // reflection rather than read.
                    return ((PropertyInfo)memberInfo).GetValue(instance, null);
            
                case MemberTypes.Field:
                    return ((FieldInfo)memberInfo).GetValue(instance);
            
            
                case MemberTypes.Constructor:
                case MemberTypes.Event:
                case MemberTypes.Method:
                case MemberTypes.TypeInfo:
                case MemberTypes.Custom :
                case MemberTypes.NestedType :
                case MemberTypes.All :
                    throw new ITCNotImplementedException(memberInfo.MemberType.ToString());
            }

            throw new ITCArgumentException(memberInfo.MemberType.ToString());
        }

        #endregion

        #region SetValue

        /// <summary>
        /// Writes a property or field and mirrors GetValue: the same kinds are supported and the
        /// same two exceptions cover the rest.
        /// </summary>
        public static void SetValue(object instance, MemberInfo memberInfo, object value)
        {
            if (memberInfo == null)
                throw new ITCArgNullException(STR_MemberInfo);

            switch (memberInfo.MemberType)
            {
                case MemberTypes.Property:
                    ((PropertyInfo)memberInfo).SetValue(instance, value, null);
                    return;

                case MemberTypes.Field:
                    ((FieldInfo)memberInfo).SetValue(instance, value);
                    return;

                case MemberTypes.Constructor:
                case MemberTypes.Event:
                case MemberTypes.Method:
                case MemberTypes.TypeInfo:
                case MemberTypes.Custom :
                case MemberTypes.NestedType :
                case MemberTypes.All :
                    throw new ITCNotImplementedException(memberInfo.MemberType.ToString());
            }
            throw new ITCArgumentException(memberInfo.MemberType.ToString());
        }

        #endregion

        #region GetMemberType

        /// <summary>
        /// Extension method that returns the type a member carries: the field or property type, the
        /// delegate type of an event, and the declaring type for constructors and methods, not a
        /// return type. A Type member is returned as itself, and Custom or All end in
        /// ITCArgumentException.
        /// </summary>
        public static Type GetMemberType(this MemberInfo memberInfo)
        {
            if (memberInfo == null)
                throw new ITCArgNullException(STR_MemberInfo);

            switch (memberInfo.MemberType)
            {
                case MemberTypes.Constructor:
                    return ((ConstructorInfo)memberInfo).DeclaringType;

                case MemberTypes.Event:
                    return ((EventInfo)memberInfo).EventHandlerType;

                case MemberTypes.Field:
                    return ((FieldInfo)memberInfo).FieldType;

                case MemberTypes.Method:
                    return ((MethodInfo)memberInfo).DeclaringType;

                case MemberTypes.Property:
                    return ((PropertyInfo)memberInfo).PropertyType;

                case MemberTypes.TypeInfo:
                case MemberTypes.NestedType :
                    return (Type)memberInfo;


            }
            throw new ITCArgumentException(memberInfo.MemberType.ToString());
        }

        #endregion

        #region T & P ...

        /// <summary>
        /// Retourne la méthode Cible ou l'on appelle cette méthode
        /// </summary>
        /// <param name="in_Niveau"></param>
        /// <returns></returns>
        public static MethodBase GetTargetSite_MethodBase(int in_Niveau)
        {
            // The trace is taken inside this method, so frame 0 is this method and the +1 skips
            // it: in_Niveau 0 returns the direct caller and 1 the caller's caller.
            StackTrace t = new StackTrace();
            if (in_Niveau > t.FrameCount)
                throw new ITCIndexOutOfRangeException("in_Niveau");

            return t.GetFrame(in_Niveau + 1).GetMethod();
        }

        /// <summary>
        /// Filters the type's properties by requested access. CanRead drops write-only properties,
        /// CanWrite drops read-only ones, and both flags together keep only read-write ones; for
        /// example, a get-only property with CanRead|CanWrite fails the CanWrite test and is
        /// skipped. Returns null when CollectionUtils.IsElementArray rejects the array.
        /// </summary>
        public static PropertyInfo[] GetProperties(Type type, BindingFlags binding, MemberInfosAccess access)
        {
            PropertyInfo[] propertyInfos = type.GetProperties(binding);

            if (CollectionUtils.IsElementArray(propertyInfos))
            {
                bool requestRead = ((access & MemberInfosAccess.CanRead) == MemberInfosAccess.CanRead);
                bool requestWrite = ((access & MemberInfosAccess.CanWrite) == MemberInfosAccess.CanWrite);

                List<PropertyInfo> lstPropertyInfo = new List<PropertyInfo>(propertyInfos.Length);
                foreach (PropertyInfo property in propertyInfos)
                {
                    if ((!property.CanRead && requestRead) || (!property.CanWrite && requestWrite))
                        continue;

                    lstPropertyInfo.Add(property);
                }
                return lstPropertyInfo.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Removes readonly (IsInitOnly) fields only when CanWrite is requested; CanRead is not
        /// tested because any field can be read. For example, a readonly field is kept for CanRead
        /// and dropped for CanWrite. Returns null when CollectionUtils.IsElementArray rejects the
        /// array.
        /// </summary>
        public static FieldInfo[] GetFields(Type type, BindingFlags binding, MemberInfosAccess access)
        {
            FieldInfo[] fieldInfos = type.GetFields(binding);

            if (CollectionUtils.IsElementArray(fieldInfos))
            {
                List<FieldInfo> element = new List<FieldInfo>(fieldInfos.Length);
                foreach (FieldInfo field in fieldInfos)
                {
                    if (!field.IsInitOnly || (access & MemberInfosAccess.CanWrite) != MemberInfosAccess.CanWrite)
                        element.Add(field);
                }
                return element.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Retourne les informations sur la méthode cible ( avec type retourné nom des parametres et signature )
        /// </summary>
        /// <param name="methodInfos"></param>
        /// <returns></returns>
        internal static string GetTarget(MethodBase methodInfos, InfosTargetSite infosTagetSite)
        {
            // Builds text such as "Int32 Calc.Add(Int32 a,Int32 b)" in three optional parts:
            // return type, name, and signature.
            StringBuilder str = new StringBuilder();

            #region GET ReturnDescription  type

            // Only a MethodInfo has a ReturnType; a constructor fails the cast below and gets no
            // return part.
            if ((infosTagetSite & InfosTargetSite.ReturnDescription) == InfosTargetSite.ReturnDescription)
            {
                MethodInfo minfo = methodInfos as MethodInfo;
                if (minfo != null)
                {
                    Type t = minfo.ReturnType;
                    // When ReturnDescriptionFullNameType is set, the namespace-qualified FullName
                    // is written; otherwise the short Name is used.
                    bool noNameSpace = (infosTagetSite & InfosTargetSite.ReturnDescriptionFullNameType) ==
                                        InfosTargetSite.ReturnDescriptionFullNameType;
                    if (!t.IsGenericType)
                    {
                        if (noNameSpace)
                            str.Append(t.FullName);
                        else
                            str.Append(t.Name);
                    }
                    else
                    {
                        // A generic return type is written from its definition name with the arity
                        // suffix turned into a format slot; the array built below is joined with
                        // commas and formatted into that slot.
                        Type d = t.GetGenericTypeDefinition();

                        string strFormat = null;
                        if (noNameSpace)
                            strFormat = d.FullName;
                        else
                            strFormat = d.Name;

                        strFormat = strFormat.Replace(cst_DefGenericType, cst_FrmtGeneric);

                        Type[] paramsArg = t.GetGenericArguments();

                        string[] lst = new string[paramsArg.Length];
                        int i = 0;
                        foreach (Type item in paramsArg)
                        {
                            if(noNameSpace)
                                lst[i] = item.FullName;
                            else
                                lst[i] = item.Name;
                        }

                        str.AppendFormat(strFormat
                            , STRUtils.ArrayStringToString(lst, ","));
                    }
                    // The space separates the return type from the method name that follows.
                    str.Append(" ");
                }
            }

            #endregion

            #region GET Name memberType and name

            #region FullName
            // FullNameDeclaringType takes priority over NameDeclaringType; when neither is set,
            // only the bare method name is written.
            if ((infosTagetSite & InfosTargetSite.FullNameDeclaringType) == InfosTargetSite.FullNameDeclaringType)
                str.Append(string.Format(cst_FormatNameMethode,
                    methodInfos.DeclaringType.FullName,methodInfos.Name));
            else 
            #endregion
                #region Name
                if ((infosTagetSite & InfosTargetSite.NameDeclaringType) == InfosTargetSite.NameDeclaringType)
                    str.Append(string.Format(cst_FormatNameMethode,
                        methodInfos.DeclaringType.Name,methodInfos.Name));
                else
                #endregion
                    str.Append(methodInfos.Name);

            #endregion

            #region GET methode Signature

            // The parameter list is added only with TargetSignature; TargetSignatureFullNameType
            // switches the parameter types to FullName.
            if ((infosTagetSite & InfosTargetSite.TargetSignature) == InfosTargetSite.TargetSignature)
            {
                if ((infosTagetSite & InfosTargetSite.TargetSignatureFullNameType) == InfosTargetSite.TargetSignatureFullNameType)
                    str.Append(GetMethodInfoSignature(methodInfos, true));
                else
                    str.Append(GetMethodInfoSignature(methodInfos, false));
            } 

            #endregion

            return str.ToString();
        }

        /// <summary>
        /// Same frame rule as GetTargetSite_MethodBase: in_Niveau 0 is the method that called this
        /// one.
        /// </summary>
        public static MethodBase GetTargetSite(int in_Niveau)
        {
            StackTrace t = new StackTrace();
            if (in_Niveau > t.FrameCount)
                throw new ITCIndexOutOfRangeException("in_Niveau");

            return t.GetFrame(in_Niveau + 1).GetMethod();
        }

        /// <summary>
        /// The frame is counted from inside GetTargetSite(int), so in_Niveau 0 yields this overload
        /// itself and 1 yields its caller.
        /// </summary>
        public static string GetTargetSite(int in_Niveau, InfosTargetSite infosTagetSite)
        {
            return ReflexionUtils.GetTarget(GetTargetSite(in_Niveau), infosTagetSite);

        }

        /// <summary>
        /// Builds "(Type name,Type name)" with no space after the commas; for Add(int a, int b)
        /// with short names, "Int32 a,Int32 b," is trimmed to "(Int32 a,Int32 b)". When
        /// CollectionUtils.IsElementArray rejects the parameter array, "()" is returned.
        /// </summary>
        private static string GetMethodInfoSignature(MethodBase in_Method, bool parametersFullNameType)
        {
            ParameterInfo[] paramsInfo = in_Method.GetParameters();
            StringBuilder str = new StringBuilder();
            if (CollectionUtils.IsElementArray(paramsInfo))
            {
                StringBuilder strParam = new StringBuilder(paramsInfo.Length + 1);
                foreach (ParameterInfo paramInfo in paramsInfo)
                {
                    string nameParam = parametersFullNameType ? paramInfo.ParameterType.FullName
                            : paramInfo.ParameterType.Name;
                    strParam.AppendFormat(cst_FormatParamMethode, nameParam,paramInfo.Name);
                }

                // Remove last ,
                str.AppendFormat(cst_FormatSigantureMethode, strParam.ToString(0, strParam.Length - 1));
            }
            else
                str.Append(cst_FormatEmptySigantureMethode);
            return str.ToString();

        }

        /// <summary>
        /// Uses short type names, giving for example "Calc.Add(Int32 a,Int32 b)".
        /// </summary>
        public static string GetSignature_MethodeInfo(MethodInfo in_Method)
        {
            return GetSignature_MethodeInfo(in_Method, false);
        }

        /// <summary>
        /// Method name followed by its parenthesised parameter list, without the declaring type.
        /// </summary>
        public static string GetSignature_BodyMethodeInfo(MethodBase in_Method, bool parametersFullNameType)
        {
            ParameterInfo[] paramsInfo = in_Method.GetParameters();
            StringBuilder res = new StringBuilder(in_Method.Name);
            res.Append(GetMethodInfoSignature(in_Method, parametersFullNameType));
            return res.ToString();
        }

        /// <summary>
        /// Prefixes the declaring type's short name to the name and parameter list.
        /// </summary>
        public static string GetSignature_MethodeInfo(MethodBase in_Method, bool parametersFullNameType)
        {
            return STRUtils.Format(cst_FormatNameMethode, in_Method.DeclaringType.Name 
                                            ,  GetSignature_BodyMethodeInfo(in_Method, parametersFullNameType));
        }

        #endregion

        /// <summary>
        /// Null is rejected here because GetTarget dereferences the method without checking.
        /// </summary>
        public static string GetSignature_MethodeInfo(MethodBase methodBase, InfosTargetSite infosTagetSite)
        {
            if (methodBase != null)
                return ReflexionUtils.GetTarget(methodBase, infosTagetSite);
            throw new ITCArgNullException(STR_MethodBase);
        }
        

        #region NullableType

        /// <summary>
        /// Excludes kinds that cannot be created through a parameterless constructor: abstract
        /// types, interfaces, arrays, open generic definitions and void. The rest need a public
        /// parameterless constructor, so typeof(int) gives true while typeof(string), which has
        /// none, gives false.
        /// </summary>
        public static bool IsInstantiatableType(Type t)
        {
            if (t == null)
                throw new ITCArgNullException(IxdeNia.Sys.Ressources.SR.ReflexionUtils_tNotAssigned);

            if (t.IsAbstract || t.IsInterface || t.IsArray || t.IsGenericTypeDefinition || t == typeof(void))
                return false;

            if (!InnerHasDefaultConstructor(t, false))
                return false;
            return true;
        }

        public static bool HasDefaultConstructor(Type t, bool privateConstructor)
        {
            if (t == null)
                throw new ITCArgNullException(IxdeNia.Sys.Ressources.SR.ReflexionUtils_tNotAssigned);

            return InnerHasDefaultConstructor(t, privateConstructor);
        }

        public static bool HasDefaultConstructor(Type t)
        {
            return HasDefaultConstructor(t, false);
        }

        /// <summary>
        /// Extension method that returns false for reference types before the generic test;
        /// Nullable&lt;T&gt; is itself a struct, so int? passes the first check and reaches it.
        /// </summary>
        public static bool IsValueTypeNullable(this Type t)
        {
            if (!t.IsValueType)
                return false;

            return InnerIsNullableType(t);
        }

        public static bool IsNullableType(Type t)
        {
            if (t == null)
                throw new ITCArgNullException(IxdeNia.Sys.Ressources.SR.ReflexionUtils_tNotAssigned);

            return InnerIsNullableType(t);
        }

        /// <summary>
        /// True for any reference type or Nullable&lt;T&gt;: string and int? give true, int gives
        /// false.
        /// </summary>
        public static bool IsNullable(this Type t)
        {
            if (t == null)
                throw new ITCArgNullException(IxdeNia.Sys.Ressources.SR.ReflexionUtils_tNotAssigned);

            return (!t.IsValueType) || InnerIsNullableType(t);
        }

        /// <summary>
        /// Unwraps Nullable&lt;T&gt; to T, for example int? to int; any other type is returned
        /// unchanged.
        /// </summary>
        public static Type GetUnderlyingType(this Type type)
        {
            Type baseType = Nullable.GetUnderlyingType(type);
            if (baseType == null)
                baseType = type;

            return baseType;
        }

        /// <summary>
        /// A null value is returned as null for any destination, including non-nullable value
        /// types. For a nullable destination the value is converted to the underlying type and
        /// wrapped: "12" to int? gives 12 as Int32, then Nullable&lt;int&gt;(12). Returning it as
        /// object boxes it, which yields a boxed Int32.
        /// </summary>
        public static object Converter(object value, Type destinationType)
        {
            if (destinationType == null)
                throw new ITCArgNullException(STR_DestinationType);

            object retObject = value;
            if (retObject != null)
            {
                if (InnerIsNullableType(destinationType))
                {
                    //Get the underlying type parameter of the nullable type
                    Type baseType = GetUnderlyingType(destinationType);

                    //Convert to the underlying base type

                    retObject = System.Convert.ChangeType(value, baseType);
                    //Instantaite a new nullable to return
                    retObject = Activator.CreateInstance(CachedTypeUtils.NullableTypeOf.MakeGenericType(
                                                            baseType), new object[] { retObject });
                }
                else
                {
                    // Convert.ChangeType needs the value to be IConvertible and uses the current
                    // culture, so "1,5" to double depends on the thread culture.
                    retObject = System.Convert.ChangeType(value, destinationType);
                }
            }

            return retObject;
        }

        #endregion
    }
}
