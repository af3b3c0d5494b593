/*
 * Base for a versioned data component tied to an attribute-bearing reflection provider. When the
 * base stores the provider through SetId, the component reads the provider's Guid, through a
 * static cache shared by all instances, and its data version. That Guid then drives hashing,
 * equality, ordering and ToString. Subclasses supply the version record, callbacks, update
 * controllers, settings, Execute and database restore. The result properties forward to an
 * aggregate result object that the constructor creates and explicit dispose frees.
 */
#region usings

using System;
using System.Security.Permissions;
using System.Collections;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;


#endregion

namespace Ox.Sys.OxServices.Data.VerX
{
	#region using Interfaces

	using IxdeNia.Sys.Interfaces;
	using Ox.Sys.OxServices.Contracts;

	#endregion

	#region AbstractComponentVerX

	[Serializable]
	public abstract class AbstractComponentVerX : AbstractIdentifInstance<ICustomAttributeProvider, _IComponentVerX>, IComponentVerX
	{
		/// <summary>
		/// Maps each provider to its Guid so the attribute lookup runs once per provider; the
		/// synchronized wrapper lets instances on several threads share it.
		/// </summary>
		private static Hashtable cached = Hashtable.Synchronized(new Hashtable());

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private static void SetGuid(ICustomAttributeProvider provider)
		{
			cached[provider] = StandardAttributeUtils.GetGuid(provider);
		}

		/// <summary>
		/// Returns the cached Guid, computing and storing it on the first request for a provider.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private static Guid GetGuid(ICustomAttributeProvider provider)
		{
			if (!cached.ContainsKey(provider))
			{
				SetGuid(provider);
			}

			return (Guid) cached[provider];
		}

		private Version version;
		private Guid _UID;

		#region members

		[NonSerialized] private OxBuilderAgregatResult aResult;

		#endregion

		public abstract IDataVersX2 DataComponentVers { get; }
		public abstract IOxDbVersXCallBack GlobalCallBack { get; }
		public abstract IOxVerXControler[] Updates { get; }
		public abstract IOxSettingVersXControler Setting { get; }

		public abstract IResult Execute(OxDbVerXContext context);

		#region AbstractBuilderVers

		#region new

		#region Restore

		public abstract IOxDbVersXCallBack InitDataBaseCallBack { get; }

		public abstract IResult RestoreDataBase(string fileName);

		#endregion

		#endregion

		#endregion

		#region identifiable

		/// <summary>
		/// Frees the aggregate result and clears the caller's id reference; the base dispose runs
		/// in finally even if freeing throws.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoExpliciteDispose(ref ICustomAttributeProvider id)
		{
			try
			{
				ClassUtils.FreeAndNull(ref aResult);
				id = null;
			}
			finally
			{
				base.DoExpliciteDispose(ref id);
			}
		}

		/// <summary>
		/// The Guid and version are read before the base stores the id, and the finally block still
		/// hands the id to the base when either lookup throws.
		/// </summary>
		protected override void SetId(ICustomAttributeProvider id)
		{
			try
			{
				_UID = GetGuid(id);
				version = MetaDataUtils.GetDataVersion(id, true);
			}
			finally
			{
				base.SetId(id);
			}
		}

		#endregion

		#region _Builder

		protected OxBuilderAgregatResult AResult
		{
			get { return aResult; }
		}

		protected AbstractComponentVerX(ICustomAttributeProvider provider) : base(provider)
		{
			aResult = new OxBuilderAgregatResult();
		}

		public Version Version
		{
			get { return version; }
		}

		public ICustomAttributeProvider MetaData
		{
			get { return Id; }
		}

		#endregion

		#region _Object

		/// <summary>
		/// Hashes on the Guid alone, matching DoEquals, so components whose providers carry the
		/// same Guid hash alike and compare equal.
		/// </summary>
		protected override int DoGetHashCode()
		{
			return _UID.GetHashCode();
		}

		protected sealed override string DoToString()
		{
			return _UID.ToString();
		}

		/// <summary>
		/// Comparing against a raw object works only for Guid values, the one type
		/// ExtendSupportedType admits.
		/// </summary>
		protected sealed override int ExtendCompareTo(object obj)
		{
			return _UID.CompareTo(obj);
		}

		protected sealed override bool ExtendSupportedType(object obj)
		{
			return obj is Guid;
		}

		protected sealed override bool ExtendEquals(object obj)
		{
			return _UID.Equals(obj);
		}

		/// <summary>
		/// The other provider's Guid comes through the same cache, so equality never reflects over
		/// an already seen provider twice.
		/// </summary>
		protected sealed override bool DoEquals(ICustomAttributeProvider other)
		{
			Guid u = GetGuid(other);
			return _UID.Equals(u);
		}

		protected sealed override int DoCompareTo(ICustomAttributeProvider other)
		{
			Guid u = GetGuid(other);
			return _UID.CompareTo(u);
		}

		#endregion

		#region _IAgregatResult

		public Guid UID
		{
			get { return _UID; }
		}

		public IResult Result
		{
			get { return aResult.Result; }
		}

		public bool IsError
		{
			get { return aResult.IsError; }
		}

		public bool IsOk
		{
			get { return aResult.IsOk; }
		}

		public bool IsWarning
		{
			get { return aResult.IsWarning; }
		}

		public IResult GetCopy()
		{
			return aResult.GetCopy();
		}

		#endregion
	}

	#endregion
}
