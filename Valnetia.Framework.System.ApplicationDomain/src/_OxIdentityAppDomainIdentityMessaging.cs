/*
 * Wraps an IOxIdentityMessaging and forwards its name, server, buffer size, result, comparison and
 * copy members to it, adding a context formatter for message serialization and a reference to an
 * owner object. Subclasses decide how the wrapped identity is built. One constructor builds it
 * through BuildIdentityMessaging and formats for cross-AppDomain transfer; the other wraps an
 * existing identity and formats with a Clone context. Disposal frees both the wrapped identity and
 * the formatter.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.ITCRuntime.ITCSerialization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;


namespace Ox.Sys.ApplicationDomain
{
    internal abstract class _OxIdentityAppDomainIdentityMessaging : ITCObject, _IIdentityAppDomainIdentityMessaging
    {
        /// <summary>
        /// Freed in ExpliciteDispose through FreeClassInstance, so the wrapper disposes the
        /// identity it was given or built.
        /// </summary>
        private IOxIdentityMessaging identityMessaging;
        private IITCContextFormatter contextFormatter;
        /// <summary>
        /// Not serialized, so a deserialized copy has no owner and its ReferenceType reads
        /// Reference.
        /// </summary>
        [NonSerialized]
        private object owner;

        /// <summary>
        /// Called from the base constructor before the subclass constructor body runs, so
        /// implementations must not depend on fields the subclass sets in its own constructor.
        /// </summary>
        protected abstract IOxIdentityMessaging BuildIdentityMessaging(_IOxIdentityAppDomain owner);

        protected override void ExpliciteDispose()
        {
            try
            {
                this.FreeClassInstance(this.identityMessaging);
                ClassUtils.FreeAndNull<IITCContextFormatter>(ref this.contextFormatter);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// The owner identity only feeds BuildIdentityMessaging; the object stored as Owner is
        /// ownerInstance, and the formatter uses the CrossAppDomain streaming state.
        /// </summary>
        protected _OxIdentityAppDomainIdentityMessaging(object ownerInstance, _IOxIdentityAppDomain owner)
        {
            this.identityMessaging =  
                this.BuildIdentityMessaging(owner);

            this.contextFormatter =
                new ITCRemoteContextFormatter(StreamingContextStates.CrossAppDomain) ;
                    this.owner = ownerInstance;
        }

        /// <summary>
        /// Wraps an identity that already exists; its formatter uses the Clone streaming state
        /// instead of CrossAppDomain.
        /// </summary>
        protected _OxIdentityAppDomainIdentityMessaging(object owner, IOxIdentityMessaging identity)
        {
            this.contextFormatter =
                new ITCRemoteContextFormatter(StreamingContextStates.Clone);

            this.identityMessaging = identity;
           
            this.owner = owner;
        }

       

        #region IIdentityAppDomainIdentityMessaging Membres

        public IITCContextFormatter MessageFormatter
        {
            get { return this.contextFormatter; }
        }

        public string ServerName
        {
            get { return this.identityMessaging.ServerName; }
        }

        public string Name
        {
            get { return this.identityMessaging.Name; }
        }

        public int BufferSize
        {
            get { return this.identityMessaging.BufferSize; }
        }

        public IResult Result
        {
            get { return this.identityMessaging.Result; }
        }

        public bool IsError
        {
            get { return this.identityMessaging.IsError; }
        }

        public bool IsOk
        {
            get { return this.identityMessaging.IsOk; }
        }

        public bool IsWarning
        {
            get { return this.identityMessaging.IsWarning; }
        }

        public string Id
        {
            get { return this.identityMessaging.Id; }
        }

        /// <summary>
        /// Comparison and equality are forwarded unchanged; obj or other is passed as it is, not
        /// unwrapped.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.identityMessaging.CompareTo(obj);
        }

        public bool Equals(IOxIdentityMessaging other)
        {
            return this.identityMessaging.Equals(other);
        }

        public int CompareTo(IOxIdentityMessaging other)
        {
            return this.identityMessaging.CompareTo(other);
        }

        public object Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Owner while an owner object is held, Reference otherwise.
        /// </summary>
        public ReferenceInstanceClassType ReferenceType
        {
            get { return this.owner != null ? ReferenceInstanceClassType.Owner : ReferenceInstanceClassType.Reference; }
        }

        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the wrapped identity's copy, not a copy of this wrapper.
        /// </summary>
        public IResult GetCopy()
        {
            return this.identityMessaging.GetCopy();
        }

        #endregion
    }
}
