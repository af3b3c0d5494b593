#region Using directives

using System;
using System.Reflection;

#endregion

    namespace IxdeNia.Sys {
        /// <summary>
        /// Gère les Assemblies de l’application.
        /// </summary>
        public interface IITCAssemblyProvider {
            /// <summary>
            /// Assemblies known to the application.
            /// </summary>
            Assembly[] GetAssemblies();
            /// <summary>
            /// Assembly that started the process.
            /// </summary>
            Assembly GetEntryAssembly();
            /// <summary>
            /// Loads by name; the overload below takes a parsed AssemblyName.
            /// </summary>
            Assembly Load(string assemblyName);
            /// <summary>
            /// Loads from a parsed AssemblyName.
            /// </summary>
            Assembly Load(AssemblyName assemblyName);

            /// <summary>
            /// Parses a display name into an AssemblyName.
            /// </summary>
            AssemblyName GetAssemblyName(string assemblyName);
            /// <summary>
            /// Assembly that defines the given type.
            /// </summary>
            Assembly GetAssembly(Type assemblyType);

            #region Types methods
            /// <summary>
            /// Find a type in a specific Assembly.
            /// </summary>
            /// <param name="fullNameTypeAndAssembly">Name of the type and of the assembly</param>
            /// <returns>The Found type, or NULL if not found.</returns>
            Type GetType(string fullNameTypeAndAssembly, bool throwOnError, bool ignoreCase);

            /// <summary>
            /// Find a type in a specific Assembly.
            /// </summary>
            /// <param name="assembly">The assembly</param>
            /// <param name="typeName">Name of the type</param>
            /// <returns>The Found type, or NULL if not found.</returns>
            Type FindTypeInAssembly(Assembly assembly, string typeName, bool throwOnError, bool ignoreCase);

            
            /// <summary>
            /// Retourne le Type de l’assembly associé, il est créé selon le format:
            /// <para>[["NamespaceToTypeName"[::TypeName]]::AssemblyName, AssemblyFullName]</para>
            /// ex: "System:StringComparison::System, Version=1.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089".
            /// </summary>
            /// <param name="typeString"></param>
            /// <returns></returns>
            Type GetTypeWithReflectionPermission(string typeString, bool throwOnError,
                                                 bool ignoreCase);

            /// <summary>
            /// Retourne le Type spécifié, sachant le contexte d’un type.
            /// La recherche sera faites dans l’assemblu du contexte.
            /// 
            /// <code>
            ///     GetTypeCharge(typeName)
            /// </code>
            /// </summary>
            /// <param name="typeName"></param>
            /// <returns></returns>
            Type GetTypeCharge(string typeName, bool throwOnError,
                               bool ignoreCase);
            #endregion

            /// <summary>
            /// Looks only among assemblies already loaded; nothing is loaded here.
            /// </summary>
            Assembly FindAssembly(AssemblyName in_AssembyName);

            /// <summary>
            /// Find an Assembly by its name, only if it has been loaded ever.
            /// </summary>
            /// <param name="fullNameAssembly"></param>
            /// <returns></returns>
            Assembly FindAssembly(string fullNameAssembly);
        }
    }
