/*
 * Process-wide static access point for the factories and shared services of the web service
 * dictionary. The assembly, method, service info and security key filter factories are created
 * when the type initialises and cannot be replaced. The dictionary factory, access controller
 * factory, access controller and key filter start null and are set through internal setters. Each
 * setter locks on the type, passes the previous instance to ClassUtils.FreeAndNull, then stores
 * the new one; getters read without locking.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	public static class OxRuntimeWSDictionnary
	{
		/// <summary>
		/// Shared case-insensitive comparer; OxWSAssemblyInfo uses it to match service names.
		/// </summary>
		private static ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();
		/// <summary>
		/// Used by OxAbstractWSDictionary.AddWSAssemblyInfo(Assembly); a null result there marks a
		/// non-contract assembly.
		/// </summary>
		private static IOxFactoryWSAssemblyInfos _FactoryWSAssemblyInfos = new _OxFactoryWSAssemblyInfos();
		private static IOxFactoryWSMethodInfo _FactoryWSMethodInfo = new _OxFactoryWSMethodInfo();
		/// <summary>
		/// OxWSAssemblyInfo's constructor asks this factory for the service infos of its assembly.
		/// </summary>
		private static IOxFactoryWSInfos _FactoryWSInfos = new _OxFactoryWSInfos();
		/// <summary>
		/// Null until its internal setter is called, as are the controller factory, controller and
		/// key filter below.
		/// </summary>
		private static IOxFactoryWSDictonary _FactoryWSDictonary;
		private static IOxFactoryServiceAccessController _FactoryServiceAccessController;
		private static IOxServiceAccessController _ServiceAccessController;
		private static IOxFactorySecurityKeyFilter _FactorySecurityKeyFilter = new _OxFactorySecurityKeyFilter();
		private static IOxSecurityKeyFilter _SecurityKeyFilter;

		/// <summary>
		/// Gets a factory FactorySecurityKeyFilter
		/// </summary>
		/// <value>The FactorySecurityKeyFilter.</value>
		public static IOxFactorySecurityKeyFilter FactorySecurityKeyFilter
		{
			get { return _FactorySecurityKeyFilter; }
		}

		/// <summary>
		/// Gets or sets the SecurityKeyFilter
		/// </summary>
		/// <value>The SecurityKeyFilter.</value>
		public static IOxSecurityKeyFilter SecurityKeyFilter
		{
			get { return _SecurityKeyFilter; }
			[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
			internal set
			{
				// All four setters lock the same type object, so replacements are serialised
				// against each other but not against getters.
				lock (typeof(OxRuntimeWSDictionnary))
				{
					// The previous filter is handed to FreeAndNull before the new one is stored,
					// so older references to it should not be used afterwards.
					ClassUtils.FreeAndNull<IOxSecurityKeyFilter>(ref _SecurityKeyFilter);
					_SecurityKeyFilter = value;
				}
			}
		}


		/// <summary>
		/// Gets or sets the service access controller.
		/// </summary>
		/// <value>The service access controller.</value>
		public static IOxServiceAccessController ServiceAccessController
		{
			get { return _ServiceAccessController; }
			[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
			internal set
			{
				lock (typeof(OxRuntimeWSDictionnary))
				{
					// Same replace pattern: the old controller goes through FreeAndNull before the
					// new value is assigned.
					ClassUtils.FreeAndNull<IOxServiceAccessController>(ref _ServiceAccessController);
					_ServiceAccessController = value;
				}
			}
		}

		public static ITCInsensitiveStringComparer Comparer
		{
			get
			{
				return comparer;
			}
		}

		public static IOxFactoryWSInfos FactoryWSInfos
		{
			get { return _FactoryWSInfos; }
		}

		/// <summary>
		///  Get a factory FactoryServiceAccessController
		/// </summary>
		public static IOxFactoryServiceAccessController FactoryServiceAccessController
		{
			get { return _FactoryServiceAccessController; }
			[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
			internal set
			{
				lock (typeof(OxRuntimeWSDictionnary))
				{
					// The old factory is passed to FreeAndNull before the new one is assigned.
					ClassUtils.FreeAndNull<IOxFactoryServiceAccessController>(ref _FactoryServiceAccessController);
					_FactoryServiceAccessController = value;
				}
			}
		}



		public static IOxFactoryWSDictonary FactoryWSDictonary
		{
			get { return _FactoryWSDictonary; }

			[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
			internal set
			{
				lock (typeof(OxRuntimeWSDictionnary))
				{
					// The old dictionary factory is passed to FreeAndNull before the new one is
					// assigned.
					ClassUtils.FreeAndNull<IOxFactoryWSDictonary>(ref _FactoryWSDictonary);
					_FactoryWSDictonary = value;
				}
			}
		}

		public static IOxFactoryWSMethodInfo FactoryWSMethodInfo
		{
			get { return _FactoryWSMethodInfo; }
		}

		public static IOxFactoryWSAssemblyInfos FactoryWSAssemblyInfos
		{
			get { return _FactoryWSAssemblyInfos; }
		}
	}
}
