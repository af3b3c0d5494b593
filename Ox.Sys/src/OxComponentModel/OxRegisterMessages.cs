/*
 * Keeps a process-wide registry of MessageTypeInfo entries, each found either by message id or by
 * message type. StartRecording must run first: it creates the synchronized list, loads the
 * assemblies named by the entry assembly, subscribes to AssemblyLoad and registers the declared
 * messages of every loaded assembly. Public lookups then resolve a message by the id it carries
 * when it implements _GetIdMessage, and otherwise by its runtime type, with nullable wrappers
 * unwrapped to their first generic argument. The types that count as messages come from attributes
 * on this library's own assembly, which are read once into static arrays.
 */
using System;
using System.Reflection;

using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.RegisterClasse.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCCollection;

namespace Ox.Sys.OxComponentModel
{
    public static class OxRegisterMessages
    {
        /// <summary>
        /// One signature shared by the throwing handler and the real registration method, so manual
        /// registration changes behaviour just by reassigning SetIdFunction.
        /// </summary>
        private delegate MessageTypeInfo SetIdMessageTypeHandler(String Id, Type type, _IdMessageAttribute factory, Boolean enabledDispatchMessage);

        /// <summary>
        /// Starts as the throwing handler; StartRecording swaps in InnerSetIdMessage only when the
        /// entry assembly carries OxManuallyRegisterMessageAttribute with Authorize true.
        /// </summary>
        private static SetIdMessageTypeHandler SetIdFunction = UnAuthorizedManuallyRegisterMessage;
        /// <summary>
        /// Created by StartRecording as a synchronized list, because the AssemblyLoad handler adds
        /// entries on whichever thread loads an assembly.
        /// </summary>
        private static IITCList<MessageTypeInfo> registerMessageTypeInfo;

        /// <summary>
        /// Set to true once, under the type lock, by StartRecording; CheckContext reads it to
        /// reject calls made before startup.
        /// </summary>
        private static Boolean init = false;
        /// <summary>
        /// The entry assembly's dispatch flag, passed on to registrations made after startup.
        /// </summary>
        private static Boolean enabledDispatchMessage = false;

        /// <summary>
        /// Factory used for SetIdMessage(String, Type). It is built through the internal
        /// parameterless constructor, so it has no id or handler, and its NullSupported stays false
        /// unless StartRecording copies the value from OxManuallyRegisterMessageAttribute.
        /// </summary>
        private static _IdMessageAttribute innerFactoryMessageTypeInfo = new InnerFactoryMessageTypeInfo();

        /// <summary>
        /// These initializers run in declaration order before any method of the class, each reading
        /// its type list from attributes on this library's assembly.
        /// </summary>
        private static Type[] _MessageTypeAuthorized = GetMessageTypeAuthorized();
        private static Type[] _TypeOfSystemMessage = GetTypeOfSystemMessage();
        private static Type[] _ValueTypeAuthorized = Get_ValueTypeAuthorized();
        private static Type[] _UntypedMessage = GetUntypedMessage();
        private static Type[] _NullableTypeMessageAuthorized = GetNullableTypeMessageAuthorized();
        private static Type[] _UserMessageTypeAuthorized = GetUserMessageTypeAuthorized();

        /// <summary>
        /// Empty concrete subclass that lets the abstract _IdMessageAttribute be created through
        /// its internal parameterless constructor, which requires no id.
        /// </summary>
        private sealed class InnerFactoryMessageTypeInfo : _IdMessageAttribute 
        { 
        }

        /// <summary>
        /// Callers treat a null result as not registered and turn it into
        /// UnRegisteredMessageException.
        /// </summary>
        private static MessageTypeInfo InnerGetType(Type type)
        {
            return registerMessageTypeInfo.Find(type);
        }

       private static MessageTypeInfo InnerGetType(String id)
       {
           return registerMessageTypeInfo.Find(id);
       }

       private static Boolean InnerIsRegistered(Type typeOfMessage)
       {
           return registerMessageTypeInfo.Contains(typeOfMessage);
       }

       private static Boolean InnerIsRegistered(String id)
       {
           return registerMessageTypeInfo.Contains(id);
       }


       /// <summary>
       /// Dereferences the lookup directly, so the entry must exist; GetId(Type, Boolean) calls
       /// this only after InnerIsRegistered returned true.
       /// </summary>
       private static OxIdentityMessage InnerGetIdentity(Type type)
       {
           return InnerGetType(type).Identity;
       }

