/*
 * Resolves named directory variables from the "IOEnvironnement" application configuration section
 * into directory objects. The static constructor loads the section once. If the section is
 * missing, every public member except the two flag properties throws
 * IOEnvironnementConfigurationException; if it lacks a default factory type, the type initializer
 * itself fails. GetDirInfo looks up the variable, picks its named factory or the default one,
 * reuses a cached factory when it reports IsPersistant, and asks it for the directory. GetProxy
 * follows the same pattern for proxies, except that an unknown proxy name falls back to the
 * default while an unknown factory name throws.
 */
using System;
using System.Configuration;
using System.Collections;

using IxdeNia.Sys;
using IxdeNia.Sys.OxIO.Configuration;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.OxIO
	{
	#region IOEnvironnementUtils
	public static class IOEnvironnementUtils
		{
		/// <summary>
		/// Fixed names given to the default proxy and default factory entries built in
		/// InitIOEnvironnementUtils, which have no entry of their own in the configuration.
		/// </summary>
		internal const String NameDefautProxy = "c788f87c42ee4b47a8db6b93b0469834";
		internal const String NameDefautFactory = "a75bedb804fc4a9ba996096b83b7b3ee";

		/// <summary>
		/// Caches of created factory and proxy instances, keyed by the configuration entry that
		/// describes them; only instances whose IsPersistant is true are stored.
		/// </summary>
		private static Hashtable _FactoriesVarEnvironnement;
		private static Hashtable _ProxiesVarEnvironnement;

		private static ITCIOEnvironnementSection _IOEnvirronementConf;

		/// <summary>
		/// _DefautProxy stays null when no default proxy type is configured, whereas _DefautFactory
		/// is set whenever the section exists, because initialization throws otherwise.
		/// </summary>
		private static ITCTypeProxyVarEnvironnement _DefautProxy;
		private static ITCTypeFactoryVarEnvironnement _DefautFactory;

		static bool _IOEnvironnementInit;

		/// <summary>
		/// Runs once, before the first use of the class; an exception thrown here makes that use
		/// and every later one fail with TypeInitializationException.
		/// </summary>
		static IOEnvironnementUtils()
			{
			_IOEnvironnementInit = InitIOEnvironnementUtils();
			}
		private static bool InitIOEnvironnementUtils()
			{
			// A null result means the section is absent: the method returns false and leaves every
			// field null, which CheckIOEnvirronementConf then reports on each public call.
			_IOEnvirronementConf = (ITCIOEnvironnementSection)ConfigurationUtils.ActifConfigManager.GetApplicationSection("IOEnvironnement");

			if (_IOEnvirronementConf != null) {
				// Capacities are sized to the number of configured factories and proxies, the most
				// entries each cache can hold besides the default.
				_FactoriesVarEnvironnement = Hashtable.Synchronized(new Hashtable(_IOEnvirronementConf.Factories.Count));
				_ProxiesVarEnvironnement = Hashtable.Synchronized(new Hashtable(_IOEnvirronementConf.Proxies.Count));

				if (_IOEnvirronementConf.TypeOfDefautProxy != null) {
					_DefautProxy = new ITCTypeProxyVarEnvironnement {
						TypeOfProxy = _IOEnvirronementConf.TypeOfDefautProxy,
						Name = NameDefautProxy
						};
					}

				if (_IOEnvirronementConf.TypeOfDefautFactory!=null) {
					_DefautFactory = new ITCTypeFactoryVarEnvironnement {
						TypeOfFactory = _IOEnvirronementConf.TypeOfDefautFactory,
						Name = NameDefautFactory
						};
					}
				else {
					throw new DefautFactoryNonDefiniException("IOEnvironnementUtils --> Aucun factory par défaut est défini");
					}
				return true;
				}
			return false;
			}

		#region Helper
		private static void CheckIOEnvirronementConf()
			{
			if (!VariablesEnvironnementExiste) {			
				throw new IOEnvironnementConfigurationException("IOEnvironnementUtils --> Aucune configuration présente pour l'environnement de variable (ITCIOEnvironnementSection)");
				}
			}

		/// <summary>
		/// Every lookup into Variables, Factories and Proxies builds its key here with
		/// TrimUpperCase rather than passing the raw name.
		/// </summary>
		private static String BuildKey(String in_NameVar)
			{
			return in_NameVar.TrimUpperCase();
			}
		#endregion

		#region VarEnvironnement

		private static ITCVarEnvironnement DoGetVarEnvironnement(String in_NameVar)
			{
			// Does not check that the section exists, so callers must run CheckIOEnvirronementConf
			// first; a null or empty name throws ITCArgNullException.
			if (in_NameVar.IsNullOrEmpty())
				throw new ITCArgNullException("in_NameVar");
			return _IOEnvirronementConf.Variables.GetElementByKey(BuildKey(in_NameVar));
			}

		/// <summary>
		/// Never returns null: a missing section, an empty name or an unknown variable each ends in
		/// an exception.
		/// </summary>
		public static ITCVarEnvironnement CheckDoGetVarEnvironnement(String in_NameVar)
			{
			CheckIOEnvirronementConf();

			ITCVarEnvironnement l_ITCVarEnvironnement = DoGetVarEnvironnement(in_NameVar);

			if (l_ITCVarEnvironnement != null)
				return l_ITCVarEnvironnement;

			throw new VariableNonPresenteException("Variable non trouvée : " + in_NameVar);
			}

		public static IITCVarEnvironnement GetVarEnvironnement(String in_NameVar)
			{
			return CheckDoGetVarEnvironnement(in_NameVar);
			}

		/// <summary>
		/// With three configured variables the result holds their three names in enumeration order;
		/// with none it is an empty array.
		/// </summary>
		public static String[] GetAllVariables()
			{
			CheckIOEnvirronementConf();

			String[] l_ListName = new String[_IOEnvirronementConf.Variables.Count];
		
			int i = 0;

			foreach (IITCVarEnvironnement l_VarEnvironnement in _IOEnvirronementConf.Variables) {
				l_ListName[i] = l_VarEnvironnement.Name;
				i++;
				}

			return l_ListName;
			}

		#endregion

		#region Factory
		private static ITCTypeFactoryVarEnvironnement DefautFactory {
			get { return _DefautFactory; }
			}

		/// <summary>
		/// Falls back to the default factory only when the variable names no factory; a name that
		/// matches no entry throws in TypeFactoryVarEnvironnement instead of falling back.
		/// </summary>
		private static ITCTypeFactoryVarEnvironnement GetActifTypeFactoryVarEnvironnement(String in_NameProxy)
			{
			ITCTypeFactoryVarEnvironnement l_ITCTypeFactoryVarEnvironnement = TypeFactoryVarEnvironnement(in_NameProxy);

			if (l_ITCTypeFactoryVarEnvironnement == null)
				l_ITCTypeFactoryVarEnvironnement = DefautFactory;

			return l_ITCTypeFactoryVarEnvironnement;
			}

		private static ITCTypeFactoryVarEnvironnement TypeFactoryVarEnvironnement(String in_Namefactory)
			{
			if (!in_Namefactory.IsNullOrEmpty()) {
				ITCTypeFactoryVarEnvironnement l_ITCTypeFactoryVarEnvironnement = _IOEnvirronementConf.Factories.GetElementByKey(BuildKey(in_Namefactory));

				if (l_ITCTypeFactoryVarEnvironnement == null)
					throw new FactoryNonReferenceException("Factory non trouvé " + in_Namefactory);

				return l_ITCTypeFactoryVarEnvironnement;
				}
			return null;
			}

		/// <summary>
		/// Resolves the factory entry, then reuses a cached instance or builds one through
		/// IntenalFactoryDirInfoUtils, wrapping any construction error in IOEnvironnementException
		/// together with the factory type's name.
		/// </summary>
		private static IITCFactoryDirInfo GetFactory(ITCVarEnvironnement in_VarEnvirronemment)
			{
			ITCTypeFactoryVarEnvironnement l_TypeFactory = GetActifTypeFactoryVarEnvironnement(in_VarEnvirronemment.NameFactory);

			if (l_TypeFactory != null) {
				IITCFactoryDirInfo l_Factory = (IITCFactoryDirInfo)_FactoriesVarEnvironnement[l_TypeFactory];

				if (l_Factory == null) {
					#region Création
					try {
						l_Factory = IntenalFactoryDirInfoUtils.NewFactoryDirInfo(l_TypeFactory);
						}
					catch (Exception ex) {
						throw new IOEnvironnementException("Erreur survenu lors de la création du factory " + l_TypeFactory.TypeOfFactory.FullName, ex);
						}
					#endregion Création

					// A factory whose IsPersistant is false is not stored, so each call builds a
					// new one.
					if (l_Factory.IsPersistant)
						_FactoriesVarEnvironnement[l_TypeFactory] = l_Factory;
					}

				//On vérifie à chaque fois si le type de l'environnement permet la conversion vers le type requis par le Factory
				//Validation au moment de l'utilisation
				Utils.Classes.Configuration.InternalManagerValueConfiguration.ConvertTo(l_TypeFactory.TypeOfFactory, in_VarEnvirronemment);
				return l_Factory;
				}
			throw new FactoryNonDefiniException("Aucun factory est défini pour la variable : " + in_VarEnvirronemment.Name);
			}
		#endregion

		#region Proxy
		private static ITCTypeProxyVarEnvironnement DefautProxy {
			get { return _DefautProxy; }
			}

		private static ITCTypeProxyVarEnvironnement GetActifTypeProxyVarEnvironnement(String in_NameProxy)
			{
			ITCTypeProxyVarEnvironnement l_ITCTypeProxyVarEnvironnement = TypeProxyVarEnvironnement(in_NameProxy);

			if (l_ITCTypeProxyVarEnvironnement == null)
				l_ITCTypeProxyVarEnvironnement = DefautProxy;
			
			return l_ITCTypeProxyVarEnvironnement;
			}

		/// <summary>
		/// Unlike the factory lookup, a name that matches no proxy entry returns null here, which
		/// makes the caller use the default proxy.
		/// </summary>
		private static ITCTypeProxyVarEnvironnement TypeProxyVarEnvironnement(String in_NameProxy)
			{
			if (!in_NameProxy.IsNullOrEmpty())
				return _IOEnvirronementConf.Proxies.GetElementByKey(BuildKey(in_NameProxy));
			return null;
			}

		#endregion

		#region IsXYZ

		public static bool VariablesEnvironnementExiste {
			get { return _IOEnvirronementConf != null; }
			}

		public static bool IsDefautProxyExist {
			get { return DefautProxy != null; }
			}

		public static bool VariableExiste(String in_NameVar)
			{
			CheckIOEnvirronementConf();
			
			return DoGetVarEnvironnement(in_NameVar) != null;
			}

		/// <summary>
		/// A variable whose proxy name is empty or unmatched gives true when a default proxy is
		/// configured; if its proxy name matches a configured proxy, the result is false.
		/// </summary>
		public static bool IsDefautProxy(String in_NameVar)
			{
			return !IsProxyExiste(in_NameVar) && IsDefautProxyExist;
			}

		public static bool IsProxyExiste(String in_NameVar)
			{
			return TypeProxyVarEnvironnement(CheckDoGetVarEnvironnement(in_NameVar).NameProxy) != null;
			}
		#endregion

		/// <summary>
		/// Same cache-or-create flow as GetFactory, except that the proxy type is instantiated
		/// directly with ClassUtils.NewInstance and no value conversion check runs.
		/// </summary>
		public static IITCProxyDirInfo GetProxy(String in_NameVar)
			{
			ITCTypeProxyVarEnvironnement l_TypeProxy = GetActifTypeProxyVarEnvironnement(CheckDoGetVarEnvironnement(in_NameVar).NameProxy);

			if (l_TypeProxy != null) {
				IITCProxyDirInfo l_Proxy = ((IITCProxyDirInfo)_ProxiesVarEnvironnement[l_TypeProxy]);

				if (l_Proxy == null) {
					#region Création
					try {
						l_Proxy = ((IITCProxyDirInfo)ClassUtils.NewInstance(l_TypeProxy.TypeOfProxy));
						}
					catch (Exception ex) {
						throw new IOEnvironnementException("Erreur survenu lors de la création du proxy " + l_TypeProxy.TypeOfProxy.FullName, ex);
						}
					#endregion Création

					if (l_Proxy.IsPersistant)
						_ProxiesVarEnvironnement[l_TypeProxy] = l_Proxy;
					}
				return l_Proxy;
				}
			// Reached only when the variable's proxy name does not resolve and no default proxy is
			// configured.
			throw new ProxyNonDefiniException("Aucun proxy est défini pour la variable : " + in_NameVar);
			}

		/// <summary>
		/// The result is true when the variable names no factory of its own, so the default
		/// factory is used.
		/// </summary>
		public static bool IsDefautFactory(String in_NameVar)
			{
			// Throws FactoryNonReferenceException, rather than returning false, when the variable
			// names a factory that has no entry.
			return (TypeFactoryVarEnvironnement(CheckDoGetVarEnvironnement(in_NameVar).NameFactory) == null);
			}

		/// <summary>
		/// Exceptions from the variable lookup and from GetFactory pass through unchanged; only
		/// failures inside NewDirInfo are wrapped with the factory's type name.
		/// </summary>
		public static IITCDirInfo GetDirInfo(String in_NameVar)
			{
			ITCVarEnvironnement l_ITCVarEnvironnement = CheckDoGetVarEnvironnement(in_NameVar);

			IITCFactoryDirInfo l_FactoryDirInfo = GetFactory(l_ITCVarEnvironnement);
			try {				
				return l_FactoryDirInfo.NewDirInfo(l_ITCVarEnvironnement);
				}
			catch (Exception ex) {
				throw new IOEnvironnementException("Erreur lors de la création de l'instance IITCDirInfo pour le factory " + l_FactoryDirInfo.GetType().FullName, ex);
				}
			}
		}
	#endregion // IOEnvironnementUtils

	/// <summary>
	/// Builds new System.IO objects from DirFullName on each call; IsPersistant is true, so
	/// GetProxy keeps one instance per proxy entry.
	/// </summary>
	public sealed class ITCDefautProxyDirInfo : IITCProxyDirInfo
		{
		public System.IO.DirectoryInfo GetDirectoryInfo(IITCDirInfo in_DirInfo)
			{
			return new System.IO.DirectoryInfo(in_DirInfo.DirFullName);
			}

		public System.IO.FileSystemWatcher GetFileSystemWatcher(IITCDirInfo in_DirInfo)
			{
			return new System.IO.FileSystemWatcher(in_DirInfo.DirFullName);
			}

		public System.IO.FileSystemWatcher GetFilterFileSystemWatcher(IITCDirInfo in_DirInfo, string in_PaternFiltre)
			{
			return new System.IO.FileSystemWatcher(in_DirInfo.DirFullName, in_PaternFiltre);
			}

		public Uri GetUri(IITCDirInfo in_DirInfo)
			{
			return null;
			}

		public bool IsPersistant {
			get { return true; }
			}
		}
	}
