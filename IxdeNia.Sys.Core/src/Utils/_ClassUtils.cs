using System;
using System.Reflection;
using System.Collections.Generic;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Methods help for the classes
    /// </summary>
    internal static class _ClassUtils
    {
        #region ToCompareVersion

        /// <summary>
        /// Signature shared by the per-part version comparers, so CompareVersion can chain them in
        /// a list.
        /// </summary>
        private delegate int ITCComparerHandler<T>(T x, T y);

        private static int ToCompareVersion_Major(Version vers1, Version vers2)
        {
            return vers1.Major.CompareTo(vers2.Major);
        }

        private static int ToCompareVersion_Minor(Version vers1, Version vers2)
        {
            return vers1.Minor.CompareTo(vers2.Minor);
        }

        private static int ToCompareVersion_Build(Version vers1, Version vers2)
        {
            return vers1.Build.CompareTo(vers2.Build);
        }

        private static int ToCompareVersion_Revision(Version vers1, Version vers2)
        {
            return vers1.Revision.CompareTo(vers2.Revision);
        }

        /// <summary>
        /// Runs the comparers in list order and returns the first non-zero result. With an empty
        /// list the loop never runs and the result is -1, so a mask selecting no part makes vers1
        /// always compare as lower.
        /// </summary>
        private static int ToCompareVersion(List<ITCComparerHandler<Version>> in_ToCompareDate, Version vers1, Version vers2)
        {
            int VRes = -1;

            foreach (ITCComparerHandler<Version> ToCompareDate in in_ToCompareDate)
            {
                VRes = ToCompareDate(vers1, vers2);
                if (VRes != 0)
                    return VRes;
            }

            return VRes;
        }

        /// <summary>
        /// Adds the comparer only when every bit of in_CompareTo is set in in_Value, so a part
        /// joins the comparison only if the caller's mask selects it.
        /// </summary>
        private static void AddCompareVersion(List<ITCComparerHandler<Version>> in_Liste, ITCComparerHandler<Version> in_FCTCompare, SignificantVersion in_CompareTo, SignificantVersion in_Value)
        {
            if ((in_CompareTo & in_Value) == in_CompareTo)
                in_Liste.Add(in_FCTCompare);
        }

        /// <summary>
        /// Compare this instance if "in_CompareType"
        /// </summary>
        /// <param name="in_CompareType">Type of version comparison</param>
        /// <param name="vers1">First version to fair the comparison</param>
        /// <param name="vers2">two versions to fair the comparison</param>
        /// <returns>A signed number indicating if 0 is considered equal to 
        /// previously json greater than zero, if considered higher.
        /// </returns>
        public static int CompareVersion(SignificantVersion in_CompareType, Version vers1, Version vers2)
        {
            List<ITCComparerHandler<Version>> ListCompareVersion = new List<ITCComparerHandler<Version>>(7);

            AddCompareVersion(ListCompareVersion, ToCompareVersion_Major, SignificantVersion.Major, in_CompareType);
            AddCompareVersion(ListCompareVersion, ToCompareVersion_Minor, SignificantVersion.Minor, in_CompareType);
            AddCompareVersion(ListCompareVersion, ToCompareVersion_Build, SignificantVersion.Build, in_CompareType);
            AddCompareVersion(ListCompareVersion, ToCompareVersion_Revision, SignificantVersion.Revision, in_CompareType);
            return ToCompareVersion(ListCompareVersion, vers1, vers2);
        }

        #endregion ToCompareVersion

        #region FreeObject

        /// <summary>
        /// Free an object. If it is an IDisponsable, treatment "Dispose" to it, otherwise 
        /// the object is simply removed from memory
        /// </summary>
        /// <param name="o">Instance to be to removed memory</param>
        public static void FreeObject(object o)
        {
            // Anything that is not IDisposable is left to the garbage collector, and null fails
            // the type test, so it is ignored without error.
            if (o is IDisposable)
                ((IDisposable)o).Dispose();
        }

        #endregion FreeObject

        #region IsSubClass

        /// <summary>
        /// The implementing type found by the search is discarded; only the yes/no result is needed
        /// here.
        /// </summary>
        private static bool IsSubClass(Type type, Type check)
        {
            Type not_used;
            return IsSubClass(type, check, out not_used);
        }

        private static bool IsSubClass(Type type, Type check, out Type implementingType)
        {
            return IsSubClassInternal(type, type, check, out implementingType);
        }

        /// <summary>
        /// initialType stays fixed through the recursion, so the interface walk runs only for the
        /// starting type, or when the starting type is itself an interface. Base classes reached
        /// later are not searched for interfaces again, because GetInterfaces on the starting type
        /// already includes the inherited ones.
        /// </summary>
        private static bool IsSubClassInternal(Type initialType, Type currentType, Type check, out Type implementingType)
        {
            if (currentType == check)
            {
                implementingType = currentType;
                return true;
            }

            if (check.IsInterface)
            {
                if (initialType.IsInterface || currentType == initialType)
                {
                    foreach (Type interfaceType in currentType.GetInterfaces())
                    {
                        if (IsSubClassInternal(initialType, interfaceType, check, out implementingType))
                        {
                            // When the match is the interface itself, the type that declares it is
                            // reported as the implementing type instead.
                            if (check == implementingType)
                            {
                                implementingType = currentType;
                            }

                            return true;
                        }
                    }
                }
            }

            // A closed generic such as List<int> is also tested through its open definition, so a
            // check against List<> matches. The closed type is reported as the implementing type.
            if (currentType.IsGenericType && !currentType.IsGenericTypeDefinition)
            {
                if (IsSubClassInternal(initialType, currentType.GetGenericTypeDefinition(), check, out implementingType))
                {
                    implementingType = currentType;
                    return true;
                }
            }

            if (currentType.BaseType == null)
            {
                implementingType = null;
                return false;
            }

            return IsSubClassInternal(initialType, currentType.BaseType, check, out implementingType);
        }

        #endregion IsSubClass

        #region ClassIs

        /// <summary>
        /// Allows to test whether the parameter instance class "_Object" is of the same type out of heritage
        /// that "_TypeP" does either directly or indirectly
        /// </summary>
        /// <param name="_TypeP">Type</param>
        /// <param name="_TypeC">Type</param>
        /// <returns>If _Object of the same type out of heritage that _TypeP then return true sinon return false</returns>
        public static bool ClassIs(Type _TypeP, Type _TypeC)
        {
            if (_TypeP == null)
                throw new ITCArgNullException("_TypeP");

            // A null _TypeC returns false instead of throwing; only _TypeP is required.
            return (_TypeC != null) && IsIdemType(_TypeP, _TypeC);
        }

        private static bool IsIdemType(Type _TypeP, Type _TypeC)
        {
            // The argument order is reversed here: this asks whether _TypeC derives from or
            // implements _TypeP.
            return IsSubClass(_TypeC, _TypeP);
        }

        public static bool ClassIs(Type _TypeP, object objc)
        {
            //que si null
            if (_TypeP == null)
                throw new ITCArgNullException("_TypeP");

            //Si on test avec uniquement un type
            return objc != null && IsIdemType(_TypeP, objc.GetType());
        }

        #endregion ClassIs

        #region NewInstance

        public static object NewInstance(Type _Type, bool nonPublic)
        {
            if (_Type == null)
                throw new ITCArgNullException("_Type");

            return Activator.CreateInstance(_Type, nonPublic);
        }

        #endregion NewInstance
    }
}