       private static OxIdentityMessage InnerGetIdentity(String id)
       {
           return InnerGetType(id).Identity;
       }

       public static Boolean EnabledDispatchMessage
        {
            get
            {
                return enabledDispatchMessage;
            }
        }

       public static Boolean IsStarting
       {
           get
           {
               return OxRegisterMessages.init;
           }
       }

       /// <summary>
       /// Ties registry startup to the app-domain lifecycle. Initialization starts recording with
       /// the context's entry assembly when the sender is an IOxAppDomainContext, and otherwise
       /// with AssemblyUtils.GetEntryAssembly(); finalization does nothing. The Unauthorized
       /// attribute makes type scans skip this class.
       /// </summary>
       [NoRegisterType]
       [UnauthorizedRegistrationMessageAttribute]
       internal sealed class OxRegisterMessageHandlers : AbstractAppDomainHandler
       {
           protected override void DoInitialize(Object sender)
           {
               if (sender is IOxAppDomainContext)
               {
                   OxRegisterMessages.StartRecording((IOxAppDomainContext)sender);
               }
               else
               {
                   OxRegisterMessages.StartRecording();
               }
           }

           protected override void DoFinalize(Object sender)
           {
           }
       }

       /// <summary>
       /// Registers the messages of each assembly loaded after startup, using the dispatch flag
       /// taken from the entry assembly.
       /// </summary>
       private static void CurrentDomain_AssemblyLoad(Object sender, AssemblyLoadEventArgs args)
       {
           InnerSetIdMessage(args.LoadedAssembly, enabledDispatchMessage);
       }

       /// <summary>
       /// Always throws. The message names the id and the type, plus the entry assembly when one is
       /// found.
       /// </summary>
       private static MessageTypeInfo UnAuthorizedManuallyRegisterMessage(String id, Type type, _IdMessageAttribute factory, Boolean enabledDispatchMessage)
       {
           Assembly entryAssembly = AssemblyUtils.GetEntryAssembly();

           if (entryAssembly != null)
           {
               throw new UnauthorizedRegistrationMessageException(id + "-->" + type.FullName + " in " + entryAssembly.FullName);
           }
           else
           {
               throw new UnauthorizedRegistrationMessageException(id + "-->" + type.FullName);
           }
       }

       /// <summary>
       /// An unstarted registry is reported before a null argument, so a null passed before startup
       /// raises NotStartedRegisterMessageException.
       /// </summary>
       private static void CheckContext(Object instance)
       {
           if (!OxRegisterMessages.init)
           {
               throw new NotStartedRegisterMessageException();
           }

           if (instance == null)
           {
               throw new OxArgumentNullException("instance");
           }
       }

       /// <summary>
       /// Registers one assembly. It stops at once if the assembly is marked with
       /// UnauthorizedRegistrationMessageAttribute, then registers every OxSetIdMessageAttribute
       /// pair, then, when Automatic is set, every type that carries OxIdMessageAttribute.
       /// </summary>
       private static void InnerSetIdMessage(Assembly assembly,Boolean DysMssEntryEsembly)
       {
           if (StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<UnauthorizedRegistrationMessageAttribute, Assembly>(assembly, true) != null)
           {
               return;
           }

           // Dispatch is enabled only when both the entry assembly and this assembly allow it. For
           // example, an entry flag of true with this assembly marked DispatcherMessage(false)
           // gives false.
           Boolean dysMss = DysMssEntryEsembly && DispatcherMessageAttribute.DysMssAssembly(assembly);

           OxSetIdMessageAttribute[] attrs = StandardAttributeUtils.GetCustomAttributes<OxSetIdMessageAttribute, Assembly>(assembly);
           OxRegisterMessageAssemblyAttribute attr;

           if (CollectionUtils.IsElementArray(attrs))
           {
               foreach (OxSetIdMessageAttribute attrib in attrs)
               {
                   // An assembly may assign an id to a user message type only if that type, after
                   // unwrapping, is defined in the same assembly; otherwise the whole assembly's
                   // registration aborts.
                   if (InnerIsUserMessageType(attrib.TypeOfMessage) && !(GetUnderlyingType(attrib.TypeOfMessage).Assembly.Equals(assembly)) )
                   {
                       throw new UnauthorizedRegistrationMessageException("Security error : " + attrib.TypeOfMessage.FullName);
                   }

                   InnerSetIdMessage(attrib.Id, attrib.TypeOfMessage, attrib, dysMss);
               }
           }
           
           attr = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxRegisterMessageAssemblyAttribute, Assembly>(assembly);
           
           if (attr != null && attr.Automatic)
           {
               // Passing false as throwError means types marked unauthorized or lacking an id
               // return null and are skipped, instead of failing the scan.
               foreach (Type type in assembly.GetTypes())
               {
                   InnerSetIdMessage(type,false, dysMss);
               }
           }
       }

