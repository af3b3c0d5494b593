/*
 * Keeps a registry of data-context factories, each keyed by the context Type it produces, and
 * creates extended contexts through an abstract hook. The protected Inner methods add, look up,
 * extract or remove factories. NewWSDataContext finds the factory for a key and delegates creation
 * to it, turning failures into OxTechnicalException. Members marked Synchronized lock on this
 * instance. Disposal disposes every registered factory before the base disposal runs.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity
{
	[Serializable]
	public abstract class AbstractFactoryWSDataContextExtended : OxObject, IFactoryWSDataContextExtended, IITCSyncClasse
	{
		/// <summary>
		/// Maps each Type to its IFactoryWSDataContext. Reading a key that is not registered yields
		/// null, as Hashtable does.
		/// </summary>
		private Hashtable factories;
		protected override void ExpliciteDispose()
		{
			try
			{
				// Runs first so the registered factories are disposed while this object is still
				// intact. The finally makes sure base disposal happens even if one of the
				// factories throws.
				InnerClear();
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		protected abstract IWSDataContextExtended InnerNewWSDataContextExtended(IWSIdentity identity);
		[MethodImpl(MethodImplOptions.Synchronized)]
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected void InnerAddFactory(IFactoryWSDataContext factory)
		{
			// Indexer assignment silently replaces a factory already registered under the same
			// Type, where Hashtable.Add would throw.
			factories[factory.Id] = factory;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected void InnerRemoveFactory(Type key)
		{
			IFactoryWSDataContext registeredElement = InnerGetFactoryWSDataContext(key);
			factories.Remove(registeredElement.Id);
			// Unlike InnerExtractFactoryWSDataContext, the removed factory is passed to
			// FreeAndNull instead of being returned to the caller.
			ClassUtils.FreeAndNull(ref registeredElement);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected IFactoryWSDataContext InnerGetFactoryWSDataContext(Type key)
		{
			return (IFactoryWSDataContext)factories[key];
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected IFactoryWSDataContext InnerExtractFactoryWSDataContext(Type key)
		{
			IFactoryWSDataContext registeredElement = InnerGetFactoryWSDataContext(key);
			factories.Remove(registeredElement.Id);
			// The factory leaves the table without being disposed, so the caller now owns it and
			// InnerClear will no longer reach it.
			return registeredElement;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected void InnerClear()
		{
			// Values are disposed before the table is emptied, because after Clear they could no
			// longer be reached.
			CollectionUtils.DisposeAll(factories.Values);
			factories.Clear();
		}
		protected AbstractFactoryWSDataContextExtended()
		{
			factories = new Hashtable();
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
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public IWSDataContextExtended NewWSDataContextExtended(IWSIdentity identity)
		{
			// The identity check runs outside the try. A null or proxy identity therefore surfaces
			// as its own exception instead of being rewrapped as OxOverrideTypeException.
			CheckIdentity(identity);
			try
			{
				return InnerNewWSDataContextExtended(identity);
			}
			catch ( Exception ex )
			{
				throw new OxOverrideTypeException("InnerNewWSDataContextExtended : " + ex.Message, ex);
			}
		}
		public IFactoryWSDataContext GetFactoryWSDataContext(System.Type key)
		{
			return InnerGetFactoryWSDataContext(key);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWSDataContext NewWSDataContext(IWSIdentity identity, Type key)
		{
			IFactoryWSDataContext factoryWSDataContext = InnerGetFactoryWSDataContext(key);
			try
			{
				return factoryWSDataContext.NewWSDataContext(identity);
			}
			catch (ArgumentNullException ex)
			{
				// An ArgumentNullException is reported as "Not found " followed by the key's full
				// name. Any other exception becomes OxTechnicalException carrying its own message.
				throw new OxTechnicalException("Not found " + key.FullName,ex);
			}
			catch (Exception ex)
			{
				throw new OxTechnicalException(ex.Message, ex);
			}
		}
		public object SyncRoot
		{
			get { return factories.SyncRoot; }
		}

		public bool IsSynchronized
		{
			get { return true; }
		}
		public IWSDataContext NewWSDataContext(IWSIdentity identity, Type key, object[] args)
		{
			IFactoryWSDataContext factoryWSDataContext = InnerGetFactoryWSDataContext(key);
			try
			{
				return factoryWSDataContext.NewWSDataContext(identity, args);
			}
			catch ( ArgumentNullException ex )
			{
				throw new OxTechnicalException("Not found " + key.FullName, ex);
			}
			catch ( Exception ex )
			{
				throw new OxTechnicalException(ex.Message, ex);
			}
		}
	}
}
