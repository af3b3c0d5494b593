/*
 * Runs one application domain's side of a parent/child hierarchy: it creates child domains or
 * plug-in domains, keeps them in a table, and passes serializable messages between them over a
 * messaging server and client. Initialization has two phases: DoBeginInit creates the plug-in
 * loader, and DoEndInit starts this domain's server, connects it to the owner's server when this
 * is not the entry domain, and then starts the loader. Each new child is added under the lock,
 * announced to the server as a waiting client, and given its messaging identity by a server
 * callback that reads the child being added at that moment. Unloading and disposal detach each
 * child's release guard before disposing it.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Reflection;
using System.Collections.Generic;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.MessagingSystems;
using Ox.Sys.MessagingSystems.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ApplicationDomain.Loader;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Sealed implementation of the domain contracts; the child table, listeners, loader and event
    /// source all live here, and SyncRoot guards child creation and unloading.
    /// </summary>
    [Serializable]
    sealed class OxAppDomain : _OxAppDomain, _IOxAppDomain, IOxAppDomain
    {
        #region AppDomainChild
        /// <summary>
        /// Child domains; entries are added under each child's identity Id, and lookups here use
        /// friendly names, both compared with OxIdentityAppDomain.StringComparer.
        /// </summary>
        Dictionary<string, _IOxAppDomainChild> appDomainChilds;

        /// <summary>
        /// Rejects a null or whitespace name, or one already used as a key in the table, before any
        /// AppDomain is created.
        /// </summary>
        void CheckFriendlyName(string friendlyName)
        {
            if (STRUtils.IsNullOrWhiteSpace(friendlyName))
            {
                throw new OxArgumentNullException("friendlyName");
            }

            if (appDomainChilds.ContainsKey(friendlyName))
            {
                throw new DuplicateAppDomainChildException(friendlyName); 
            }
        }

        #region Friends
        /// <summary>
        /// Child being built by InnerNewAppDomainChild; it is non-null only inside that method's
        /// try block, and Server_OnBuildIdentityClient reads it.
        /// </summary>
        _IOxAppDomainChild _LastAddingChild;

        /// <summary>
        /// Handler attached to each registered child's ExpliciteDisposed, so a child that disposes
        /// itself while still registered makes this throw; controlled unloads detach it first.
        /// </summary>
        void AppDomainChild_UnauthorizedReleaseException(object sender, EventArgs e)
        {
            throw new UnauthorizedReleaseException("Sender : " + sender.GetType().FullName + ", this : " + GetType().FullName);
        }

        /// <summary>
        /// Connection to the owner domain's server; it is created only for domains that are not the
        /// entry domain and is what InnerSendMessageOwner sends through.
        /// </summary>
        _OxClientListener clientListener;

        /// <summary>
        /// Messages arriving from children and from the owner both go to the same DoEvent dispatch.
        /// </summary>
        void Server_OnMessageListener(object sender, IMessageListenerArgs args)
        {
            DoEvent(args);
        }

        void Client_OnMessageListener(object sender, IMessageListenerArgs args)
        {
            DoEvent(args);
        }

        /// <summary>
        /// Raised by the server when a waiting client connects; builds the client identity from the
        /// server name and the Id of the child in _LastAddingChild, then stores it on the child so
        /// InnerSendMessageChild can address it later.
        /// </summary>
        void Server_OnBuildIdentityClient(object sender, IMessagingSystemArgs args)
        {
            args.IdentityClient = new _OxIdentityAppDomainServerMessage(null, IdentityMessagingHelper.NewLocalClientIdentity(null, args.IdentityServer.Name, _LastAddingChild._Identity.Id));
            _LastAddingChild.IdentityMessaging = args.IdentityClient;
        }

        /// <summary>
        /// Present only when this domain's identity is a plug-in; created in DoBeginInit and
        /// finalized in ExpliciteDispose.
        /// </summary>
        IOxPlugInLoader loader;

        /// <summary>
        /// Stop comes before Finalization, both for the owner identity, and the loader is dropped
        /// after them.
        /// </summary>
        void DoFinalizeLoader()
        {
            if (Identity.IsPlugIn)
            {
                loader.Stop(Identity.Owner);
                loader.Finalization(Identity.Owner);
                loader = null;
            }
        }

        void DoInitializationLoader()
        {
            if (Identity.IsPlugIn)
            {
                loader.Initialization(Identity.Owner);
                loader.Run(Identity.Owner);
            }
        }

        void DoCreateLoaler()
        {
            if (Identity.IsPlugIn)
            {
                loader = new OxPlugInLoader(Identity, InnerMessageHelper.GetPlugInSetup());
            }
        }

        /// <summary>
        /// Order matters: children are unhooked and disposed first, then the table, the owner
        /// connection, the loader and the events; the base dispose runs in finally even if one of
        /// these steps throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                foreach (KeyValuePair<string, _IOxAppDomainChild> v in appDomainChilds)
                {
                    // Detaching first keeps a child's own dispose from reaching the release guard.
                    Init_IOxAppDomainChild(v.Value, false);
                    v.Value.Dispose();
                }

                appDomainChilds.Clear();
                appDomainChilds = null;

                ClassUtils.FreeAndNull(ref clientListener);
                DoFinalizeLoader();
                events.Dispose();
                events = null;
            }
            finally
            {
                base.ExpliciteDispose ();
            }
        }

        /// <summary>
        /// Takes its identity from OxAppDomainManager.CurrentIdentity, so the manager must have set
        /// it before construction.
        /// </summary>
        internal OxAppDomain() : base((_IOxIdentityAppDomain)OxAppDomainManager.CurrentIdentity)
        {
            appDomainChilds = new Dictionary<string, _IOxAppDomainChild>(OxIdentityAppDomain.StringComparer);
            events = new _OxAppDomainEvents(this);
        }

        void Init_IOxAppDomainChild(_IOxAppDomainChild child, bool enable)
        {
            if (enable)
            {
                child.ExpliciteDisposed += AppDomainChild_UnauthorizedReleaseException;
                return;
            }

            child.ExpliciteDisposed -= AppDomainChild_UnauthorizedReleaseException;
        }

        /// <summary>
        /// Under the lock, the child is removed and unhooked before the unload event fires and
        /// before it is disposed; the cast requires an instance that also implements
        /// _IOxAppDomainChild.
        /// </summary>
        public void UnLoadAppDomain(IOxAppDomainChild appDomainChild)
        {
            lock (SyncRoot)
            {
                _IOxAppDomainChild x = (_IOxAppDomainChild)appDomainChild;
                appDomainChilds.Remove(x._Identity.Id);
                Init_IOxAppDomainChild(x, false);
                // The unload event receives the child setup's FilePlugIn and no evidence.
                events.DoOnUnLoadPlugIn(appDomainChild.GetSetup().FilePlugIn, null, appDomainChild.GetSetup());
                x.Dispose();
            }
        }

        protected override void DoBeginInit()
        {
            DoCreateLoaler();
        }

        protected override void DoEndInit()
        {
            // The messaging server built by NewListener is started here; children connect to it
            // as clients.
            if (ServerStarted)
            {
                // Handlers are attached after Start, so only server events raised from then on
                // reach this domain.
                Listener.Start();
                _OxServerListener OurListener = (_OxServerListener)Listener;
                OurListener.Server.OnBuildIdentityClient += Server_OnBuildIdentityClient;
                OurListener.Server.OnMessageListener += Server_OnMessageListener;
            }

            // The entry domain has no owner, so only a domain below it opens a client to its
            // owner's server.
            if (ServerStarted && (!Identity.IsEntryAppDomain))
            {
                clientListener = new _OxClientListener
                    (
                     _Identity,
                     MessagingSystems.OxMessagingRunTime.Clients.NewClient(new _OxIdentityAppDomainServerMessage(null, _Identity._Owner))
                    );
                clientListener.Client.OnMessageListener += Client_OnMessageListener;
                clientListener.Start();
            }

            // The plug-in loader starts last, once both the server and the owner link exist.
            DoInitializationLoader();
        }

        /// <summary>
        /// Called by the base class to build this domain's listener; the server gets its settings
        /// from _SettingServer for this identity.
        /// </summary>
        protected override _OxMessageListener NewListener()
        {
            return new _OxServerListener(_Identity, MessagingSystems.OxMessagingRunTime.Servers.NewServer(new _SettingServer(_Identity)));
        }

        /// <summary>
        /// True once the base class has a listener, so it reflects whether NewListener ran and not
        /// whether Start was called.
        /// </summary>
        public override bool ServerStarted
        {
            get { return Listener != null; }
        }
        #endregion

        #region InnerLoader

        /// <summary>
        /// A prebuilt message is accepted only if its Id equals this domain's identity Id; any
        /// other Id, or null, is rejected before sending.
        /// </summary>
        void CheckMessage(IOxAppDomainMessage message)
        {
            if (message == null)
            {
                throw new OxArgumentNullException("message");
            }

            if (message.Id != _Identity.Id)
            {
                throw new OxAppDomainException("Security Error");
            }
        }

        /// <summary>
        /// Uses clientListener, which exists only in a domain that is not the entry domain.
        /// </summary>
        void InnerSendMessageOwner(IOxAppDomainMessage message)
        {
            clientListener.Client.SendMessage(message);
        }

        /// <summary>
        /// Addresses the child by the messaging identity set when it connected in
        /// Server_OnBuildIdentityClient.
        /// </summary>
        void InnerSendMessageChild(_IOxAppDomainChild appDomainChild, IOxAppDomainMessage message)
        {
            IOxIdentityMessaging identity = appDomainChild.IdentityMessaging;
            Server.Server.SendMessage(identity, message);
        }
        #endregion

        [Browsable(false)]
        public _OxServerListener Server
        {
            get { return (_OxServerListener)Listener; }
        }

        /// <summary>
        /// Wraps data for identitySendTo. Data must be non-null because GetType is called on it,
        /// and its type must be marked serializable. The message type Id comes from
        /// OxRegisterMessages.GetId.
        /// </summary>
        _IOxAppDomainMessage NewAppDomainMessage(IOxIdentityAppDomain identitySendTo, object data, bool releaseData)
        {
            Type type = data.GetType();

            if (!type.IsSerializable)
            {
                throw new DataNotSerializableException("data : " + data.ToString() + " --> " + type.FullName);
            }

            string I = OxRegisterMessages.GetId(data, true);

            return new OxAppDomainMessage(this, identitySendTo, I, data, releaseData);
        }

        /// <summary>
        /// Looks the child up by friendly name; a missing key and a null entry give the same "not
        /// found" error, and the message is checked only after the child is found.
        /// </summary>
        public void SendMessage(string friendlyName, IOxAppDomainMessage message)
        {
            if (STRUtils.IsNullOrWhiteSpace(friendlyName))
            {
                throw new OxArgumentException("friendlyName not defined");
            }

            _IOxAppDomainChild child;
            if (!appDomainChilds.TryGetValue(friendlyName, out child) || child == null)
            {
                throw new OxAppDomainException("not found " + friendlyName); 
            }

            CheckMessage(message);
            InnerSendMessageChild(child, message);
        }

        /// <summary>
        /// Builds a new message addressed to the child's identity, so the caller supplies only
        /// data.
        /// </summary>
        public void SendMessage(string friendlyName, object data, bool releaseData)
        {
            if (STRUtils.IsNullOrWhiteSpace(friendlyName))
            {
                throw new OxArgumentException("friendlyName not defined");
            }

            _IOxAppDomainChild child;
            if (!appDomainChilds.TryGetValue(friendlyName, out child) || child == null)
            {
                throw new OxAppDomainException("not found " + friendlyName); 
            }

            InnerSendMessageChild(child, NewAppDomainMessage(child.Identity, data, releaseData));
        }

        /// <summary>
        /// Here the message check runs before the child lookup, which uses the child's FriendlyName
        /// as the key.
        /// </summary>
        public void SendMessage(IOxAppDomainChild appDomainChild, IOxAppDomainMessage message)
        {
            CheckMessage(message);

            if (appDomainChilds.ContainsKey(appDomainChild.Identity.FriendlyName) == false)
            {
                throw new OxAppDomainException("not found " + appDomainChild.Identity.FriendlyName);
            }

            InnerSendMessageChild((_IOxAppDomainChild)appDomainChild, message);
        }

        public void SendMessage(IOxAppDomainChild appDomainChild, object data, bool releaseData)
        {
            if (appDomainChilds.ContainsKey(appDomainChild.Identity.FriendlyName) == false)
            {
                throw new OxAppDomainException("not found " + appDomainChild.Identity.FriendlyName);
            }

            InnerSendMessageChild((_IOxAppDomainChild)appDomainChild, NewAppDomainMessage(appDomainChild.Identity, data, releaseData));
        }

        public void SendMessageOwner(IOxAppDomainMessage message)
        {
            CheckMessage(message);
            InnerSendMessageOwner(message);
        }
 
        /// <summary>
        /// Only this overload checks data for null, before building a message addressed to
        /// Identity.Owner.
        /// </summary>
        public void SendMessageOwner(object data, bool releaseData)
        {
            if (data == null)
            {
                throw new OxArgumentNullException("data");
            }

            InnerSendMessageOwner(NewAppDomainMessage(Identity.Owner, data, releaseData));
        }

        /// <summary>
        /// Routes upward when the target equals this domain's owner; otherwise the target must be a
        /// child registered under its friendly name. In the entry domain the owner branch is never
        /// taken.
        /// </summary>
        public void SendMessage(IOxIdentityAppDomain identity, object data, bool releaseData)
        {
            if (identity == null)
            {
                throw new OxArgumentException("identity");
            }

            if (!Identity.IsEntryAppDomain && Identity.Owner.Equals(identity))
            {
                InnerSendMessageOwner(NewAppDomainMessage(identity, data, releaseData));
                return;
            }

            _IOxAppDomainChild c;
            if (!appDomainChilds.TryGetValue(identity.FriendlyName, out c) || c == null)
            {
                throw new OxAppDomainException("not found " + identity.FriendlyName);
            }

            InnerSendMessageChild(c, NewAppDomainMessage(identity, data, releaseData));
        }

        /// <summary>
        /// Builds a separate message for each child, addressed to that child's identity; an
        /// exception while sending to one child ends the loop, so the children after it get
        /// nothing.
        /// </summary>
        public void SendAll(object data, bool releaseData)
        {
            foreach (KeyValuePair<string, _IOxAppDomainChild> v in appDomainChilds) 
            {
                InnerSendMessageChild(v.Value, NewAppDomainMessage(v.Value.Identity, data, releaseData));
            }
        }

        _OxAppDomainEvents events;

        public IOxAppDomainEvents Events
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return events; }
        }

        #region InnerLoadPlugIn
        /// <summary>
        /// Throws for a domain that is not a plug-in, rather than returning null.
        /// </summary>
        public override IOxPlugInLoader PlugInLoader 
        { 
            get
            {
                if (!Identity.IsPlugIn)
                {
                    throw new OxPlugInLoaderNotLoadedException(Identity.FriendlyName);
                }

                return loader;
            }
        }

        /// <summary>
        /// Reads the assembly name from the file before anything else, so a missing or unreadable
        /// file throws before the load event fires. An error from the load event cancels the load
        /// and is returned as an empty result. The domain is then created under
        /// plugInSetup.ApplicationName. An exception from CreateDomain is not caught here and
        /// leaves the method, and the using block disposes the event result on every path.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        IDataResult<IOxAppDomainChild> InnerLoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            AssemblyName entryAssembly = AssemblyName.GetAssemblyName(filePlugIn);
            using (IResult r = events.DoOnLoadPlugIn(filePlugIn, securityInfo, plugInSetup))
            {
                if (ResultServiceHelper.IsError(r))
                {
                    return ResultServiceHelper.NewDataResultEmpty<IOxAppDomainChild>(r);
                }

                System.AppDomain child = System.AppDomain.CreateDomain
                    (
                        plugInSetup.ApplicationName,
                        securityInfo,
                        OxPlugInLoaderHelper.CreateAppDomainSetup(filePlugIn, plugInSetup)
                    );

                IDataResult<IOxAppDomainChild> Result = null;

                try
                {
                    Result = InnerNewAppDomainChild(entryAssembly, plugInSetup, child);
                    if (!Result.IsError)
                    {
                        // The after-load event fires only for a successful result; if it throws,
                        // the catch below turns that result into an error.
                        events.DoOnAfterLoadPlugIn(Result.Data, filePlugIn, securityInfo, plugInSetup);
                    }
                }
                catch (Exception e)
                {
                    // InnerNewAppDomainChild itself may throw, before any result exists.
                    if (Result == null)
                        Result = ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(e.Message, e);
                    else
                        Result.SetResult(ResultServiceHelper.NewError(new string[] { e.Message }));
                }

                return Result;
            }
        }


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, IOxPlugInLoaderSetup plugInSetup)
        {
            return LoadPlugIn(filePlugIn, null,  plugInSetup);
        }

        /// <summary>
        /// Requires a setup with a non-blank ApplicationName, which becomes the domain name and is
        /// checked for duplicates before loading.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            if (plugInSetup == null)
            {
                throw new OxArgumentNullException("plugInSetup");
            }

            if (STRUtils.IsNullOrWhiteSpace(plugInSetup.ApplicationName))
            {
                throw new OxArgumentException("plugInSetup.ApplicationName not defined");
            }

            CheckFriendlyName(plugInSetup.ApplicationName);
            return InnerLoadPlugIn(filePlugIn, securityInfo, plugInSetup);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, string filePlugIn)
        {
            return LoadPlugIn(friendlyName, null, filePlugIn);
        }

        /// <summary>
        /// Builds a default plug-in setup from the friendly name and the file.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, Evidence securityInfo, string filePlugIn)
        {
            CheckFriendlyName(friendlyName);
            return InnerLoadPlugIn(filePlugIn, securityInfo, OxPlugInLoaderHelper.DefaultPlugInSetup(friendlyName, filePlugIn));
        }

        #endregion

        #region New Child

        /// <summary>
        /// These overloads fall back to the current identity's entry assembly and to null evidence
        /// and setup where they are not given.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName)
        {
            return NewAppDomainChild(friendlyName, Identity.EntryAssemblyName, null, null);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName, Evidence securityInfo, AppDomainSetup info)
        {
            return NewAppDomainChild(friendlyName, Identity.EntryAssemblyName, securityInfo, info);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName, AssemblyName entryAssembly, Evidence securityInfo, AppDomainSetup info)
        {
            return NewAppDomainChild(friendlyName, entryAssembly, null, securityInfo, info);
        }

        /// <summary>
        /// Runs under SyncRoot, so only one child is built at a time and _LastAddingChild stays
        /// unambiguous for the identity callback. Steps: cancel any leftover waiting client, create
        /// the child, BeginInit, add it to the table, announce a waiting client, attach the release
        /// guard, then EndInit and Run. Failures are returned as error results, not thrown; only a
        /// null domain throws.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        IDataResult<IOxAppDomainChild> InnerNewAppDomainChild(AssemblyName entryAssembly, IOxPlugInLoaderSetup plugInSetup, System.AppDomain child)
        {
            if (child == null)
            {
                throw new OxArgumentNullException("child");
            }

            lock (SyncRoot)
            {
                // Clears a waiting slot left by an earlier attempt, so the next client to connect
                // is matched to this child.
                if (ServerStarted && Server.Server.IsWaiting)
                {
                    Server.Server.CancelWaitingClient();
                }

                _LastAddingChild = new OxAppDomainChild(child, entryAssembly, plugInSetup, _Identity);

                try
                {
                    _LastAddingChild.BeginInit();
                    appDomainChilds.Add(_LastAddingChild._Identity.Id, _LastAddingChild);
                
                    if (ServerStarted)
                    {
                        // Registered after the table entry exists, so the identity callback finds
                        // a child in _LastAddingChild.
                        Server.Server.AddWaitingClient();
                    }

                    Init_IOxAppDomainChild(_LastAddingChild, true);
                    _LastAddingChild.EndInit();
                    _LastAddingChild.Run();
                
                    return ResultServiceHelper.NewDataResultOk<IOxAppDomainChild>(_LastAddingChild, false);
                }
                catch (Exception e)
                {
                    // Rollback mirrors the setup: cancel the waiting client, remove the entry
                    // stored under the created domain's FriendlyName, detach the guard, and free
                    // the child.
                    if (ServerStarted && Server.Server.IsWaiting)
                    {
                        Server.Server.CancelWaitingClient();
                    }

                    string entryAssemblyName = child.FriendlyName;

                    if (appDomainChilds.ContainsKey(entryAssemblyName))
                    {
                        appDomainChilds.Remove(entryAssemblyName);
                    }

                    Init_IOxAppDomainChild(_LastAddingChild, false);
                    ClassUtils.FreeAndNull(ref _LastAddingChild);

                    // The innermost exception gives the message, prefixed with the domain name;
                    // for example a domain "Calc" whose inner error says "boom" yields "Calc:
                    // boom".
                    Exception oe = OxErrorHelper.FindInnerException(e);
                    string message = entryAssemblyName + ": " + oe.Message;
                    return ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(message, new NewAppDomainChildException(message, oe)); 
                }
                finally
                {
                    // Cleared on every path so a later server callback cannot reach a child that
                    // was finished or freed.
                    _LastAddingChild = null;
                }
            }
        }

        /// <summary>
        /// Checks the name before CreateDomain, so a duplicate name never creates a domain.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName, AssemblyName entryAssembly, IOxPlugInLoaderSetup plugInSetup , Evidence securityInfo, AppDomainSetup info)
        {
            CheckFriendlyName(friendlyName);
            return InnerNewAppDomainChild(entryAssembly, plugInSetup, System.AppDomain.CreateDomain(friendlyName, securityInfo, info));
        }
        #endregion

        /// <summary>
        /// Lookup goes through the table indexer, which throws KeyNotFoundException for an unknown
        /// name before anything is unloaded.
        /// </summary>
        public void UnLoadAppDomain(IOxIdentityAppDomain identity)
        {
            UnLoadAppDomain(GetAppDomainChild(identity));
        }

        public void UnLoadAppDomain(string friendlyName)
        {
            UnLoadAppDomain(GetAppDomainChild(friendlyName));
        }

        [Browsable(false)]
        public int Count
        {
            get { return appDomainChilds.Count; }
        }

        public bool IsLoad(string friendlyName)
        {
            return appDomainChilds.ContainsKey(friendlyName);
        }

        public bool IsLoad(IOxIdentityAppDomain identity)
        {
            return appDomainChilds.ContainsKey(identity.FriendlyName);
        }

        public IOxAppDomainChild GetAppDomainChild(IOxIdentityAppDomain identity)
        {
            return appDomainChilds[identity.FriendlyName];
        }

        public IOxAppDomainChild GetAppDomainChild(string friendlyName)
        {
            return appDomainChilds[friendlyName];
        }

        [ITCDisplayValueExpandableObjectConverter("Childs")]
        [TypeConverter(typeof(ITCPolymorphArrayConverter))]
        public IOxAppDomainChild[] Domains
        {
            // Returns a copied array, so later loads or unloads do not change an array already
            // handed out.
            get { return CollectionUtils.CopyToArray<IOxAppDomainChild>(appDomainChilds.Values); }
        }

        /// <summary>
        /// Linear scan over all children by assembly Id; stops at the first match.
        /// </summary>
        public bool IsLoad(Guid assemblyId)
        {
            foreach (var v in appDomainChilds.Values)
            {
                if (v.Identity.AssemblyId == assemblyId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts every child whose identity has this assembly Id; for example, three children with
        /// two sharing the Id give 2.
        /// </summary>
        public int CountLoadedAssembly(Guid assemblyId)
        {
            int result = 0;

            foreach (var v in appDomainChilds.Values)
            {
                if (v.Identity.AssemblyId == assemblyId)
                {
                    result++;
                }
            }

            return result;
        }

        #region _IOxAppDomain
        /// <summary>
        /// Explicit interface member that hands back the same server listener as the public Server
        /// property.
        /// </summary>
        _IOxServerListener _IOxAppDomain.Server
        {

            get { return Server; }
        }
        #endregion 
        #endregion
    }
}
