/*
 * Passes plug-in setup and identity data from a parent application domain to a child through
 * AppDomain.SetData, and reads it back in the child with GetData. The two sides meet on the string
 * key constants defined here and in OxAppDomainManager, so GetPlugInSetup only finds what
 * SetPlugInSetup wrote earlier into that same domain.
 */
using System;


using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain
{
    #region  InnerMessageHelper --------------------------------------------------------------------------------------------

    internal static class InnerMessageHelper
    {
        /// <summary>
        /// Identifiant message Attribute Plug-In setup
        /// </summary>
        internal const string IdentityRemoteMessage_IsPlugInSetup = "{B1BB977A-AE7D-42B4-BFFC-113B6E76F118}";

        /// <summary>
        /// Identifiant message  Attribut WSIdentity setup
        /// </summary>
        internal const string IdentityRemoteMessage_WSIdentity = "{9BFEE045-320D-4EFD-8C74-FBE725D7BC43}";


        #region AppDomain Plug-In

        /// <summary>
        /// Chooses how the identity reaches the child. With SharingWSIdentity it must be a
        /// MarshalByRefObject, so the child gets a reference to the parent's object. Otherwise an
        /// explicit identity must be serializable and not a MarshalByRefObject, so the child gets
        /// its own copy. The setup object is stored last, only after these checks pass.
        /// </summary>
        internal static void SetPlugInSetup( _IOxAppDomainChild childDomain, IOxPlugInLoaderSetup plugInSetup )
        {
          IWSIdentity identity;
          // This fallback to the current principal's identity matters only in the sharing branch,
          // because the other branch tests plugInSetup.Identity again.
          if (plugInSetup.Identity == null)
            identity = OxSecurityPrincipal.Principal.Identity;
          else
            identity = plugInSetup.Identity; 

          bool isMarshalByRefObject = identity is MarshalByRefObject;
          bool isSerializable = identity != null && identity.GetType().IsSerializable;

          if (plugInSetup.SharingWSIdentity )
          {
            // A null identity also fails here, since null is not a MarshalByRefObject.
            if (!isMarshalByRefObject)
              throw new OxAppDomainSecurityException("IWSIdentity not MarshalByRefObject");
            childDomain._Identity.GetAppDomain().SetData(IdentityRemoteMessage_WSIdentity, identity );
          }
          else
          {
            // Without sharing and without an explicit identity, nothing is stored under the
            // identity key.
            if (plugInSetup.Identity != null)
            {
              if (isMarshalByRefObject)
                throw new OxAppDomainSecurityException("IWSIdentity is MarshalByRefObject && not SharingWSIdentity");

              if (!isSerializable)
                throw new OxAppDomainSecurityException("IWSIdentity not Serializable");

              childDomain._Identity.GetAppDomain().SetData(IdentityRemoteMessage_WSIdentity, identity );
            }
          }

          childDomain._Identity.GetAppDomain().SetData(IdentityRemoteMessage_IsPlugInSetup, plugInSetup );

        }
        
        /// <summary>
        /// Runs in the child domain. When the setup's SetIdentity flag is set, it installs the
        /// identity stored by SetPlugInSetup through OxSecurityPrincipal.SetIdentity.
        /// </summary>
        internal static IOxPlugInLoaderSetup GetPlugInSetup()
        {
            IOxPlugInLoaderSetup result = AppDomain.CurrentDomain.GetData(IdentityRemoteMessage_IsPlugInSetup) as IOxPlugInLoaderSetup;
            if( result.SetIdentity )
                OxSecurityPrincipal.SetIdentity( (IWSIdentity)AppDomain.CurrentDomain.GetData( IdentityRemoteMessage_WSIdentity ) );

            return result;
        }

        #endregion

        /// <summary>
        /// Stores the child's entry assembly name, owner identity and plug-in flag in that
        /// AppDomain's data, under the OxAppDomainManager keys.
        /// </summary>
        internal static void SetIdentityOwnerAppDomain( _IOxAppDomainChild childDomain )
        {
            childDomain._Identity.GetAppDomain().SetData( OxAppDomainManager.IdentityRemoteMessage_EntryAssembly, childDomain.Identity.EntryAssemblyName );
            childDomain._Identity.GetAppDomain().SetData( OxAppDomainManager.IdentityRemoteMessage_OwnerAppDomain, childDomain.Identity.Owner );
            childDomain._Identity.GetAppDomain().SetData( OxAppDomainManager.IdentityRemoteMessage_IsPlugIn, childDomain.Identity.IsPlugIn );
        }
    }

    #endregion ----------------------------------------------------------------------------------------       

}
