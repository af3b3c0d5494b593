/*
 * Assembly-level pairing of an id with a message type, which may be repeated, one pair per
 * attribute; the registry registers each pair when it processes the assembly. The constructor
 * rejects a null type and throws InvalideTypeMessageException for an unauthorized one.
 */
using System;

using Ox.Sys;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxSetIdMessageAttribute : _IdMessageAttribute
    {
        readonly Type typeOfMessage;

        public Type TypeOfMessage
        {
            get
            {
                return this.typeOfMessage;
            }
        }

        public OxSetIdMessageAttribute(String id, Type typeOfMessage)
            : base(id)
        {
            if (typeOfMessage == null)
            {
                throw new OxArgumentNullException("typeOfMessage");
            }

            if (!OxRegisterMessages.InnerIsAuthorizedMessageType(typeOfMessage))
            {
                OxRegisterMessages.ThrowInvalideTypeMessage(id, typeOfMessage);
            }

            this.typeOfMessage = typeOfMessage;
        }
    }

}
