/*
 * Base for a data context that is bound to one identity and identified by a Type, which drives
 * hashing, text, equality and ordering. The identity is fixed at construction and can only be read
 * afterwards.
 */
using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.OxSecurity
{
	[Serializable]
	[SoapType(IncludeInSchema = false)]
	[XmlType(IncludeInSchema = false)]
	public abstract class AbstractWSDataContext : AbstractIdentifInstance<Type, IWSDataContext>, IWSDataContext
	{
        private IWSIdentity _Identity;
        protected AbstractWSDataContext(IWSIdentity identity, Type key)
			: base(key)
		{
            _Identity = identity;
		}
        protected AbstractWSDataContext(IWSIdentity identity)
		{
			// GetType returns the runtime subclass, so a context of class OrderContext gets the Id
			// typeof(OrderContext) without a key being passed.
			SetId(GetType());
			_Identity = identity;
		}
        public IWSIdentity Identity
		{
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
			{
				return _Identity;
			}
		}
		protected sealed override int DoGetHashCode()
		{
			return Id.GetHashCode();
		}
		protected sealed override string DoToString()
		{
			return Id.ToString();
		}
		protected override bool DoEquals(Type other)
		{
			return Id.Equals(other);
		}
		protected override int DoCompareTo(Type other)
		{
			return Id.FullName.CompareTo(other.FullName);
		}
		public abstract void Refresh();
		public abstract object SyncRoot { get; }
		public abstract bool IsSynchronized { get; }
	}
}
