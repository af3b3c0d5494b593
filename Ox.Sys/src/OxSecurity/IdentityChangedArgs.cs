/*
 * Immutable event argument carrying the identity before and after a change. Both values are set
 * once by the constructor with no null checks, so either may be null, and neither can change
 * afterwards.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Remoting;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCRemoting;

namespace Ox.Sys.OxSecurity
{
	[Serializable]
	internal class IdentityChangedArgs : ITCMarshalByRefObject,IOxIdentityChangedArgs
	{
        private IWSIdentity _OldIdentity;
        private IWSIdentity _NewIdentity;
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IdentityChangedArgs(IWSIdentity oldIdentity, IWSIdentity newIdentity)
		{
            _OldIdentity = oldIdentity;
            _NewIdentity = newIdentity;
		}
		public IWSIdentity OldIdentity
		{
			get
			{
				return _OldIdentity;
			}
		}

		public IWSIdentity NewIdentity
		{
			get
			{
				return _NewIdentity;
			}
		}
	}
}