       /// <summary>
       /// Returns null for a type without OxIdMessageAttribute, and also for a type marked
       /// unauthorized unless throwError is set, in which case it throws.
       /// </summary>
       private static MessageTypeInfo InnerSetIdMessage(Type type, Boolean throwError, Boolean enabledDispatchMessage)
       {
           if (StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<UnauthorizedRegistrationMessageAttribute, Type>(type,true) != null) 
           {
               if (throwError)
               {
                   return UnAuthorizedManuallyRegisterMessage("Not defined", type, null, false);
               }
               else
               {
                   return null;
               }
           }
           
           OxIdMessageAttribute attr = OxIdMessageAttribute.GetIdRule(type);

           if (attr != null)
           {
               return InnerSetIdMessage(attr.Id, type, attr, enabledDispatchMessage);
           }

           return null;
       }

       

       /// <summary>
       /// Core registration; it returns null for a type that is not authorized. For a user message
       /// type, if the type and the id already map to the same entry, that entry is returned
       /// unchanged. If they map to different entries, or only one of them is known, registration
       /// throws. For example, registering id A for type T twice returns the first entry, while
       /// registering B for T afterwards throws DuplicateIdMessageException.
       /// </summary>
       private static MessageTypeInfo InnerSetIdMessage(String id, Type type, _IdMessageAttribute factory, Boolean enabledDispatchMessage)
       {
           if (InnerIsAuthorizedMessageType(type))
           {
               Type underlyingType = GetUnderlyingType(type);

               MessageTypeInfo messaygeInfoById = InnerGetType(id);

               if (InnerIsUserMessageType(underlyingType))
               {
                   MessageTypeInfo messageInfoByType = InnerGetType(underlyingType);

                   if (messageInfoByType != null || messaygeInfoById != null)
                   {
                       if (messageInfoByType != null && messaygeInfoById != null)
                       {
                           if (messaygeInfoById.Equals(messageInfoByType))
                           {
                               return messaygeInfoById;
                           }
                           else
                           {
                               throw new RegisterMessagesException("incoherent type and Id --> " + id + " : " + underlyingType.FullName);
                           }
                       }
                       else if (messageInfoByType != null)
                       {
                           throw new DuplicateIdMessageException(id + " : " + underlyingType.FullName);
                       }
                       else if (messaygeInfoById != null)
                       {
                           throw new DuplicateTypeMessageException(id + " : " + underlyingType.FullName);
                       }
                       else
                       {
                           throw new RegisterMessagesException("incoherent type and Id");
                       }

                   }
               }
               else
               {
                   if (messaygeInfoById != null)
                   {
                       if (!underlyingType.Equals(messaygeInfoById))
                       {
                           throw new RegisterMessagesException("incoherent type and Id --> " + id + " : " + underlyingType.FullName);
                       }
                   }

               }

               // The identity stores the unwrapped type, which is the key every public type lookup
               // uses after calling GetUnderlyingType.
               MessageTypeInfo messageTypeInfo = factory.NewMessageTypeInfo(new OxIdentityMessage(id, underlyingType), enabledDispatchMessage);
               registerMessageTypeInfo.Add(messageTypeInfo);
               return messageTypeInfo;
           }

           return null;
       }

       /// <summary>
       /// A nullable wrapper borrows the id of its first generic argument; the result is
       /// dereferenced directly, so that argument must already be registered.
       /// </summary>
       private static String InnerGetUnderlyingId(Type typeOfMessage)
       {
           MessageTypeInfo info = InnerGetType(typeOfMessage.GetGenericArguments()[0]);

           return info.Id;
       }

        public static void StartRecording()
       {
           StartRecording(AssemblyUtils.GetEntryAssembly());
       }

