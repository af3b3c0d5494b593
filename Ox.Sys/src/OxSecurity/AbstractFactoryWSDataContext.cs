/*
 * Base for factories that create web-service data contexts for one context type, and that type is
 * also the factory's Id. Subclasses implement the two Inner creation methods. The public
 * NewWSDataContext overloads call those methods and rewrap any failure, while hashing, text,
 * equality and ordering all come from the Type Id.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.ModelException;
namespace Ox.Sys.OxSecurity
{
	[Serializable]
	public abstract class AbstractFactoryWSDataContext : AbstractIdentifInstance<Type, IFactoryWSDataContext>, IFactoryWSDataContext
	{
		protected abstract IWSDataContext InnerNewWSDataContext(IWSIdentity identity);
		protected abstract IWSDataContext InnerNewWSDataContextArgs(IWSIdentity identity, object[] args);
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected AbstractFactoryWSDataContext(Type typeOfWSData) :
			base(typeOfWSData)
		{
            
		}
		protected sealed override int DoGetHashCode()
		{
			return Id.GetHashCode();
		}
		protected sealed override string DoToString()
		{
			return Id.ToString();
		}
		protected sealed override bool DoEquals(Type other)
		{
			return Id.Equals(other);
		}
		/// <summary>
		/// Orders factories by the text of the type's full name, so a factory for System.Int32
		/// sorts before one for System.String.
		/// </summary>
		protected sealed override int DoCompareTo(Type other)
		{
			return Id.FullName.CompareTo(other.FullName);
		}
		protected virtual void CheckIdentity(IWSIdentity identity)
		{
			if ( identity == null )
				throw new OxArgumentNullException("identity");
			if ( ITCRemotingServicesHelper.IsProxy(identity) )
			{
				throw new OxSecurityException("remote identity");
			}
		}
		public IWSDataContext NewWSDataContext(IWSIdentity identity)
		{
			try
			{
				return InnerNewWSDataContext(identity);
			}
			catch ( Exception ex )
			{
				// Every exception is rewrapped, Ox exceptions included. A failure with message
				// "boom" becomes "InnerNewWSDataContext : boom", and the original is kept as the
				// inner exception.
				throw new OxOverrideTypeException("InnerNewWSDataContext : " + ex.Message, ex);
			}
		}
		public IWSDataContext NewWSDataContext(IWSIdentity identity, object[] args)
		{
			try
			{
				return InnerNewWSDataContextArgs(identity, args);
			}
			catch ( Exception ex )
			{
				throw new OxOverrideTypeException("InnerNewWSDataContextArgs : " + ex.Message, ex);
			}
		}
	}
}
