using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Classe de base pour Providers d'Assembly.
	/// </summary>
	public abstract class AbstractAssemblyProvider : ITCObject, IITCAssemblyProvider
	{
		/// <summary>
		/// Loads an assembly given its file name or path.
		/// </summary>
		public abstract Assembly Load(string assemblyName);

		/// <summary>
		/// Loads an assembly given an assembly name.
		/// </summary>
		public abstract Assembly Load(AssemblyName assemblyName);

		/// <summary>
		/// Converts assembly display name into an assembly name.
		/// </summary>
		public abstract AssemblyName GetAssemblyName(string assemblyName);

		/// <summary>
		/// Gets an assembly containing the specified type.
		/// </summary>
		public virtual Assembly GetAssembly(Type assemblyType)
		{
			// Can be overridden by providers that resolve assemblies differently.
			return Assembly.GetAssembly(assemblyType);
		}



		/// <summary>
		/// Retrieves a type given its name and the name of the assembly in which it is defined, specifying whether to perform a case-sensitive search for the type or not.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public virtual Type GetType(string fullNameTypeAndAssembly, bool throwOnError, bool ignoreCase)
		{
			try
			{
				// With throwOnError false, a missing type returns null. The catches below only run
				// on errors the runtime still throws.
				return System.Type.GetType(fullNameTypeAndAssembly, throwOnError, ignoreCase);
			}
			catch (ArgumentException argException)
			{
				// A null or empty name gets the "name is null" message. Any other bad syntax gets
				// the "invalid name" message that includes the name.
				if (STRUtils.IsNullOrEmpty(fullNameTypeAndAssembly))
				{
					throw new TypeUtilsException( SR.TypeUtils_TypeNameIsNull, argException );
				}
				else
				{
					throw new TypeUtilsException( STRUtils.Format( SR.TypeUtils_InvalidTypeName, fullNameTypeAndAssembly ), argException );
				}
			}
			catch (System.BadImageFormatException ex)
			{
				// Bad image, load failure, missing file and type-load failures are all reported
				// the same way, as "type not found".
				throw TypeNotFoundError(ex, fullNameTypeAndAssembly);
			}
			catch (System.IO.FileLoadException ex)
			{
				throw TypeNotFoundError(ex, fullNameTypeAndAssembly);
			}
			catch (System.IO.FileNotFoundException ex)
			{
				throw TypeNotFoundError(ex, fullNameTypeAndAssembly);
			}
			catch (TypeLoadException ex)
			{
				throw TypeNotFoundError(ex, fullNameTypeAndAssembly);
			}
		}

		/// <summary>
		/// Retrieves a type in the specified assembly given its name, specifying whether to perform a case-sensitive search for the type or not.
		/// If not found in assembly, recursively searches in the referenced assemblies.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public virtual Type FindTypeInAssembly(Assembly assembly, string typeName, bool throwOnError, bool ignoreCase)
		{
			Type type = null;
			try
			{
				// Only this assembly is searched. Referenced assemblies are not scanned here.
				type = assembly.GetType(typeName, throwOnError, ignoreCase);
			}
			catch (ArgumentException argException)
			{
				// Same mapping as in GetType: null or empty gives one message, any other bad name
				// gives a message that names it.
				if (STRUtils.IsNullOrEmpty(typeName))
				{
					throw new TypeUtilsException( SR.TypeUtils_TypeNameIsNull, argException );
				}
				else
				{
					throw new TypeUtilsException( STRUtils.Format( SR.TypeUtils_InvalidTypeName, typeName ), argException );
				}
			}
			catch (System.BadImageFormatException ex)
			{
				throw TypeNotFoundError(ex, typeName);
			}
			catch (System.IO.FileLoadException ex)
			{
				throw TypeNotFoundError(ex, typeName);
			}
			catch (System.IO.FileNotFoundException ex)
			{
				throw TypeNotFoundError(ex, typeName);
			}
			catch (TypeLoadException ex)
			{
				throw TypeNotFoundError(ex, typeName);
			}
			// Null when throwOnError is false and the type is absent.
			return type;
		}

		/// <summary>
		/// Utilisez <see cref="GetType()"/> avec cette méthode sous une assertion de ReflectionPermission. 
		/// </summary>
		[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags=System.Security.Permissions.ReflectionPermissionFlag.NoFlags )]
		public Type GetTypeWithReflectionPermission( string typeString, bool throwOnError, bool ignoreCase )
		{							
			// Goes through the virtual GetType, so an override is still used while under the
			// asserted permission.
			return GetType( typeString, throwOnError, ignoreCase );
		}

		/// <summary>
		/// Retrieves a type given its name, specifying whether to perform a case-sensitive search for the type or not.
		/// Searches for the type in all the loaded assemblies.
		/// Returns the type or null if the type was not found.
		/// Throws an exception if the type was not found, typeName is null, or the type name is invalid.
		/// </summary>
		public virtual Type GetTypeCharge(string typeName, bool throwOnError, bool ignoreCase)
		{

			// The set of assemblies comes from the provider, so subclasses decide the search
			// scope.
			Assembly[] assemblies = this.GetAssemblies();

			
			// With no assemblies at all, the behaviour follows throwOnError: throw "not found", or
			// return null.
			if ( ! CollectionUtils.IsElementArray(assemblies) )
			{
				if (throwOnError)
				{
					throw TypeNotFoundError(null, typeName);
				}
				return null;
			}

			Type type = null;

			foreach (Assembly assembly in assemblies)
			{
				// Each assembly is searched without throwing, so a later assembly can still match;
				// throwOnError is applied once all assemblies have been searched.
				Type localType = this.FindTypeInAssembly(assembly, typeName, false, ignoreCase);

				if (localType != null)
				{
					// The same name resolving to two different types across assemblies is an error
					// rather than first-wins. Finding the same type twice is allowed.
					if (type != null && localType != type)
					{
						throw new TypeUtilsException(STRUtils.Format(SR.TypeUtils_AmbiguousType, typeName ));
					}
					type = localType;
				}
			}

			if (type == null && throwOnError)
			{
				throw TypeNotFoundError(null, typeName);
			}

			// Null when no assembly held the type.
			return type;
		}

		#region Members
		/// <summary>
		/// Récupérer l'assembly correspondant au nom.
		/// </summary>
		public virtual Assembly FindAssembly( AssemblyName in_AssembyName )
		{
			// Matches on the full display name, so version, culture and public key token must all
			// agree.
			return FindAssembly( in_AssembyName.FullName );
		}

		/// <summary>
		/// Récupérer l'assembly depuis le nom complet.
		/// </summary>
		public virtual Assembly FindAssembly(string fullNameAssembly)
		{
			Assembly[] assemblies = this.GetAssemblies();
			Assembly assemblytemp = null;
			foreach( Assembly i in assemblies )
			{
				// This is an exact, case-sensitive string compare. The first match wins and null
				// is returned if nothing matches.
				if ( i.GetName().FullName == fullNameAssembly )
				{
					assemblytemp = i;
					break;
				}
			}
			return assemblytemp;
		}

		#endregion

		#region Providers Methods
		/// <summary>
		/// Récupère l'entry assembly.
		/// </summary>
		public abstract Assembly GetEntryAssembly();

		/// <summary>
		/// Récupère la liste des assemblies du domaine d'application courant.
		/// </summary>
		public abstract Assembly[] GetAssemblies();

		/// <summary>
		/// Enregistrer une TypeLoadException.
		/// </summary>
		protected static Exception TypeNotFoundError( Exception innerException, string typeName )
		{
			// The innerException argument does not reach the result. Only the formatted "type not
			// found" message is carried.
			return new TypeUtilsException( STRUtils.Format( SR.TypeUtils_TypeNotFound, typeName ) );
		}

		#endregion
	}
}
