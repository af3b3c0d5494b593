/*
 * Holds subscriber lists for identity-change events and raises them for a fixed sender object.
 * Each event is keyed by its own private object, and the raise methods build arguments only when
 * the matching list has subscribers. BeforeChangeIdentity raises the before event. ChangeIdentity
 * raises the asynchronous list first, then the synchronous one.
 */
using System;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxSecurity
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _WSIdentityEvents : _AsyncEventCrossDomain,IOxWSIdentityEvents
	{
		/// <summary>
		/// Passed as the sender of every raised event; it is fixed at construction.
		/// </summary>
		private object sender;

		/// <summary>
		/// These fresh object instances serve only as distinct keys for AddEvent, RemoveEvent,
		/// Contains and DoEvent. Their identity, not their content, keeps the lists apart.
		/// </summary>
		private readonly object _IdentityChanged = new object();
		private readonly object _AIdentityChanged = new object();
		private readonly object _BeforeIdentityChanged  = new object();

		private readonly object _CheckDataPlugMode = new object();

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public _WSIdentityEvents(object sender)
		{
			this.sender = sender;
		}
		public override bool IsAsyncOperation
		{
			get
			{
				return true;
			}
		}

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void BeforeChangeIdentity(IWSIdentity oldIdentity, IWSIdentity newIdentity)
		{
			IdentityChangedArgs e = null;
			if (Contains(_BeforeIdentityChanged))
			{
				e = new IdentityChangedArgs(oldIdentity, newIdentity);
				DoEvent(sender, _BeforeIdentityChanged, ref e, false);
			}
		}

        
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public void ChangeIdentity(IWSIdentity oldIdentity, IWSIdentity newIdentity)
		{
			IdentityChangedArgs e = null;
			if (Contains(_AIdentityChanged))
			{
				// Each list gets its own IdentityChangedArgs because DoEvent takes the argument by
				// ref. The async list is raised first and is the only call that passes true as the
				// last argument.
				e = new IdentityChangedArgs(oldIdentity, newIdentity);
                DoEvent(sender, _AIdentityChanged, ref e, true);
			}
			if (Contains(_IdentityChanged))
			{
				e = new IdentityChangedArgs(oldIdentity, newIdentity);
                DoEvent(sender, _IdentityChanged, ref e, false);
			}
		}


		public event OxIdentityChangedHandler CheckDataPlugModeChanged
		{
			add
			{
				AddEvent(_CheckDataPlugMode, value);
			}
			remove
			{
				RemoveEvent(_CheckDataPlugMode, value);
			}
		}

		public event OxIdentityChangedHandler BeforeIdentityChanged
		{
			add
			{
				AddEvent(_BeforeIdentityChanged, value);
			}
			remove
			{
				RemoveEvent(_BeforeIdentityChanged, value);
			}
		}
		public event OxIdentityChangedHandler IdentityChanged
		{
			add
			{
				AddEvent(_IdentityChanged, value);
			}
			remove
			{
				RemoveEvent(_IdentityChanged, value);
			}
		}

		public event OxIdentityChangedHandler AsyncIdentityChanged
		{
			add
			{
				AddEvent(_AIdentityChanged, value);
			}
			remove
			{
				RemoveEvent(_AIdentityChanged, value);
			}
		}
	}
}