       /// <summary>
       /// Only the first call does any work, holding a lock on the type; later calls return at
       /// once. Steps in order: create the list, load the assemblies named by the entry assembly,
       /// subscribe to AssemblyLoad before listing loaded assemblies, register each of them, then
       /// enable manual registration if it is authorized.
       /// </summary>
       public static void StartRecording(Assembly entryAssembly)
       {
           lock (typeof(OxRegisterMessages))
           {
               if (OxRegisterMessages.init)
               {
                   return;
               }

               OxRegisterMessages.init = true;

               OxRegisterMessages.registerMessageTypeInfo = ITCSyncListHelper.SyncITCList<MessageTypeInfo>(new ITCList<MessageTypeInfo>());

               if (entryAssembly != null)
               {
                   OxUsingMessageTypeAttribute[] assemblies = StandardAttributeUtils.GetCustomAttributes<OxUsingMessageTypeAttribute, Assembly>(entryAssembly, false);

                   if (CollectionUtils.IsElementArray(assemblies))
                   {
                       foreach (OxUsingMessageTypeAttribute assemblyAttribute in assemblies)
                       {
                           try
                           {
                               AssemblyUtils.Load(assemblyAttribute.AssemblyName);
                           }
                           catch (Exception ex)
                           {
                               // Any load failure is wrapped together with the entry assembly's
                               // name and the requested assembly name.
                               throw new LoadUsingAssemblyMessageTypeException(entryAssembly.FullName + " : " + assemblyAttribute.AssemblyName, ex);
                           }
                       }
                   }
               }

               // Subscribed before GetAssemblies is taken, so an assembly loaded during the
               // registration loop still triggers registration.
               System.AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);

               Assembly[] assemblyArray = AssemblyUtils.GetAssemblies();
               
               OxRegisterMessages.enabledDispatchMessage = DispatcherMessageAttribute.DysMssAssembly(entryAssembly);

               foreach (Assembly assembly in assemblyArray)
               {
                   InnerSetIdMessage(assembly,OxRegisterMessages.enabledDispatchMessage);
               }

               if (entryAssembly != null)
               {
                   OxManuallyRegisterMessageAttribute attr = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxManuallyRegisterMessageAttribute, Assembly>(entryAssembly,false);

                   // Without this attribute, or with Authorize false, SetIdFunction keeps throwing
                   // for every manual registration.
                   if (attr != null && attr.Authorize)
                   {
                       OxRegisterMessages.SetIdFunction = InnerSetIdMessage;

                       OxRegisterMessages.innerFactoryMessageTypeInfo.NullSupported = attr.NullSupported;
                   }
               }
           }
       }

       public static void StartRecording(IOxAppDomainContext appContext)
       {
           StartRecording(appContext.GetEntryAssembly());
       }

       /// <summary>
       /// Resolves the message by its carried id when it implements _GetIdMessage, and otherwise by
       /// its unwrapped runtime type, which must be a user message type. An unknown id or type
       /// throws UnRegisteredMessageException.
       /// </summary>
       public static IMessageTypeInfo GetMessageTypeInfo(Object message)
       {
           MessageTypeInfo info;

           Type underlyingType = null;

           if (message is _GetIdMessage)
           {
               info = InnerGetType(((_GetIdMessage)message).Id);
           }
           else
           {
               underlyingType = GetUnderlyingType(message.GetType());

               if (!IsUserMessageType(underlyingType))
               {
                   throw new NotUserMessageTypeException(underlyingType.FullName);
               }

               info = InnerGetType(underlyingType);
           }

           if (info == null)
           {
               // On the id path underlyingType is still null, so it is computed here just to name
               // the type in the error.
               underlyingType = underlyingType == null ? GetUnderlyingType(message.GetType()) : underlyingType;

               throw new UnRegisteredMessageException(underlyingType.FullName);
           }

           return info;
       }

       /// <summary>
       /// For a _GetIdMessage, returns the carried id and checks it against the registry only when
       /// throwError is set. For other messages, throwError is passed on as autoRegister, so an
       /// unregistered type with OxIdMessageAttribute is registered on the fly.
       /// </summary>
       public static String GetId(Object message, Boolean throwError)
       {
           String id;

           if (message is _GetIdMessage)
           {
               id = ((_GetIdMessage)message).Id;

               if (throwError)
               {
                   IsRegistered(id, true);
               }
           }
           else
           {
               CheckContext(message);

               id = GetId(message.GetType(), throwError);
           }

           return id;
       }


