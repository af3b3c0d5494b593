/*
 * Creates the server messaging identities for its factory: each one takes its name from the "name"
 * parameter, and the factory asks for cached, reusable instances with no fixed owner.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.MessagingSystems.Utils;
using IxdeNia.Sys.Interfaces;
using Ox.WK32;

namespace Ox.Sys.MessagingSystems
{
    internal sealed class _FactoryIdentityServer : _AbstractFactoryIdentityMessaging
    {

        protected override IOxIdentityMessaging NewIdentity(object owner, System.Collections.Generic.IDictionary<string, IxdeNia.Sys.ITCReflection.IITCKeyValue> in_Params)
        {
            String pName = IdentityMessagingHelper.GetValue<String>("name", in_Params, null, true);
            // The pipe name is derived from pName, so two identities with the same name get the
            // same local pipe name.
            _IdentityMessagingSystem identity = new _IdentityMessagingSystem(pName, WK32NamedPipeHelper.BuildLocalPipeName(pName), -1);
            identity.SetOwner(owner);

            return identity;
        }

        protected override object Owner
        {
            get { return null; }
        }

        protected override ReferenceInstanceClassType ReferenceType
        {
            get { return ReferenceInstanceClassType.ReferenceInstanceClassCache; }
        }

        protected override bool IsReusable
        {
            get
            {
                return true;
            }
        }
    }
}
