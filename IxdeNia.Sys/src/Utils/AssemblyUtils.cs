using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Fonctions utilitaires traitant les assemblies.
	/// </summary>
	public static class AssemblyUtils
	{
		/// <summary>
		/// Runs before first use, so Provider is never null unless reassigned.
		/// </summary>
		static AssemblyUtils()
		{
			//
			// Set the default provider.
			//
			Provider = new DefaultAssemblyProvider();
		}
		
		private static IITCAssemblyProvider defaultProvider;

		/// <summary>
		/// Maper vers la version par défaut de l'implémentation.
		/// </summary>
		public static IITCAssemblyProvider DefaultProvider
		{
			get
			{
				// Returns the same field as Provider, so it reflects any replacement rather than
				// the original default.
				return defaultProvider;
			}
		}

		/// <summary>
		/// L'assembly provider.
		/// </summary>
		public static IITCAssemblyProvider Provider
		{
			get
			{
				return defaultProvider;
			}
			set
			{
				Type type = typeof(AssemblyUtils);
				// Locks on typeof(AssemblyUtils) so that concurrent setters do not free the same
				// provider twice.
				System.Threading.Monitor.Enter( type );
				
				try
				{
					// Assigning the current provider again is a no-op, so it is not freed.
					if (value != defaultProvider)
					{
						// Null is rejected only when it differs from the current provider.
						if ( value == null )
							throw new ITCArgNullException("Provider");
						// The outgoing provider is freed before being replaced, so callers must
						// not keep using a provider they have swapped out.
						ClassUtils.FreeObject(defaultProvider);
						defaultProvider = value;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit( type );
				}
				
				defaultProvider = value;
			}
		}

		
		/// <summary>
		/// Loads an assembly given its file name or path.
		/// </summary>
		public static Assembly Load(this string assemblyName)
		{
			// Every member below delegates to the current Provider, so replacing it changes all
			// lookups process-wide.
			return Provider.Load(assemblyName);
		}

		/// <summary>
		/// Loads an assembly given an assembly name.
		/// </summary>
		public static Assembly Load(this AssemblyName assemblyName)
		{
			return Provider.Load(assemblyName);
		}

		/// <summary>
		/// Converts assembly display name into an assembly name.
		/// </summary>
		public static AssemblyName GetAssemblyName(string assemblyName)
		{
			return Provider.GetAssemblyName(assemblyName);
		}

		/// <summary>
		/// Gets an assembly containing the specified type.
		/// </summary>
		public static Assembly GetAssembly(System.Type assemblyType)
		{
			return Provider.GetAssembly( assemblyType );
		}

		/// <summary>
		/// Retrieves a type given its name and the name of the assembly in which it is defined, specifying whether to perform a case-sensitive search for the type or not.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public static Type GetType(string fullNameTypeAndAssembly, bool throwOnError, bool ignoreCase)
		{
			// Resolution failures surface as TypeUtilsException raised by the provider.
			return Provider.GetType( fullNameTypeAndAssembly, throwOnError, ignoreCase );
		}

		/// <summary>
		/// Retrieves a type in the specified assembly given its name, specifying whether to perform a case-sensitive search for the type or not.
		/// If not found in assembly, recursively searches in the referenced assemblies.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public static Type FindTypeInAssembly(Assembly assembly, string typeName, bool throwOnError, bool ignoreCase)
		{
			return  Provider.FindTypeInAssembly( assembly, typeName, throwOnError, ignoreCase );
		}

		/// <summary>
		/// Récupère l'entry assembly.
		/// </summary>
		public static Assembly GetEntryAssembly()
		{
			return Provider.GetEntryAssembly(); 
		}

		/// <summary>
		/// Utilisez <see cref="GetType(string, bool, bool)"/> avec cette méthode sous une assertion de ReflectionPermission. 
		/// </summary>
		public static Type GetTypeWithReflectionPermission( string typeString, bool throwOnError, bool ignoreCase )
		{
			return Provider.GetTypeWithReflectionPermission( typeString, throwOnError, ignoreCase );
		}
		
		/// <summary>
		/// Retrieves a type given its name, specifying whether to perform a case-sensitive search for the type or not.
		/// Searches for the type in all the loaded assemblies.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public static Type GetTypeCharge(string typeName, bool throwOnError, bool ignoreCase)
		{			
			// Throws TypeUtilsException when the name resolves to different types in two loaded
			// assemblies.
			return Provider.GetTypeCharge( typeName, throwOnError, ignoreCase );
		}
		
		/// <summary>
		/// Récupère la liste des assemblies du domaine d'application courant.
		/// </summary>
		public static Assembly[] GetAssemblies()
		{			
			return Provider.GetAssemblies();
		}

		#region Members
		/// <summary>
		/// Récupérer l'assembly correspondant au nom.
		/// </summary>
		public static Assembly FindAssembly(AssemblyName in_AssembyName)
		{
			return Provider.FindAssembly(in_AssembyName);
		}

		/// <summary>
		/// Récupérer l'assembly depuis le nom complet.
		/// </summary>
		public static Assembly FindAssembly( string fullNameAssembly )
		{
			return Provider.FindAssembly( fullNameAssembly );
		}
		#endregion

	}
}