       /// <summary>
       /// Resolves the message the same way as GetMessageTypeInfo(Object), then hands it to the
       /// entry's DispatchMessage.
       /// </summary>
       public static IResult DispatchMessage(Object message)
       {
           MessageTypeInfo info;

           Type underlyingType = null;

           if (message is _GetIdMessage)
           {
               info = InnerGetType(((_GetIdMessage)message).Id);
           }
           else
           {
               underlyingType = GetUnderlyingType(message.GetType());

               if (!IsUserMessageType(underlyingType))
               {
                   throw new NotUserMessageTypeException(underlyingType.FullName);
               }

               info = InnerGetType(underlyingType);
           }

           if (info != null)
           {
               return info.DispatchMessage(message);
           }

           underlyingType = underlyingType == null ? GetUnderlyingType(message.GetType()) : underlyingType;

           throw new UnRegisteredMessageException(underlyingType.FullName);
       }

       /// <summary>
       /// Nullable wrappers count as registered without any lookup; every other message is checked
       /// by carried id or by unwrapped type.
       /// </summary>
       public static Boolean IsRegistered(Object message, Boolean throwError)
       {

           CheckContext(message);

           Boolean register;

           Type underlyingType = null;

            if (message is _GetIdMessage)
           {
               register = InnerIsRegistered(((_GetIdMessage)message).Id);
           }
           else
           {
               underlyingType = GetUnderlyingType(message.GetType());

               if (!IsUserMessageType(underlyingType))
               {
                   throw new NotUserMessageTypeException(underlyingType.FullName);
               }

               if (IsNullableMessage(underlyingType))
               {
                   return true;
               }

               register = InnerIsRegistered(underlyingType);
           }

           if (!register & throwError)
           {
               underlyingType = underlyingType == null ? GetUnderlyingType(message.GetType()) : underlyingType;

               throw new UnRegisteredMessageException(underlyingType.FullName);
           }

           return register;

       }

       public static Boolean IsRegistered(Object message)
       {
           CheckContext(message);

           // Delegates to IsRegistered(Object, Boolean), so a _GetIdMessage is checked by its id.
           return IsRegistered(message, false);
       }


       /// <summary>
       /// Resolves the message like GetMessageTypeInfo(Object) and lets the matching entry convert
       /// it to T.
       /// </summary>
       public static T ReadMessage<T>(Object message)
       {
           CheckContext(message);

           Type underlyingType = null;

           MessageTypeInfo info;

           if (message is _GetIdMessage)
           {
               info = InnerGetType(((_GetIdMessage)message).Id);
           }
           else
           {
               underlyingType = GetUnderlyingType(message.GetType());

               if (!IsUserMessageType(underlyingType))
               {
                   throw new NotUserMessageTypeException(underlyingType.FullName);
               }

               info = InnerGetType(underlyingType);
           }

           if (info != null)
           {
               return info.ReadMessage<T>(message);
           }

           underlyingType = underlyingType == null ? GetUnderlyingType(message.GetType()) : underlyingType;

           throw new UnRegisteredMessageException(underlyingType.FullName);
       }

       /// <summary>
       /// Unwraps a nullable wrapper, for example W&lt;T&gt;, to its first generic argument T.
       /// Wrappers that are also untyped messages, and all other types, are returned as they are.
       /// </summary>
       public static Type GetUnderlyingType(Type typeOfMessage)
       {
           Type type;

           if (IsNullableMessage(typeOfMessage))
           {
               if (IsUntypedMessage(typeOfMessage))
               {
                   return typeOfMessage;
               }
               else
               {
                   type = typeOfMessage.GetGenericArguments()[0];
               }
           }
           else
           {
               type = typeOfMessage;
           }

           return type;
       }

       /// <summary>
       /// Works in this order: reject non-user types, answer a nullable wrapper with its argument's
       /// id, return an existing id, register from OxIdMessageAttribute when autoRegister is set,
       /// and otherwise throw.
       /// </summary>
       public static String GetId(Type type, Boolean autoRegister)
        {
            if (!IsUserMessageType(type))
            {
                throw new NotUserMessageTypeException(type.FullName);
            }
            else
            {

                if (IsNullableMessage(type))
                {
                    return InnerGetUnderlyingId(type);
                }

                if (InnerIsRegistered(type))
                {
                    return InnerGetIdentity(type).Id;
                }

                if (autoRegister)
                {
                    return SetIdMessage(type);
                }

                throw new UnRegisteredMessageException(type.FullName);
            }

        }

