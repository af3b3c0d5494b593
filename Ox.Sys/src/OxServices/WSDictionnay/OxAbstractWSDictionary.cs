/*
 * Registry of web service descriptions gathered from contract assemblies, keyed by service name
 * without regard to case. Subclasses register assemblies through AddWSAssemblyInfo, which stores
 * the assembly, adds each of its services by name and records every distinct group id seen.
 * Lookups by name go straight to the dictionary, while lookups by contract type or group id scan a
 * fresh copy of the values with the predicate finders. ReadOnly is left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;

namespace Ox.Sys.OxServices.WSDictionnay
{
	[Serializable]
	public abstract class OxAbstractWSDictionary : ITCMarshalByRefObject, IOxWSDictonary
	{

		#region _Db manage_
		/// <summary>
		/// Assemblies in the order they were registered; an assembly stays here even when adding
		/// one of its services fails.
		/// </summary>
		private ITCList<IOxWSAssemblyInfo> wsAssembly;

		/// <summary>
		/// Keyed by service name through the case-insensitive comparer, so names differing only in
		/// case collide and the second Add throws.
		/// </summary>
		private Dictionary<string, IOxWSInfos> _WSInfosDictionnary;
		/// <summary>
		/// Distinct group ids, kept unique by a Contains check before each Add.
		/// </summary>
		private List<int> registeredOxGroupID;
		private ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();
		/// <summary>
		/// The comparer field initializer runs before this body, so the dictionary is built with
		/// the case-insensitive comparer rather than a null one.
		/// </summary>
		protected OxAbstractWSDictionary()
		{
			wsAssembly = new ITCList<IOxWSAssemblyInfo>();
			_WSInfosDictionnary = new Dictionary<string, IOxWSInfos>(comparer);
			registeredOxGroupID = new List<int>();
		}

		/// <summary>
		/// Releases the comparer and assembly list, drops the dictionary reference, and always runs
		/// the base disposal through finally.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				ClassUtils.FreeAndNull<ITCInsensitiveStringComparer>(ref comparer);
				ClassUtils.FreeAndNull<ITCList<IOxWSAssemblyInfo>>(ref wsAssembly);
				_WSInfosDictionnary = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		#endregion 

		#region IOxWSDictonary Membres

		/// <summary>
		/// Each read copies the dictionary values into a new array, so FindByType, FindAll and
		/// callers work on a snapshot.
		/// </summary>
		public IOxWSInfos[] WSInfos
		{
			get
			{
				return CollectionUtils.CopyToArray<IOxWSInfos>(_WSInfosDictionnary.Values);
			}
		}

		public IOxWSAssemblyInfo[] WSAssemblyInfo
		{
			get { return wsAssembly.ToArray(); }
		}

		/// <summary>
		/// Contains(Type) treats a null result from this lookup as no registered service for the
		/// type.
		/// </summary>
		public IOxWSInfos FindByType(Type typeOfService)
		{
			using (FindOxWSInfosByTypeOf finder = new FindOxWSInfosByTypeOf(typeOfService, WSInfos))
			{
				return finder.Find();
			}
		}

		public IOxWSInfos[] FindAll(int oxGroupId)
		{
			using (FindOxWSInfosByOxGroupId finder = new FindOxWSInfosByOxGroupId(oxGroupId, WSInfos))
			{
				return finder.FindAll();
			}
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown name; Contains(string)
		/// checks first without throwing.
		/// </summary>
		public IOxWSInfos FindByName(string name)
		{
			return _WSInfosDictionnary[name];
		}

		public int[] RegisteredOxGroupID
		{
			get { return registeredOxGroupID.ToArray(); }
		}

		#endregion

		[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
		private void InnerAddWSAssemblyInfo(IOxWSAssemblyInfo assembly)
		{
			// The assembly is recorded before its services, so a failure partway keeps the
			// assembly and any services already added.
			wsAssembly.Add(assembly);
			foreach (IOxWSInfos infos in assembly.WebServices)
			{
				try
				{
					_WSInfosDictionnary.Add(infos.Name, infos);
					// Rescans every service of the assembly on each pass; with groups 3, 3 and 5
					// the list ends up holding 3 and 5 once each.
					foreach (IOxWSInfos iinfos in assembly.WebServices)
					{
						if (!registeredOxGroupID.Contains(iinfos.OxGroupeId))
						{
							registeredOxGroupID.Add(iinfos.OxGroupeId);
						}
					}
				}
				catch (Exception ex)
				{
					// Wraps any failure, such as a duplicate name, with the service name and
					// contract type name prefixed to the inner message.
					throw new WSDictionayException(infos.Name + "-->" + infos.TypeOfContract.FullName + " : " + ex.Message, ex);
				}
			}
		}

		#region Public De Construction

		[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
		protected void AddWSAssemblyInfo(Assembly assembly)
		{
			// A null result from the factory means the assembly is not a contract assembly, which
			// is reported with its full name.
			IOxWSAssemblyInfo assemblyInfo = OxRuntimeWSDictionnary.FactoryWSAssemblyInfos.NewWSAssemblyInfo(assembly);
			if (assemblyInfo != null)
			{
				InnerAddWSAssemblyInfo(assemblyInfo);
			}
			else
			{
				throw new NotAssemblyContractException(assembly.FullName);
			}
		}

		[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
		protected void AddWSAssemblyInfo(IOxWSAssemblyInfo assemblyInfo)
		{
			if (assemblyInfo == null) throw new OxArgumentNullException("assemblyInfo");
			InnerAddWSAssemblyInfo(assemblyInfo);
		}
		#endregion

		public bool Contains(String name)
		{
			return _WSInfosDictionnary.ContainsKey(name);
		}

		public bool Contains(Type typeOfService)
		{
			return FindByType(typeOfService) != null;
		}

		public abstract bool ReadOnly { get; }
	}
}
