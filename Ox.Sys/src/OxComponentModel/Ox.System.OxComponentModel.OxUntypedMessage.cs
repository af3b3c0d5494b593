/*
 * A message that carries only an id and no payload.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    [NoRegisterType]
    [UnauthorizedRegistrationMessage]
    public struct OxUntypedMessage
        : _IOxUntypedMessage, _GetIdMessage
    {
        readonly string id;

        public string Id
        {
            get
            {
                return id;
            }
        }


        public OxUntypedMessage(string id)
        {
            // Null, empty or whitespace ids are rejected; default(OxUntypedMessage) bypasses this
            // constructor and has a null Id.
            if (STRUtils.IsNullOrWhiteSpace(id))
                throw new OxArgumentException("id not defined!");
            this.id = id;
        }
    }
}
