/*
 * Wraps a value of T together with its registered message id and type. The public constructor and
 * the lazy TypeOfMessage getter look up the id for T in OxRegisterMessages. The internal
 * constructors and NewIdMessage instead take an explicit id, which must be registered and whose
 * type must be untyped, and any failure in either path becomes a NullableMessageException.
 * Equality, hashing and text follow the wrapped value, and an empty message behaves like null.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using System.ComponentModel;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    [NoRegisterType()]
    [UnauthorizedRegistrationMessage()]
    public struct OxMessage<T>
        : IOxMessage<T>, IOxMessage, _GetIdMessage, _IOxMessage
    {
        Type typeOfMessage;
        T value;
        string id;
        bool hasValue;

        private void CheckValue()
        {
            // The runtime type must equal the message type exactly: an OxMessage<object> holding a
            // string fails, because string is not object.
            if (hasValue && !this.value.GetType().Equals(typeOfMessage))
                throw new RegisterMessagesException("incoherent type and Id");
        }

        private void InitIdMessage(string idUntypedMessage, Type typeOfT)
        {
            try
            {
                this.typeOfMessage = typeOfT;

                if (idUntypedMessage == null)
                {
                    // Without an id, T must pass the user-message check and its id is taken from
                    // the registry.
                    OxRegisterMessages.IsUserMessageType(typeOfMessage, true);
                    this.id = OxRegisterMessages.GetId(typeOfMessage, true);
                }
                else
                {
                    // An explicit id is refused unless typeOfT is itself an untyped message type,
                    // and the id must already be registered.
                    if (!OxRegisterMessages.IsUntypedMessage(typeOfMessage))
                        throw new OxInvalidCastException(typeOfMessage.FullName + " not UntypedMessage");

                    OxRegisterMessages.IsRegistered(idUntypedMessage, true);
                    this.id = idUntypedMessage;
                }
            }
            catch (Exception e)
            {
                // Every failure, registration errors included, is rethrown as
                // NullableMessageException with the original as the inner exception.
                throw new NullableMessageException(e.Message, e);
            }
        }

        public bool HasValue
        {
            get { return hasValue; }
        }
        public string Id
        {
            get { return this.id; }
        }
        [Browsable(false)]
        public T Value
        {
            get
            {
                if (!this.hasValue)
                    throw new OxArgumentNullException("no Value");
                return this.value;
            }
        }

        public Type TypeOfMessage
        {
            get
            {
                // A default-constructed struct has no type yet, so the first read sets both type
                // and id from T.
                if (typeOfMessage == null)
                    InitIdMessage(null, typeof(T));

                return typeOfMessage;
            }
        }

        /// <summary>
        /// Copies another message field by field without registry checks; when the source is empty
        /// the value stays default.
        /// </summary>
        internal OxMessage(IOxMessage<T> nullMessage)
            : this()
        {
            this.id = nullMessage.Id;
            this.hasValue = nullMessage.HasValue;

            if (this.hasValue)
                this.value = nullMessage.Value;

            this.typeOfMessage = nullMessage.TypeOfMessage;
        }

        internal OxMessage(string id, Type typeOfT, T val)
            : this(id, typeOfT)
        {
            this.value = val;
            // A null value makes the message empty; for a value type T, hasValue is always true.
            this.hasValue = this.value != null;
        }
        internal OxMessage(string id, Type typeOfT)
            : this()
        {
            this.InitIdMessage(id, typeOfT);
            this.hasValue = false;
            CheckValue();
        }

        public OxMessage(T value) : this()
        {
            this.InitIdMessage(null, typeof(T));
            this.value = value;
            this.hasValue = value != null;
            CheckValue();
        }

        public T GetValueOrDefault()
        {
            return this.value;
        }


        public T GetValueOrDefault(T defaultValue)
        {
            if (!this.HasValue)
                return defaultValue;

            return this.value;
        }

        public override bool Equals(object other)
        {
            // Another OxMessage<T> is first replaced by its value, or by null if it is empty. An
            // empty message then equals only null, so two empty messages are equal and an empty
            // one never equals a filled one.
            if (other is OxMessage<T>)
                other = ((OxMessage<T>)other).HasValue ? ((OxMessage<T>)other).value : null;

            if (!this.HasValue)
                return other == null;

            if (other == null)
                return false;

            return value.Equals(other);
        }

        public override int GetHashCode()
        {
            // Matches Equals: every empty message has hash 0.
            if (!this.HasValue)
                return 0;

            return value.GetHashCode();
        }


        public override string ToString()
        {
            if (!this.HasValue)
                return string.Empty;

            return this.value.ToString();
        }


        object _IOxMessage.GetValueOrDefault()
        {
            return GetValueOrDefault();
        }


        /// <summary>
        /// Runs the full public constructor, so the conversion throws when T fails the registry
        /// checks.
        /// </summary>
        public static implicit operator OxMessage<T>(T value)
        {
            return new OxMessage<T>(value);
        }

        /// <summary>
        /// Throws OxArgumentNullException through Value when the message is empty.
        /// </summary>
        public static explicit operator T(OxMessage<T> value)
        {
            return value.Value;
        }


        /// <summary>
        /// StdT is independent of T; the id must be registered and StdT untyped, otherwise
        /// NullableMessageException is thrown.
        /// </summary>
        public static OxMessage<StdT> NewIdMessage<StdT>(string id)
        {
            return new OxMessage<StdT>(id, typeof(StdT));
        }


        public static OxMessage<StdT> NewIdMessage<StdT>(string id, StdT val)
        {
            return new OxMessage<StdT>(id, typeof(StdT), val);
        }
    }
}
