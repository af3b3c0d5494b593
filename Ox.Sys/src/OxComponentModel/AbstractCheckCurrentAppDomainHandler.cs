/*
 * Template for handlers that validate the current application domain when it starts and clean up
 * when it ends. Initialize runs the subclass check, which returns an IResult: an error result
 * becomes an OxTechnicalException built from BuildMessage and GetInnerException, and a successful
 * result is released. Finalize runs the subclass cleanup and rewraps any exception with the
 * handler's type name. GetIdentity takes the identity from the sender when it is an app-domain
 * context and otherwise from the current domain, and both version helpers reach the owner's entry
 * assembly through it.
 */
using System;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// <b> Ox.Sys.OxComponentModel.AbstractCheckCurrentAppDomainHandler</b><br />
    /// Abstract Check Current Application Domain Handler
    /// </summary>
    [Serializable]
    public abstract class AbstractCheckCurrentAppDomainHandler : OxObject, IOxAppDomainHandler
    {
        protected abstract void DoFinalize(object sender);
        protected abstract IResult DoInitializeAndCheckAppDomain(object sender);

        protected virtual string BuildMessage(object sender, IResult result)
        {
            return result.ErrorDetails;
        }

        protected virtual Exception GetInnerException(object sender, IResult result)
        {
            // Returns null when the result carries no exception; otherwise the error is wrapped so
            // it can travel serialized as the inner exception.
            if (result.Error == null)
                return null;
            else
                return ModelException.OxErrorHelper.WrapExceptionToSerialize(result.Error, true);
        }

        /// <summary>
        /// Throwing erreur
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void ThrowError(object sender, IResult result)
        {
            throw new ModelException.OxTechnicalException(BuildMessage(sender, result), GetInnerException(sender, result));
        }

        protected Version GetFileVersionOwner(object sender)
        {
            IOxIdentityAppDomain identity = GetIdentity(sender);
            if (identity != null && identity.Owner != null)
            {
                // CodeBase holds a file URI, and LocalPath turns it into a local file system path
                // before the file version is read. new Version throws if the returned string
                // cannot be parsed as a version.
                Uri uri = new System.Uri(identity.Owner.EntryAssemblyName.CodeBase);
                string path = uri.LocalPath;
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(path))
                    return new Version(FilesUtils.GetFileVersion(path));
            }
            return null;
        }

        protected Version GetAssemblyVersionOwner(object sender)
        {
            IOxIdentityAppDomain identity = GetIdentity(sender);
            if (identity != null && identity.Owner != null)
            {
                // The assembly version from the AssemblyName, which can differ from the file
                // version read above; null when there is no identity or no owner.
                return identity.Owner.EntryAssemblyName.Version;
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void InnerCheckAppDomain(object sender)
        {
            IResult result = DoInitializeAndCheckAppDomain(sender);
            // Only a successful result is freed here; an error result is handed to ThrowError,
            // which always throws in the default implementation.
            if (ResultServiceHelper.IsError(result))
                ThrowError(sender, result);
            else
                ClassUtils.FreeAndNull(ref result);
        }

        protected virtual IOxIdentityAppDomain GetIdentity(object sender)
        {
            if (sender is IOxAppDomainContext)
                return ((IOxAppDomainContext)sender).IdentityAppDomain;
            else
                return OxAppDomainManager.CurrentIdentity;
        }

        #region IIOxAppDomainHandler

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Initialize(object sender)
        {
            InnerCheckAppDomain(sender);
        }

        public void Finalize(object sender)
        {
            try
            {
                DoFinalize(sender);
            }
            catch (Exception e)
            {
                // The message is prefixed with the concrete handler type, and the inner exception
                // comes from FindInnerException instead of being the caught exception itself.
                throw new OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + e.Message, ModelException.OxErrorHelper.FindInnerException(e));
            }
        }

        #endregion
    }
}