       /// <summary>
       /// Nullable wrappers always report true, because their id comes from their argument.
       /// </summary>
       public static Boolean IsRegistered(Type typeOfMessage)
       {
           if (!IsUserMessageType(typeOfMessage))
           {
               throw new NotUserMessageTypeException(typeOfMessage.FullName);
           }
           else
           {
               if (IsNullableMessage(typeOfMessage))
               {
                   return true;
               }

               return InnerIsRegistered(typeOfMessage);
           }
       }

       public static Boolean IsRegistered(Type typeOfMessage, Boolean throwError)
       {
           if (IsRegistered(typeOfMessage))
           {
               return true;
           }

           if (throwError)
           {
               throw new UnRegisteredMessageException(typeOfMessage.FullName);
           }

           return false;
       }

       /// <summary>
       /// Throws, rather than returning false, when the unwrapped type has no entry.
       /// </summary>
       public static Boolean DispatcherDefined(Type type)
       {
           if (!IsUserMessageType(type))
           {
               throw new NotUserMessageTypeException(type.FullName);
           }

           type = GetUnderlyingType(type);

           MessageTypeInfo info = InnerGetType(type);

           if (info != null)
           {
               return info.DispatcherDefined;
           }

           throw new UnRegisteredMessageException(type.FullName);
       }


       /// <summary>
       /// Manual registration. It validates the type and the id and rejects nullable wrappers, then
       /// calls SetIdFunction, which throws UnauthorizedRegistrationMessageException unless manual
       /// registration was authorized at startup.
       /// </summary>
       public static void SetIdMessage(String id, Type type)
       {
           CheckContext(type);

           IsUserMessageType(type, true);

           if (STRUtils.IsNullOrWhiteSpace(id))
           {
               throw new OxArgumentException("id not defined");
           }

           if (IsNullableMessage(type))
           {
               ThrowInvalideTypeMessage(id, type);
           }

           SetIdFunction(id, type, innerFactoryMessageTypeInfo, enabledDispatchMessage);
       }

       /// <summary>
       /// Registers a type from its own OxIdMessageAttribute while holding the class lock. A type
       /// marked unauthorized throws, and a type that yields no entry ends in
       /// NotMessageTypeException.
       /// </summary>
       public static String SetIdMessage(Type type)
       {
           IsUserMessageType(type, true);

           if (IsNullableMessage(type))
           {
               throw new OxArgumentException("Invalid Type : " + type.FullName);
           }

           lock (typeof(OxRegisterMessages))
           {
               MessageTypeInfo info = InnerSetIdMessage(type, true, enabledDispatchMessage);

               if (info == null)
               {
                   throw new NotMessageTypeException(type.FullName);
               }

               return info.Id;
           }
       }

        #region New Code
       /// <summary>
       /// Checks the id before the context, so a blank id raises OxArgumentException even before
       /// startup.
       /// </summary>
       public static IMessageTypeInfo GetMessageTypeInfo(String id)
       {
           if (STRUtils.IsNullOrWhiteSpace(id))
           {
               throw new OxArgumentException("id not defined");
           }

           CheckContext(id);

           MessageTypeInfo info = InnerGetType(id);
           if (info == null)
           {
               throw new UnRegisteredMessageException(id);
           }

           return info;
       }

       public static Boolean IsRegistered(String id, Boolean throwError)
       {
           if (STRUtils.IsNullOrWhiteSpace(id))
           {
               throw new OxArgumentException("id not defined");
           }

           CheckContext(id);

           if (InnerIsRegistered(id))
           {
               return true;
           }

           if (throwError)
           {
               throw new UnRegisteredMessageException(id);
           }

           return false;
       }

       /// <summary>
       /// Shorthand that answers false instead of throwing for an unknown, but non-blank, id.
       /// </summary>
       public static Boolean IsRegisterd(String id)
       {
           return IsRegistered(id, false);
       }
#endregion

