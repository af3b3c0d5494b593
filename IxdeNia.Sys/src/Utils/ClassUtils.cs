using System;
using System.Collections;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils {

	/// <summary>
	/// Utilitaires sur les Class ou Object
	/// </summary>
	public static class ClassUtils {

		#region Constantes classe

		private const string STR_ClassIs = "ClassIs";
		private const string STR_ConvertTo = "ConvertTo";
		private const string STR_CheckInterface = "CheckInterface";

		#endregion

		#region Méthodes

		/// <summary>
		/// Créer une instance sans contrainte de visibilité sur le constructeur?
		/// </summary>        
		public static object CreateNonPublicInstance(Type type) {
			return CreateNonPublicInstance(type, null);
		}

		public static object CreateNonPublicInstance(Type type, object[] args) {
			// Binding flags cover both public and non-public instance constructors, so a private
			// or internal constructor is found as readily as a public one. With null args, the
			// parameterless constructor is the one looked up.
			return Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.CreateInstance, null, args, null);
		}

		/// <summary>
		/// Caste le paramêtre en T
		/// </summary><param name="paramRef"></param><param name="typeCast"></param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T Cast<T>(IITCParamRef paramRef, ITCTypeCastParamRef typeCast) {
			// The "unknown cast type" exception thrown in the default branch is itself caught
			// below. Callers therefore always receive the dictionary cast error, with the specific
			// cause as inner exception.
			try {
				switch (typeCast) {
					case ITCTypeCastParamRef.tcd_Sender:
						return Cast<T>(paramRef.Sender);
					case ITCTypeCastParamRef.tcd_Param:
						return Cast<T>(paramRef.Param);
					default:
						throw new ClassUtilsException("Cast", "Type de cast inconnu!");
				}
			} catch (Exception e) {
				throw new ClassUtilsException("Cast", STRUtils.Format("Erreur de CAST du dictionnaire. Vérifier le type : {0}", typeof(T)), e);
			}
		}

		/// <summary>
		/// Caste la DictionaryEntry en T
		/// </summary><param name="dict"></param><param name="typeCast"></param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T Cast<T>(DictionaryEntry dict, ITCTypeCastDictionnaire typeCast) {
			// As in the IITCParamRef overload, every failure, including an unknown cast selector,
			// surfaces as one ClassUtilsException wrapping the cause.
			try {
				switch (typeCast) {
					case ITCTypeCastDictionnaire.tcd_Key:
						return Cast<T>(dict.Key);
					case ITCTypeCastDictionnaire.tcd_Value:
						return Cast<T>(dict.Value);
					default:
						throw new ClassUtilsException("Cast", "Type de cast inconnu!");
				}
			} catch (Exception e) {
				throw new ClassUtilsException("Cast", STRUtils.Format("Erreur de CAST du dictionnaire. Vérifier le type : {0}", typeof(T)), e);
			}
		}

		/// <summary>
		/// Caste en T
		/// </summary>
		/// <remarks>Retour le type par défaut de T si value null</remarks>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T Cast<T>(this object value) {
			try {
				// A null value gives default(T), e.g. 0 for int, false for bool. A non-null value
				// is unboxed or cast exactly, so a boxed int requested as long throws and is
				// wrapped.
				return value == null ? default(T) : (T)value;
			} catch (Exception e) {
				throw new ClassUtilsException("Cast", STRUtils.Format("Erreur de CAST. Vérifier le type : {0}", typeof(T)), e);
			}
		}

		/// <summary>
		/// Vérifi en fonction du type de référence de l'instance, les Rules de LifeTime
		/// </summary>
		public static void CheckRulesClassInstance(IITCClassInstance obj) {
			if (obj == null)
				throw new ITCArgNullException("instance");

			// Consistency rule between reference type and owner: Owner requires an owner, None
			// forbids one, and Reference is accepted whatever Owner holds.
			switch (obj.ReferenceType) {
				case ReferenceInstanceClassType.Owner:
					if (obj.Owner != null)
						return;

					throw new ClassInstanceException("Invalide Rule : obj.Owner == null &  ReferenceInstanceClassType.Owner");
				case ReferenceInstanceClassType.None:
					if (obj.Owner == null)
						return;

					throw new ClassInstanceException("Invalide Rule : obj.Owner != null &  ReferenceInstanceClassType.None");
				case ReferenceInstanceClassType.Reference:
					return;
				default:
					throw new ITCArgNullException(obj.ReferenceType.ToString());
			}
		}

		/// <summary>
		/// Libère l'objet s'il est libérable et le met à null
		/// </summary>
		/// <param name="instanceCall">L'identifiant de l'instance appelante</param>
		/// <param name="obj">Objet à libérer</param>
		public static bool FreeClassInstanceAndNull(object instanceCall, ref IITCClassInstance obj) {
			// The caller's reference is cleared even when the object was not freed (reusable,
			// Reference type, or caller not the owner). The returned flag is then the only trace
			// of what happened.
			bool result = FreeClassInstance(instanceCall, obj);
			obj = null;

			return result;
		}

		/// <summary>
		/// Libère l'objet s'il est libérable
		/// </summary>
		/// <param name="instanceCall">L'identifiant de l'instance appelante</param>
		/// <param name="obj">Objet à libérer</param>
		public static bool FreeClassInstance(this object instanceCall, IITCClassInstance obj) {
			if (obj == null)
				throw new ITCArgNullException("obj");

			// Reusable instances are never freed here, whatever their reference type, and the
			// method returns false for them.
			if (obj.IsReusable)
				return false;

			// True is returned only when FreeObject was actually called, so callers can tell
			// whether the object was released.
			switch (obj.ReferenceType) {
				case ReferenceInstanceClassType.Owner:
					// Comparison is by reference, since both operands are typed object. Only the
					// exact owning instance may free an Owner-type object, and any other caller
					// gets false.
					if (instanceCall != obj.Owner)
						return false;

					FreeObject(obj);
					return true;
				case ReferenceInstanceClassType.None:
					FreeObject(obj);
					return true;
				case ReferenceInstanceClassType.Reference:
					return false;
				default:
					throw new ITCArgNullException(obj.ReferenceType.ToString());
			}
		}

		/// <summary>
		/// Equal
		/// </summary><param name="o1"></param><param name="o2"></param>
		public static bool Equal(Object o1, Object o2) {
			return object.Equals(o1, o2);
		}

		/// <summary>
		/// Libère l'objet et le met à null
		/// </summary>
		public static void FreeAndNull<T>(ref T o) {
			// The variable is reset to default(T) after freeing, i.e. null for reference types and
			// zero values for structs.
			FreeObject(o);
			o = default(T);
		}

		/// <summary>
		/// Libère l'objet si il est IDisposable sinon null la réf
		/// </summary>
		/// <param name="o">Objet à libérer</param>
		/// <remarks>Fonctionne avec une interface</remarks>
		public static void FreeObject(this object o) {
			_ClassUtils.FreeObject(o);
		}

		/// <summary>
		/// Créé une nouvelle instance
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T NewInstance<T>(object[] args) {
			try {
				return (T)NewInstance(typeof(T), args);
			} catch (Exception e) {
				throw new ClassUtilsException("NewInstance<T>(object[] args)", "Impossible de créer l'instance : " + typeof(T).Name, e);
			}
		}

		/// <summary>
		/// Créé une nouvelle instance
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T NewInstance<T>() {
			try {
				return Activator.CreateInstance<T>();
			} catch (Exception e) {
				throw new ClassUtilsException("NewInstance<T>", "Impossible de créer l'instance : " + typeof(T).Name, e);
			}
		}

		/// <summary>
		/// Retourne une nouvelle instance initialiser avec le paramètre
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T NewInstance<T>(object parametre) {
			// The instance is created before parameters are sent. A type that does not implement
			// IITCRefClassParamRef yields null from the "as" cast, and SendParamRef then throws.
			// That failure is rewrapped here with the interface message.
			T obj = NewInstance<T>();
			try {
				SendParamRef(obj as IITCRefClassParamRef, parametre);
			} catch (Exception e) {
				throw new ClassUtilsException("NewInstance<T>", "Le type doit implementer IITCRefClassParamRef!!", e);
			}
			return obj;
		}

		public static void SendParamRef(IITCRefClassParamRef instance, object parametre) {
			SendParamRef(instance, null, parametre);
		}

		/// <summary>
		/// Passing start-up parameters to a freshly created instance. A null instance is rejected
		/// with ClassUtilsException rather than silently skipped.
		/// </summary>
		public static void SendParamRef(IITCRefClassParamRef instance, ITCInfosClass infosClass, object parametre) {
			if (Assigned(instance)) {
				//Envoie de paramètre
				bool bCreationParam = false;
				// If the caller already passes an IITCParamRef, it is forwarded as is and stays
				// owned by the caller. Any other value, including null, is wrapped in a new
				// ITCParamClassRef with a null sender.
				IITCParamRef reference = parametre as IITCParamRef;
				if (IsNull(reference)) {
					reference = new ITCParamClassRef(null, parametre);
					bCreationParam = true;
				}

				// Only the wrapper created here is disposed, and the finally block disposes it
				// even when NewInstanceRefClass throws. The receiving instance therefore must not
				// keep the wrapper after the call returns.
				try {
					instance.NewInstanceRefClass(infosClass, reference);
				} finally {
					if (bCreationParam) {
						(reference as IDisposable).Dispose();
					}
				}

			} else {
				throw new ClassUtilsException("SendParamRef", "instance à null!", null);
			}
		}

		/// <summary>
		/// Rettourne une nouvelle instance initialiser avec le paramètre
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static object NewInstance(this Type type, object parametre) {
			object obj = NewInstance(type);
			try {
				// The hard cast throws InvalidCastException for a type lacking the interface. The
				// catch below turns it and any error raised by NewInstanceRefClass into the same
				// ClassUtilsException.
				SendParamRef((IITCRefClassParamRef)obj, parametre);
			} catch (Exception e) {
				throw new ClassUtilsException("NewInstance", "Le type doit implementer IITCRefClassParamRef!!", e);
			}
			return obj;
		}

		/// <summary>
		/// Créé une nouvelle instance du type
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static object NewInstance(this Type in_Type) {
			// Only public constructors are considered by this overload.
			return NewInstance(in_Type, false);
		}

		/// <summary>
		/// Créé une nouvelle instance du type
		/// </summary>
		/// <param name="_Type">Type à créer</param><param name="nonPublic">L'instance peux-t-elle être public</param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static object NewInstance(this Type _Type, bool nonPublic) {
			return _ClassUtils.NewInstance(_Type, nonPublic);
		}

		/// <summary>
		/// Créé une nouvelle instance du type
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static object NewInstance(this Type _Type, object[] Arguments) {
			if (_Type != null) {
				try {
					// Activator selects the public constructor matching Arguments. A missing match
					// or a constructor exception is wrapped with the type name.
					return Activator.CreateInstance(_Type, Arguments);
				} catch (Exception e) {
					throw new ClassUtilsException("(Type _Type, object[] Arguments)", "Impossible de créer l'instance : " + _Type.Name, e);
				}
			}

			throw new ClassUtilsException("(Type _Type, object[] Arguments)", "Type de class non définie", null);
		}

		/// <summary>
		/// Créé une nouvelle instance du type
		/// </summary>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static object NewInstance(this Type in_Type, object[] args, System.Reflection.BindingFlags in_Flags) {
			if (in_Type != null) {
				try {
					return Activator.CreateInstance(in_Type, in_Flags, null, args, null);
				} catch (Exception e) {
					throw new ClassUtilsException("(Type _Type, object[] Arguments)", "Impossible de créer l'instance : " + in_Type.Name, e);
				}
			}

			throw new ClassUtilsException("(Type _Type, object[] Arguments)", "Type de class non définie", null);
		}

		/// <summary>
		/// IsNull
		/// </summary><param name="obj"></param>
		public static bool IsNull(object obj) {
			return (obj == null);
		}

		/// <summary>
		/// Assigned
		/// </summary><param name="obj"></param>
		/// <returns>if the argument is not <c>null</c></returns>
		/// <remarks><example><c>(a) != null</c></example></remarks>
		public static bool Assigned(object obj) {
			return obj != null;
		}

		/// <summary>
		/// Vérifie si la classe implémente l'interface
		/// </summary>
		/// <returns>Retourne false sans erreur, sinon une illeagarugument exception.</returns>
		public static bool CheckInterface(this Type type, string interfaceType, bool in_IgnoreCase) {
			return CheckInterface(type, interfaceType, in_IgnoreCase, false);
		}

		/// <summary>
		/// Vérifie si la classe implémente l'interface
		/// </summary>
		public static bool CheckInterface(this Type type, string interfaceType) {
			// Defaults: case-insensitive name match and no exception, just false when not
			// implemented.
			return CheckInterface(type, interfaceType, true, false);
		}

		/// <summary>
		/// InternalCheckInterface
		/// </summary><param name="type"></param><param name="interfaceType"></param><param name="in_IgnoreCase"></param><param name="throwErreur"></param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		private static bool InternalCheckInterface(Type type, string interfaceType, bool in_IgnoreCase, bool throwErreur) {
			// Interface lookup is by name through Type.GetInterface. A null result means no match.
			// The error is raised only when throwErreur is set; otherwise the result is simply
			// false.
			if (type.GetInterface(interfaceType, in_IgnoreCase) == null) {
				if (throwErreur) {
					throw new ClassUtilsException(STR_CheckInterface, string.Format("{0} n'implémente pas l'interface {1}", type.FullName, interfaceType), null);
				}
				//bool non trouvé
				return false;
			} else 	//true trouvé
				return true;
		}

		/// <summary>
		/// Vérifie si la classe implémente l'interface
		/// </summary>
		/// <remarks>Case IgnoreCase</remarks>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static bool CheckInterface(this Type in_Type, Type in_TypeInterface, bool throwErreur) {
			if (in_Type == null)
				throw new ITCArgNullException("in_Type à null");
			if (in_TypeInterface == null)
				throw new ITCArgNullException("in_TypeInterface à null");
			// The lookup uses the interface full name and is case-sensitive (ignoreCase false).
			return InternalCheckInterface(in_Type, in_TypeInterface.FullName, false, throwErreur);
		}

		/// <summary>
		/// Vérifie si la classe implémente l'interface I
		/// </summary>
		/// <remarks>Case IgnoreCase</remarks>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static bool CheckInterface<I>(this Type in_Type, bool throwErreur) where I : class {
			if (in_Type == null)
				throw new ITCArgNullException("in_Type à null");

			Type interfaceType = typeof(I);
			// Only a true interface is accepted for I. A class satisfies the "class" constraint
			// but is rejected here.
			if (interfaceType.IsInterface == false)
				throw new ClassUtilsException(STR_CheckInterface, "I n'est pas une interface");

			return InternalCheckInterface(in_Type, interfaceType.FullName, false, throwErreur);
		}

		/// <summary>
		/// Vérifi l'interface
		/// </summary><param name="type"></param><param name="interfaceType"></param><param name="throwErreur"></param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static bool CheckInterface(this Type type, string interfaceType, bool in_IgnoreCase, bool throwErreur) {
			if (Assigned(type)) {
				// A null or empty interface name is an error rather than a false result.
				if (STRUtils.IsNullOrEmpty(interfaceType))
					throw new ClassUtilsException("CheckInterface ", "interfaceType non définie", null);

				return InternalCheckInterface(type, interfaceType, in_IgnoreCase, throwErreur);
			}

			throw new ClassUtilsException(STR_CheckInterface, "Type de class non définie", null);
		}

		/// <summary>
		/// Classe est de type?
		/// </summary>
		public static bool ClassIs<T>(this Type child) {
			return ClassIs(typeof(T), child);
		}

		/// <summary>
		/// Renvoi true si les 2 objs sont de même type
		/// </summary><param name="child">Objet enfant</param>
		public static bool ClassIs<T>(this object child) {
			return ClassIs(typeof(T), child);
		}

		/// <summary>
		/// Renvoi true si les 2 objets sont de même type
		/// </summary>
		/// <param name="_TypeP">Type parent</param><param name="objc">Objet enfant</param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		/// <remarks>Syntaxe de test ex : typeof(AObject), obj </remarks>
		public static bool ClassIs(this Type _TypeP, object objc) {
			return _ClassUtils.ClassIs(_TypeP, objc);
		}

		/// <summary>
		/// Vérifi l'utilisation des classes
		/// </summary>
		/// <param name="_TypeP">Type parent</param><param name="_TypeC">Type enfant</param>
		/// <exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static bool ClassIs(this Type _TypeP, Type _TypeC) {
			return _ClassUtils.ClassIs(_TypeP, _TypeC);
		}

		/// <summary>
		/// Vérifi l'utilisation des classes
		/// </summary><param name="objp">Objet parent</param><param name="objc">Objet enfant</param>
		public static bool ClassIs(this object objp, object objc) {
			// A null parent object returns false without evaluating the child.
			return Assigned(objp) && ClassIs(objp.GetType(), objc);
		}

		/// <summary>
		/// Conversion les datas en pointeur sur le type T
		/// </summary><exception cref="Sys.Utils.Classes.ClassUtilsException"/>
		public static T ConvertTo<T>(Object data) {
			try {
				return (T)data;
			} catch (Exception ex) {
				throw new ClassUtilsException(STR_ConvertTo, Sys.Ressources.SR.ClassUtilsConversionFailed, ex);
			}
		}

		/// <summary>
		/// Compare la version selon le niveau
		/// </summary>
		public static int ToCompareVersion_Major(Version vers1, Version vers2) {
			return vers1.Major.CompareTo(vers2.Major);
		}

		public static int ToCompareVersion_Minor(Version vers1, Version vers2) {
			return vers1.Minor.CompareTo(vers2.Minor);
		}

		public static int ToCompareVersion_Build(Version vers1, Version vers2) {
			// Version.Build and Revision are -1 when not specified. Comparing 1.2 with 1.2.0 on
			// Build therefore gives -1 even though the versions look equal.
			return vers1.Build.CompareTo(vers2.Build);
		}

		public static int ToCompareVersion_Revision(Version vers1, Version vers2) {
			return vers1.Revision.CompareTo(vers2.Revision);
		}

		/// <summary>
		/// Compare la version selon le type de compare
		/// </summary>
		/// <returns>Retourne 0 si equal, -1 si compVersion est plus ancien, 1 si compVersion est plus récent</returns>
		public static int CompareVersion(SignificantVersion in_CompareType, Version vers1, Version vers2) {
			return _ClassUtils.CompareVersion(in_CompareType, vers1, vers2);
		}

		/// <summary>
		/// Compare une version par rapport à la version du type
		/// </summary>
		/// <param name="type">Type contenant un attribut de version.</param>
		/// <returns>Retourne 0 si equal, -1 si v est plus ancien, 1 si v est plus récent</returns>
		public static int CompareVersionAssembly(Version vers, Type type, SignificantVersion significantVersion) {
			// type only serves to reach its containing assembly. The version compared is that
			// assembly's name version.
			return CompareVersionAssembly(vers, type.Assembly, significantVersion);
		}

		public static int CompareVersionAssembly(Version vers, System.Reflection.Assembly assembly, SignificantVersion significantVersion) {
			// The given version is the first operand and the assembly version the second, so the
			// sign is read from the viewpoint of vers.
			return CompareVersion(significantVersion, vers, assembly.GetName().Version);
		}

		/// <summary>
		/// Compare une version par rapport à la version du type selon SignificantVersion défini. 
		/// </summary>
		/// <param name="type">Type contenant un attribut de version.</param>
		/// <returns>Retourne 0 si equal, -1 si v est plus ancien, 1 si v est plus récent</returns>
		public static int CompareVersionAssembly(Version vers, Type type) {
			return CompareVersionAssembly(vers, type.Assembly);
		}

		/// <summary>
		/// Compare une version par rapport à la version du type selon SignificantVersion défini. 
		/// </summary>
		/// <param name="assembly">Assembly contenant un attribut de version.</param>
		/// <returns>Retourne 0 si equal, -1 si v est plus ancien, 1 si v est plus récent</returns>
		public static int CompareVersionAssembly(Version vers, System.Reflection.Assembly assembly) {
			// The significance level comes from an attribute on the assembly itself, so two
			// assemblies may compare the same versions at different depths.
			SignificantVersion sigVersion = StandardAttributeUtils.GetDefinedSignificantVersion(assembly);
			return CompareVersionAssembly(vers, assembly, sigVersion);
		}

		#endregion

	}
}
