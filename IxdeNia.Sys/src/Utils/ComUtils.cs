using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Fonctions utilitaires pour les objets COM.
	/// </summary>
	public static class ComUtils
	{
		/// <summary>
		///  Cette interface déclare les méthodes IDispatch utilisées pour obtenir les méta-informations 
		///  sur un objet COM. On appelle cette interface non pas au travers de l'identifiant de classe de l'appel COM 
		/// mais a travers l'identifiant d'interface.
		/// </summary>
		[Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		ComImport]
		private interface IDispatch
		{
			/// <summary>
			/// Retrieves the number of type information interfaces that an object provides (either 0 or 1).
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTypeInfoCount(out int Count);

			/// <summary>
			/// Retrieves the type information for an object, which can then be used to get the 
			/// type information for an interface.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTypeInfo([MarshalAs(UnmanagedType.U4)] int iTInfo,
							[MarshalAs(UnmanagedType.U4)] int lcid,
							out ITypeInfo typeInfo);

			/// <summary>
			/// Maps a single member and an optional set of argument names to a corresponding 
			/// set of integer DISPIDs, which can be used on subsequent calls to Invoke.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIDsOfNames(
				ref Guid riid,
				[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] 
			    string[] rgsNames,
				int cNames,
				int lcid,
				[MarshalAs(UnmanagedType.LPArray)]
			    int[] rgDispId);

			/// <summary>
			/// Provides access to properties and methods exposed by an object.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int Invoke(int dispIdMember,
					   ref Guid riid,
					   uint lcid,
					   ushort wFlags,
					   ref System.Runtime.InteropServices.ComTypes.DISPPARAMS pDispParams,
					   out object pVarResult,
					   ref System.Runtime.InteropServices.ComTypes.EXCEPINFO pExcepInfo,
					   IntPtr[] pArgErr);
		}

		/// <summary>
		/// Récupérer le descripteur de l'erreur en win32.
		/// </summary>
		public static Exception GetLastWin32Error()
		{
			// Must be called right after the failing Win32 call, before anything else can
			// overwrite the last-error value.
			return Marshal.GetExceptionForHR( Marshal.GetHRForLastWin32Error() );
		}

		/// <summary>
		/// Est ce que Instance est un objet COM
		/// </summary>
		public static bool IsComObject( object instance )
		{
			// Null is treated as "not COM", so Marshal.IsComObject never receives null.
			return instance != null && Marshal.IsComObject( instance );
		}

		/// <summary>
		/// Release a COM object by decrementing its reference count. 
		/// see Marshal.FinalReleaseComObject.
		/// </summary>
		/// <returns>Returns 0, or int.MinValue when the object is not a COM object.</returns>
		public static int ReleaseComObject<T>( ref T comObject, bool freeObject )
		{
			try
			{
				if (  IsComObject( comObject ) )
				{
					// FinalReleaseComObject drops every runtime-callable-wrapper reference at
					// once, not just one.
					Marshal.FinalReleaseComObject( comObject );
					// Waits for finalizers so that COM objects released through finalization are
					// cleaned up before returning.
					GC.WaitForPendingFinalizers();
					return 0;
				}
				else if ( freeObject )
				{
					ClassUtils.FreeObject( comObject );
					return  int.MinValue;  //Not a COM object.
				} 
				else 
				{                    
					throw new ComUtilsException( "not comObject" );
				} 
			}
			finally
			{
				// The caller's reference is cleared in every case, including when an exception is
				// thrown, so the wrapper cannot be reused.
				comObject = default(T);
			}
		}

		/// <summary>
		/// Cherche tous les types implémentés dans un objet COM.
		/// </summary>
		public static Type[] GetImplementedTypeForComObject( object comObject, Assembly assembly )
		{
			return GetImplementedTypeForComObject( comObject, assembly.GetTypes() );
		}

		/// <summary>
		/// Cherche tous les types implémentés dans un objet COM.
		/// </summary>
		public static Type[] GetImplementedTypeForComObject( object comObject, params Type[] types )
		{
			// The IUnknown pointer is the one queried for each interface below.
			IntPtr punk = Marshal.GetIUnknownForObject(comObject);

			List<Type> interfaces = new List<Type>(types.Length);
			foreach (Type type in types)
			{
				Guid interfaceGUID = type.GUID;
				// Only interfaces with a GUID can be queried. Classes and interfaces without a
				// GUID are skipped.
				if ( type.IsInterface && ( interfaceGUID != Guid.Empty ) )
				{
					IntPtr ptr = new IntPtr();
					int hr = Marshal.QueryInterface(punk, ref interfaceGUID, out ptr);
					// A type counts when QueryInterface succeeds, whatever pointer it returns.
					if (hr == 0)
					{
						interfaces.Add( type );
					}
					if (ptr != IntPtr.Zero)
					{
						Marshal.Release(ptr);
					}
				}
			}
			Marshal.Release(punk);
			return interfaces.ToArray();
		}

		/// <summary>
		/// Récupérer le type d'un objet COM actuellement instancié.
		/// </summary>
		/// <param name="comObj">Object COM instancié.</param>
		/// <returns>Le nom du type.</returns>
		public static string GetTypeName(object comObj)
		{
			if (comObj == null)
			{
				return string.Empty;
			}

			// Non-COM objects have no IDispatch type information, so they yield an empty name.
			if (!Marshal.IsComObject(comObj))
			{
				return string.Empty;
			}

			// A cast to the private IDispatch triggers a QueryInterface. Objects without IDispatch
			// give an empty name.
			IDispatch typeInformation = comObj as IDispatch;
			if (typeInformation == null)
			{
				return string.Empty;
			}

			ITypeInfo complexTypeInformation = null;
			try
			{
				try
				{
					// Index 0 with LCID 0 asks for the default type information in the neutral
					// locale.
					typeInformation.GetTypeInfo(0, 0, out complexTypeInformation);
				}
				catch
				{
					return string.Empty;
				}

				string typeName = "";
				string documentation, helpfile;
				int helpid = -1;

				try
				{
					// Member id -1 asks for the documentation of the type itself, whose name is
					// the first out value.
					complexTypeInformation.GetDocumentation(-1, out typeName, out documentation, out helpid, out helpfile);
				}
				catch
				{
					return string.Empty;
				}


				return typeName;
			}
			catch
			{
				return string.Empty;
			}
			finally
			{
				// The type-info wrapper is released on every path, including early returns, but
				// the object passed in is left alone.
				if (complexTypeInformation != null)
				{
					Marshal.ReleaseComObject(complexTypeInformation);
				}
			}
		}
	}
}