        internal static void ThrowInvalideTypeMessage(String IdMessage, Type type)
       {
           throw new InvalideTypeMessageException(IdMessage + ":" + type.FullName);
       }
       /// <summary>
       /// Reads the single list attribute on this library's assembly; the four helpers that follow
       /// work the same way.
       /// </summary>
       private static Type[] GetUserMessageTypeAuthorized()
       {
           return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<_UserMessageTypeAuthorizedAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false).Types;
       }

       private static Type[] GetNullableTypeMessageAuthorized()
       {
           return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<_NullableTypeMessageAuthorizedAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false).Types;
       }

       private static Type[] GetUntypedMessage()
       {
           return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<_UntypedMessageAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false).Types;
       }

       private static Type[] Get_ValueTypeAuthorized()
       {
           return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<_VMessagesTypeAuthorizedAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false).Types;
       }

       /// <summary>
       /// This attribute may occur several times, and each occurrence contributes one type to the
       /// array.
       /// </summary>
       private static Type[] GetTypeOfSystemMessage()
       {
           _TypeOfSystemMessageAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<_TypeOfSystemMessageAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false);

           Type[] TypeOfSystemMessage = new Type[attributes.Length];

           for (Int32 i = 0; i < attributes.Length; i++)
           {
               TypeOfSystemMessage[i] = attributes[i].TypeOfSystemMessage;
           }

           return TypeOfSystemMessage;
       }

       private static Type[] GetMessageTypeAuthorized()
       {
           return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<_IMessagesTypeAuthorizedAttribute, Assembly>(typeof(OxRegisterMessages).Assembly, false).Types;
       }

       /// <summary>
       /// Unwraps the type first, then accepts it when ClassUtils.ClassIs matches it against any
       /// listed user message base.
       /// </summary>
       private static Boolean InnerIsUserMessageType(Type type)
       {
           Type underlyingType = GetUnderlyingType(type);

           foreach (Type authoType in _UserMessageTypeAuthorized)
           {
               if (ClassUtils.ClassIs(authoType, underlyingType))
               {
                   return true;
               }
           }

           return false;
       }

       /// <summary>
       /// A type is authorized if it implements a listed interface or matches a listed value type.
       /// Unlike IsAuthorizedMessageType, this skips CheckContext, so OxSetIdMessageAttribute can
       /// call it in its constructor.
       /// </summary>
       internal static Boolean InnerIsAuthorizedMessageType(Type type)
       {
           foreach (Type authoType in _MessageTypeAuthorized)
           {
               if (ClassUtils.CheckInterface(type, authoType, false))
               {
                   return true;
               }
           }

           foreach (Type authoType in _ValueTypeAuthorized)
           {
               if (ClassUtils.ClassIs(authoType, type))
               {
                   return true;
               }
           }

           return false;
       }

       /// <summary>
       /// True when the type implements any listed untyped-message interface; requires startup.
       /// </summary>
       public static Boolean IsUntypedMessage(Type type)
       {
           CheckContext(type);

           foreach (Type authoType in _UntypedMessage)
           {
               if (ClassUtils.CheckInterface(type, authoType, false))
               {
                   return true;
               }
           }

           return false;
       }

       /// <summary>
       /// True when the type implements any interface collected from the system message attributes.
       /// </summary>
       public static Boolean IsMessageSystem(Type type)
       {
           CheckContext(type);

           foreach (Type authoType in _TypeOfSystemMessage)
           {
               if (ClassUtils.CheckInterface(type, authoType, false))
               {
                   return true;
               }
           }

           return false;

       }

       public static Boolean IsUserMessageType(Type type)
       {
           CheckContext(type);

           return InnerIsUserMessageType(type);
       }

       /// <summary>
       /// When throwError is set, a non-user type raises InvalideTypeMessageException, and its text
       /// carries a fixed prefix.
       /// </summary>
       public static Boolean IsUserMessageType(Type type, Boolean throwError)
       {
           CheckContext(type);

           Boolean flag = IsUserMessageType(type);

           if (!flag & throwError)
           {
               ThrowInvalideTypeMessage("Not User Message Type ", type);
           }

           return flag;
       }

       public static Boolean IsAuthorizedMessageType(Type type)
       {
           CheckContext(type);

           return InnerIsAuthorizedMessageType(type);
       }

       /// <summary>
       /// True when the type implements any listed nullable-wrapper interface; such types are
       /// unwrapped and treated as registered.
       /// </summary>
       public static Boolean IsNullableMessage(Type type)
       {
           CheckContext(type);

           foreach (Type authoType in _NullableTypeMessageAuthorized)
           {
               if (ClassUtils.CheckInterface(type, authoType, false))
               {
                   return true;
               }
           }

           return false;
       }
    }
}
