/*
 * Builds every name used for the dynamic assembly of a mapped class from that class's full name.
 * The assembly and its module share one name, the file name adds .dll to an assembly's short name,
 * and the type name takes its own prefix. GetNameDynamiqueType and BuildNameTypeBuilder return the
 * same value.
 */
using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Noms de l'assembly, du module et du type générés pour une classe mappée.
    /// </summary>
    internal static class ITCCstNomsAssemblyBuilder
    {
        private const string cst_PrefixAssembly = "ITCData.CodeCIL.";
        private const string cst_PrefixType = "CIL.";
        private const string cst_ExtensionFile = ".dll";

        public static string BuildNameAssembly(Type in_MapType)
        {
            return cst_PrefixAssembly + in_MapType.FullName;
        }

        public static string BuildNameModule(Type in_MapType)
        {
            return BuildNameAssembly(in_MapType);
        }

        public static string NameFileAssembly(AssemblyName in_AssemblyName)
        {
            return in_AssemblyName.Name + cst_ExtensionFile;
        }

        public static string NameFileAssembly(Assembly in_Assembly)
        {
            return NameFileAssembly(in_Assembly.GetName());
        }

        public static string BuildNameTypeBuilder(Type in_MapType)
        {
            // For a nested class A.B+C this gives CIL.A.B_C, since '+' separates nested types in a
            // full name.
            return cst_PrefixType + in_MapType.FullName.Replace('+', '_');
        }

        public static string GetNameDynamiqueType(Type in_MapType)
        {
            return BuildNameTypeBuilder(in_MapType);
        }
    }
}
