namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using IxdeNia.Sys.AOP;
    using IxdeNia.Sys.ComposantModel;
    using IxdeNia.Sys.Utils;
    using Ox.Sys;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxServices.Contracts;
    using ComposantModel = IxdeNia.Sys.ComposantModel;
    using ITCGeneric = IxdeNia.Sys.ITCCollection.ITCGeneric;

    #endregion

    /// <summary>
    /// 	<para>Décrit un composant d'extension unitaire.</para>
    /// </summary>
    [Serializable]
    [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
    public sealed class OxComponentPlugIn : OxAbstractPlugIn, IOxComponentPlugIn, IOxEventPlugIn
    {
        /// <summary>
        /// Null until the processor is loaded, and null again after finalization; the Processor
        /// property reloads it on demand.
        /// </summary>
        private IOxPlugInProcessor _Processor;

        /// <summary>
        ///   <para>Décharge la partie du composant d'extension spécifique au domaine d'application spécifié dans les paramètres</para>
        /// </summary>
        /// <param name = "identity">
        ///   <para>Une donnée décrivant le domaine d'application de la classe </para>
        ///   <para>Manufacturée</para>
        /// </param>
        /// <remarks>
        ///   <para>identity ne doit pas être null.</para>
        ///   <para>La méthode n'est invoquée que si le composant d'extension a déjà</para>
        ///   <para>été chargée par la méthode Initialization(IOxIdentityAppDomain)</para>
        ///   <para>Les exceptions ne doivent en aucun cas être relayées.</para>
        /// </remarks>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected override void DoFinalizationProcessor(IOxIdentityAppDomain identity)
        {
            // A processor that was never loaded, or was already finalized, is skipped, so this
            // method can run more than once.
            if (_Processor != null)
            {
                _Processor.Finalization(identity);
                // Clearing the field makes the next read of Processor create and load a new
                // processor.
                _Processor = null;
            }
        }

        /// <summary>
        ///   <para>Charge la partie du composant d'extension spécifique au domaine d'application spécifié dans les paramètres.</para>
        /// </summary>
        /// <param name = "identity">
        ///   <para>Une donnée décrivant le domaine d'application de la classe </para>
        ///   <para>Manufacturée</para>
        /// </param>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitializationProcessor(IOxIdentityAppDomain identity)
        {
            // Without a processor nothing happens here; a processor created later is initialized
            // in LoadProcessor, which checks IsInitialization.
            if (_Processor != null)
                _Processor.Initialization(identity);
        }

        /// <summary>
        /// 	<para>Décrit un composant d'extension unitaire.</para>
        /// </summary>
        /// <param name="uid">
        /// 	<para>Une donnée sérialisable et identifiable pour le composant </para>
        /// 	<para>d'extension</para>
        /// </param>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public OxComponentPlugIn(IOxPlugInInfo uid)
            : base(uid)
        {
            // The message names "processor" although the checked argument is uid; callers matching
            // on the parameter name see "processor".
            if (uid == null)
            {
                throw new OxArgumentNullException("processor");
            }

            // An extension with no actions is rejected at construction, so Actions and Processing
            // can assume the info carries at least one action.
            if (!CollectionUtils.IsElementArray(uid.Actions))
            {
                throw new OxArgumentException("no actions");
            }

            // With AutoLoad the processor is created and, if the extension is already initialized,
            // initialized here; otherwise creation waits for the first read of Processor.
            if (uid.AutoLoad)
            {
                LoadProcessor();
            }
        }

        private void LoadProcessor()
        {
            // Creation, optional initialization and the handler subscription happen under SyncRoot
            // as one step, so no other caller on the same lock sees a processor that is created
            // but not yet initialized or not yet wired to OnFinalisation.
            lock (SyncRoot)
            {
                _Processor = Id.Service.FactoryProcessor.NewPlugInProcessor(this);
                // The processor is initialized here only when the extension itself is already
                // initialized; if not, DoInitializationProcessor does it later with the identity
                // it receives.
                if (IsInitialization)
                {
                    _Processor.Initialization(IdentityContext);
                }

                // The subscription lets the processor clear _Processor when it finalizes itself,
                // so the next read of Processor builds a fresh one instead of returning a finished
                // instance.
                _Processor.OnFinalisation += processor_OnFinalisation;
            }
        }

        /// <summary>
        /// 	<para>Commande permettant de réaliser le processus impliquant le composant</para>
        /// 	<para>d'extension.</para>
        /// </summary>
        /// <returns>
        /// 	<para>Résultat du travail effectué par le composant d'extension</para>
        /// </returns>
        /// <remarks>
        /// 	<para>Les interactions avec l'IHM sont gérées par les programmes conteneurs.</para>
        /// </remarks>
        public sealed override IOxPlugInProcessor Processor
        {
            get
            {
                // The null test is repeated under SyncRoot, so of two threads reading at once only
                // one calls LoadProcessor.
                if (_Processor == null)
                {
                    lock (SyncRoot)
                    {
                        if (_Processor == null)
                        {
                            LoadProcessor();
                        }
                    }
                }

                return _Processor;
            }
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private void processor_OnFinalisation(object sender, EventArgs e)
        {
            // Runs when the processor reports its own finalization; the reference is dropped
            // without calling Finalization again.
            _Processor = null;
        }

        /// <summary>
        /// Gets the action infos.
        /// </summary>
        /// <value>The action infos.</value>
        public override IOxPlugInActionInfo[] Actions
        {
            get { return Id.Actions; }
        }

        /// <summary>
        /// 	<para>Commande permettant de réaliser le processus impliquant le composant</para>
        /// 	<para>d'extension.</para>
        /// </summary>
        /// <param name="action">
        /// 	<para>Une donnée correspondant à la commande désirée </para>
        /// </param>
        /// <returns>
        /// 	<para>Résultat du travail effectué par le composant d'extension</para>
        /// </returns>
        /// <remarks>
        /// 	<para>Les interactions avec l'IHM sont gérées par les programmes conteneurs.</para>
        /// </remarks>
        public Ox.Sys.OxServices.Contracts.IResult Processing(IOxPlugInActionInfo action)
        {
            // Reading Processor creates the processor on first use, so the first call may also pay
            // for loading it.
            return Processor.Processing(action);
        }

        /// <summary>
        ///   <para>Obtient un indicateur permettant de synchroniser des threads</para>
        /// </summary>
        public override bool IsSynchronized
        {
            // Always true: members that change _Processor lock SyncRoot.
            get { return true; }
        }
    }

    /// <summary>
    /// Classe outil
    /// </summary>
    public static class OxPlugInHelper
    {
        private static readonly Type _FactoryCommandIdContract;
        private static readonly Type _FactoryFactoryPlugInInfoContract;
        private static readonly Type _FactoryPlugInContract;
        private static readonly Type _PlugInContract;
        private static readonly Type _BuilderPlugInContract;
        private static readonly Type _FacadePlugInConract;
        private static readonly Type _ValidatorPlugInTypeContract;
        private static readonly Type _PlugInProcessorHandlerContract;
        private static readonly IOxPlugInServices services;
        private static readonly IOxBuilderPlugInServices builderServices;

        /// <summary>
        /// Initializes the <see cref="OxPlugInHelper"/> class.
        /// </summary>
        static OxPlugInHelper()
        {
            _FactoryCommandIdContract = typeof(IOxFactoryCommandId);
            _FactoryFactoryPlugInInfoContract = typeof(IOxFactoryPlugInInfo);
            _FactoryPlugInContract = typeof(IOxFactoryPlugIn);
            _PlugInContract = typeof(IOxPlugIn);
            _BuilderPlugInContract = typeof(IOxBuilderPlugInServices);
            _FacadePlugInConract = typeof(IOxPlugInServices);
            _ValidatorPlugInTypeContract = typeof(IOxValidatorPlugInType);
            _PlugInProcessorHandlerContract = typeof(IOxPlugInProcessorHandler);
            // The service instances are created once per application domain in the static
            // constructor and shared by every caller of PlugInServices and BuilderServices.
            services = new ServicesPlugIn();
            builderServices = new BuilderPlugInServices();
        }

        /// <summary>
        /// Gets the builder services.
        /// </summary>
        /// <value>The builder services.</value>
        public static IOxBuilderPlugInServices BuilderServices
        {
            get { return builderServices; }
        }

        /// <summary>
        /// Gets the plug in services.
        /// </summary>
        /// <value>The plug in services.</value>
        public static IOxPlugInServices PlugInServices
        {
            get { return services; }
        }

        /// <summary>
        /// Gets the plug in processor handler contract.
        /// </summary>
        /// <value>The plug in processor handler contract.</value>
        public static Type PlugInProcessorHandlerContract
        {
            get { return _PlugInProcessorHandlerContract; }
        }

        /// <summary>
        /// Gets the validator plug in type contract.
        /// </summary>
        /// <value>The validator plug in type contract.</value>
        public static Type ValidatorPlugInTypeContract
        {
            get { return _ValidatorPlugInTypeContract; }
        }

        /// <summary>
        /// Gets the facade plug in conract.
        /// </summary>
        /// <value>The facade plug in conract.</value>
        public static Type FacadePlugInConract
        {
            get { return _FacadePlugInConract; }
        }

        /// <summary>
        /// Gets the builder plug in contract.
        /// </summary>
        /// <value>The builder plug in contract.</value>
        public static Type BuilderPlugInContract
        {
            get { return _BuilderPlugInContract; }
        }

        /// <summary>
        /// Gets the plug in contract.
        /// </summary>
        /// <value>The plug in contract.</value>
        public static Type PlugInContract
        {
            get { return _PlugInContract; }
        }

        /// <summary>
        /// Gets the factory plug in contract.
        /// </summary>
        /// <value>The factory plug in contract.</value>
        public static Type FactoryPlugInContract
        {
            get { return _FactoryPlugInContract; }
        }

        /// <summary>
        /// Gets the factory command id contract.
        /// </summary>
        /// <value>The factory command id contract.</value>
        public static Type FactoryCommandIdContract
        {
            get { return _FactoryCommandIdContract; }
        }

        /// <summary>
        /// Gets the factory factory plug in info contract.
        /// </summary>
        /// <value>The factory factory plug in info contract.</value>
        public static Type FactoryFactoryPlugInInfoContract
        {
            get { return _FactoryFactoryPlugInInfoContract; }
        }
    }

    /// <summary>
    /// Decrit un gestionnaire d'un processeur d'un composant d'extension.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
    public sealed class OxPlugInProcessorHandlerAttribute : ITCAbstractFactoryAttribute, IOxFactoryPlugInProcessorHandler
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OxPlugInProcessorHandlerAttribute"/> class.
        /// </summary>
        /// <param name="in_TypeOf">The in_ type of.</param>
        public OxPlugInProcessorHandlerAttribute(Type in_TypeOf)
            : base(in_TypeOf)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OxPlugInProcessorHandlerAttribute"/> class.
        /// </summary>
        /// <param name="fullNameType">Full name of the type.</param>
        /// <param name="in_IgnoreCase">if set to <c>true</c> [in_ ignore case].</param>
        public OxPlugInProcessorHandlerAttribute(string fullNameType, bool in_IgnoreCase)
            : base(fullNameType, in_IgnoreCase)
        {
        }

        #endregion

        /// <summary>
        /// Gets the contrat manufactured instance.
        /// </summary>
        /// <value>The contrat manufactured instance.</value>
        public override Type ContratManufacturedInstance
        {
            get { return OxPlugInHelper.PlugInProcessorHandlerContract; }
        }

#region IOxFactoryPlugInProcessorHandler Membres 

        /// <summary>
        /// Make new instance <see cref="IOxPlugInProcessorHandler"/> response to the contract
        /// </summary>
        public IOxPlugInProcessorHandler NewPlugInProcessorHandler(IOxPlugIn plugIn)
        {
            // Each call builds a new factory from the attribute's target type and releases it once
            // the handler is made; the handler is returned and the factory is not kept.
            var factory = (IOxFactoryPlugInProcessorHandler)NewInstance();
            try
            {
                return factory.NewPlugInProcessorHandler(plugIn);
            }
            finally
            {
                // FreeAndNull runs in finally, so the factory is released even when
                // NewPlugInProcessorHandler throws.
                ClassUtils.FreeAndNull(ref factory);
            }
        }

#endregion
    }

    /// <summary>
    /// Classe base pour la définition d'un identificateur de composant d'extension à  l'aide d'un attribut
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public abstract class OxAbstractPlugInTypeAttribute : OxCommandIdAttribute
    {
        private Type typeOfPlugIn;

        /// <summary>
        /// Sets the type of the plug in.
        /// </summary>
        /// <param name="typeOfPlugIn">The type of plug in.</param>
        protected void SetTypeOfPlugIn(Type typeOfPlugIn)
        {
            // The type must be set before SetUIDValue runs in the one-argument constructor,
            // because the uid is read from that same type.
            if (typeOfPlugIn == null)
            {
                throw new OxArgumentNullException("typeOfPlugIn");
            }

            this.typeOfPlugIn = typeOfPlugIn;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OxAbstractPlugInTypeAttribute"/> class.
        /// </summary>
        protected OxAbstractPlugInTypeAttribute()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OxAbstractPlugInTypeAttribute"/> class.
        /// </summary>
        /// <param name="typeOfPlugIn">The type of plug in.</param>
        protected OxAbstractPlugInTypeAttribute(Type typeOfPlugIn)
            : this()
        {
            SetTypeOfPlugIn(typeOfPlugIn);
            // The uid is the GUID of the plug-in type, so two attributes on the same type share
            // one uid.
            SetUIDValue(typeOfPlugIn.GetGuid().ToString());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OxAbstractPlugInTypeAttribute"/> class.
        /// </summary>
        /// <param name="uid">The UId value.</param>
        /// <param name="typeOfPlugIn">The type of plug in.</param>
        protected OxAbstractPlugInTypeAttribute(string uid, Type typeOfPlugIn)
            : base(uid)
        {
            SetTypeOfPlugIn(typeOfPlugIn);
        }

        /// <summary>
        /// Gets the type of plug in.
        /// </summary>
        /// <value>The type of plug in.</value>
        public virtual Type TypeOfPluIn
        {
            get { return typeOfPlugIn; }
        }
    }

    /// <summary>
    /// Declares on its assembly a component plug-in (an IOxPlugInProcessorHandler type), known by
    /// the type's Guid; the plug-in loader of the domain reads these declarations.
    /// </summary>
    public sealed class OxComponentPlugInTypeAttribute : OxAbstractPlugInTypeAttribute
    {
        public OxComponentPlugInTypeAttribute(Type typeOfPlugIn) : base(typeOfPlugIn) { }

        protected override bool AutorisedEmptyUid { get { return false; } }
    }

    /// <summary>
    /// Classe de base pour la définition d'uid à l'aide d'attribut
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
    public abstract class OxCommandIdAttribute : OxBaseAttribute
    {
        /// <summary>
        /// Indicates whether an empty uid is allowed
        /// </summary>
        protected abstract bool AutorisedEmptyUid { get; }
        private string menuGroup;
        private System.Guid menuGroupValue = System.Guid.Empty;
        private string uid;
        private System.Guid uidValue;

        /// <summary>
        /// Sets the Uid
        /// </summary>
        /// <params name="uid">Uid value</params>
        /// <exception cref="OxInvalidCommandIdException">On invalid UId exception</exception>
        protected void SetUIDValue(string uid)
        {
            // Null or blank text is rejected before parsing, so the message holds the text that
            // was passed in.
            if (STRUtils.IsNullOrWhiteSpace(uid))
            {
                throw new OxInvalidCommandIdException("Invalid GUID : " + uid);
            }

            this.uid = uid;
            // checkValue is true: an all-zero GUID is accepted for the uid only when
            // AutorisedEmptyUid is true.
            uidValue = GetGUID(this.uid, true);
        }

        private System.Guid GetGUID(string uid, bool checkValue)
        {
            try
            {
                var value = new System.Guid(uid);
                // Both failures are rethrown from the catch below, so callers see an
                // OxPlugInException whose inner exception is either the format error or the
                // OxInvalidCommandIdException.
                if (checkValue && (AutorisedEmptyUid == false) && (value == System.Guid.Empty))
                    throw new OxInvalidCommandIdException("Uid is empty : " + GetType().FullName);

                return value;
            }
            catch (Exception err)
            {
                // A malformed string such as "abc" ends here with the parse error as the inner
                // exception.
                throw new OxPlugInException("Inavlid GUID : " + uid, err);
            }
        }

        /// <summary>
        /// Default construtor
        /// </summary>
        protected OxCommandIdAttribute()
        {
        }

        /// <summary>
        /// Contructor with the uid parameter
        /// </summary>
        /// <params name="uid">Uid value</params>
        protected OxCommandIdAttribute(string uid)
        {
            SetUIDValue(uid);
        }

        /// <summary>
        /// Services the current plugin
        /// </summary>
        /// <value>The service.</value>
        public virtual IOxPlugInServices Services
        {
            get { return OxPlugInHelper.PlugInServices; }
        }

        /// <summary>
        /// Gets the value menu group
        /// </summary>
        /// <returns>Guid values</returns>
        public System.Guid MenuGroupValue
        {
            get { return menuGroupValue; }
        }

        /// <summary>
        /// Gets the UID Value
        /// </summary>
        /// <returns>Guid value</returns>
        public System.Guid UidValue
        {
            get { return uidValue; }
        }

        /// <summary>
        /// Gets the UID
        /// </summary>
        /// <returns>String value</returns>
        public string UId
        {
            get { return uid; }
        }

        /// <summary>
        /// Gets the menu group
        /// </summary>
        /// <returns>String value</returns>
        public string MenuGroup
        {
            get { return menuGroup; }
            set
            {
                menuGroup = value;
                // A blank or null group maps to Guid.Empty; any other text must parse as a GUID,
                // and an all-zero GUID is accepted here because checkValue is false.
                if (STRUtils.IsNullOrWhiteSpace(value))
                    menuGroupValue = System.Guid.Empty;
                else
                    menuGroupValue = GetGUID(menuGroup, false);
            }
        }
    }

    /// <summary>
    /// Type Exception pour les Uid invalide
    /// </summary>
    [Serializable]
    public class OxInvalidCommandIdException : OxPlugInException
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public OxInvalidCommandIdException()
        {
        }

        /// <summary>
        /// Contructor with the <paramref name="message" /> parameter
        /// </summary>
        /// <params name="message">Message</params>
        public OxInvalidCommandIdException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Contructor with parameters
        /// </summary>
        /// <params name="message">Message</params>
        /// <params name="inner">Exception inner</params>
        public OxInvalidCommandIdException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serializationInfo">Data serialization info</param>
        /// <param name="streamingContext">Data streamingContext</param>
        protected OxInvalidCommandIdException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }

    /// <summary>
    /// 	<para>Décrit une action d'un composant d'extension.</para>
    /// </summary>
    [Serializable]
    public class OxPlugInActionInfo : OxCommandIdInfo, IOxPlugInActionInfo
    {
        /// <summary>
        ///   <para>Constructor</para>
        /// </summary>
        /// <param name = "uid">
        ///   <para>Une donnée d'identification</para>
        /// </param>
        /// <param name = "ignore">Parameter not utilise</param>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public OxPlugInActionInfo(IOxCommandId uid, bool ignore)
            : base(uid, ignore)
        {
        }

        /// <summary>
        /// Constructeur sérialisable
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected OxPlugInActionInfo()
        {
        }
    }

    /// <summary>
    ///   <para>exception propre aux systèmes de PlugIn</para>
    /// </summary>
    [Serializable]
    public class OxPlugInException : OxTechnicalException
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public OxPlugInException()
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="message">Message</param>
        public OxPlugInException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="inner">Erreur</param>
        public OxPlugInException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Constructeur par sérialisation
        /// </summary>
        /// <param name="info">Info Serialisation</param>
        /// <param name="context">Context</param>
        protected OxPlugInException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// 	<para>Classe de base pour un composant d'extension.</para>
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("PlugInType= {PlugInType}; Text= {Text}; Id= {CommandId.Id}")]
    public class OxPlugInInfo : OxCommandIdInfo, IOxPlugInInfo, IOxEventPlugInInfo
    {
        private ITCGeneric.ITCList<IOxPlugInActionInfo> actions;
        private IOxPlugInServices service;
        private bool autoLoad;

        /// <summary>
        /// Occurs when a new plug-in instance is created.
        /// </summary>
        [field: NonSerialized]
        public event NewInstancePlugInHandler OnNewInstancePlugIn;

        private void DoOnNewInstancePlugIn(IOxPlugIn plugIn)
        {
            if (OnNewInstancePlugIn != null)
            {
                // The argument is disposed by the using block once the handlers return; a handler
                // that disposes it earlier raises ExpliciteDisposed and hits LockArgs.
                using (var arg = new OxNewInstancePlugInArg(this, plugIn))
                {
                    try
                    {
                        // LockArgs is attached only while handlers run, so disposal by a handler
                        // throws, but the using block's own disposal after the handler is removed
                        // does not.
                        arg.ExpliciteDisposed += LockArgs;
                        OnNewInstancePlugIn(this, arg);
                    }
                    finally
                    {
                        arg.ExpliciteDisposed -= LockArgs;
                    }
                }
            }
        }

        private void LockArgs(object sender, EventArgs e)
        {
            // Throwing here stops a handler from releasing an argument that later handlers still
            // use.
            throw new IxdeNia.Sys.UnauthorizedReleaseException(sender.GetType() + ". Dispose :" + Id.Id);
        }

        /// <summary>
        ///   <para>Détermine le mode de chargement du composant d'extension</para>
        /// </summary>
        protected internal bool AutoLoadValue
        {
            get { return autoLoad; }
            set { autoLoad = value; }
        }

        /// <summary>
        /// [Expliciter Dispose] Libérer ou relâcher les ressources non managées utilisées par l'instance courante de l'objet.
        /// </summary>
        /// <remarks>
        ///   <para>Libération des 'IDispose'</para>
        ///   <para>Les objets/éléments ne sont pas détruit</para>
        ///   <para>Les événements ne sont pas détruient</para>
        /// </remarks>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Only the actions list is released; service and the event handlers stay attached,
                // as the remarks above state.
                ClassUtils.FreeAndNull(ref actions);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        ///   <para>Constructeur sérialisable</para>
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected OxPlugInInfo()
        {
        }

        /// <summary>
        ///   <para>Constructeur standard.</para>
        /// </summary>
        /// <param name = "uid">
        ///   <para>Une unité d'identification pour le l'unité </para>
        ///   <para>d'extension.</para>
        /// </param>
        /// <param name="actions">The action infos.</param>
        /// <param name = "service">
        ///   <para>Une unité de service associée au composant d'extension</para>
        /// </param>
        /// <param name="ignore">Parameter not utilise</param>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public OxPlugInInfo(IOxCommandId uid, IOxPlugInActionInfo[] actions, IOxPlugInServices service, bool ignore)
            : base(uid, ignore)
        {
            if (service == null)
            {
                throw new OxArgumentNullException("service");
            }

            // The given array is copied into a new list, so later changes to the caller's array do
            // not reach this info.
            this.actions = new ITCGeneric.ITCList<IOxPlugInActionInfo>(actions);
            this.service = service;
        }

        /// <summary>
        /// Gets the action infos.
        /// </summary>
        /// <value>The action infos.</value>
        public IOxPlugInActionInfo[] Actions
        {
            // A new array is returned on each read; changing it does not change the stored
            // actions.
            get { return actions.ToArray(); }
        }

        /// <summary>
        ///   <para>Donnée d'identité du composant d'extension</para>
        /// </summary>
        public IOxPlugInServices Service
        {
            get { return service; }
        }

        /// <summary>
        /// Gets the type of the plug in.
        /// </summary>
        /// <value>The type of the plug in.</value>
        public virtual Type PlugInType
        {
            // The cast assumes the identifier's MetaData holds a Type; any other value throws
            // InvalidCastException.
            get { return (Type)Id.MetaData; }
        }

        /// <summary>
        ///   <para>Détermine le mode de chargement du composant d'extension</para>
        /// </summary>
        public bool AutoLoad
        {
            get { return autoLoad; }
        }

        /// <summary>
        /// Fabrique un nouveau composant d'extension.
        /// </summary>
        /// <returns>Une instance d'un composant d'extension prêt à l'emploi</returns>
        protected virtual IOxPlugIn NewPlugIn()
        {
            return service.FactoryPlugIn.NewPlugIn(this);
        }

        /// <summary>
        /// Creates new plugin
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public IOxPlugIn NewInstancePlugIn()
        {
            // The plug-in is created first and then handed to the event handlers, which see it
            // before the caller does.
            var createdPlugIn = NewPlugIn(); 
            DoOnNewInstancePlugIn(createdPlugIn);
            return createdPlugIn;
        }
    }

    /// <summary>
    /// Classe de base pour les chargeurs de types Plug
    /// </summary>
    [Serializable]
    public abstract class OxFactoryPluginLoader : OxObject, IOxFactoryPluginLoader
    {
        /// <summary>
        /// Creates a new <see cref="IOxLoader"/>.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="setup">The setup.</param>
        protected abstract IOxLoader DoNewPlugLoader(IOxIdentityAppDomain identity, IOxPlugInLoaderSetup setup);

        /// <summary>
        /// Creates a new <see cref="IOxLoader"/>.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="setup">The setup.</param>
        public IOxLoader NewPlugLoader(IOxIdentityAppDomain identity, IOxPlugInLoaderSetup setup)
        {
            try
            {
                return DoNewPlugLoader(identity,setup);
            }
            catch (Exception err)
            {
                // Any failure in the override is wrapped with the concrete loader type name and
                // the innermost exception, so callers handle one exception type.
                throw new OxOverrideMethodAppDomainHandlerException(GetType().FullName, OxErrorHelper.FindInnerException(err));
            }
            
        }
    }

    /// <summary>
    ///   <para>Paramètres de l'unitée d'un composant d'extension dans un conteneur d'extensions</para>
    /// </summary>
    [Serializable]
    [IxdeNia.Sys.RegisterClasse.Classes.NoRegisterTypeAttribute]
    [Ox.Sys.OxComponentModel.UnauthorizedRegistrationMessageAttribute]
    [System.ComponentModel.TypeConverterAttribute(typeof(ITCDisplayValueExpandableConverter))]
    [ComposantModel.ITCDisplayValueExpandableObjectConverterAttribute("PlugInLoaderSetup")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "PlugInLoaderSetup", Namespace = "")]
    public sealed class OxPlugInLoaderSetup : IOxPlugInLoaderSetup, IOxManageSRTitle
    {
        private ITCGeneric.ITCInterfaceList<OxSRTitlePlugIn, IOxSRTitlePlugIn> _SRTitles = new ITCGeneric.ITCInterfaceList<OxSRTitlePlugIn, IOxSRTitlePlugIn>();
        private string _ConfigurationFileRoot;
        private string _TypeOfConfManager;
        [NonSerialized]
        private OxSecurity.IWSIdentity _Identity;
        private bool _SetIdentity;
        private bool _SharingWSIdentity;

        /// <summary>
        /// Express the new IOxPlugInLoaderSetup from the IOxPlugInLoaderSetup specified in the parameter
        /// </summary>
        /// <param name="setup">IOxPlugInLoaderSetup to use for new initialization</param>
        public OxPlugInLoaderSetup(IOxPlugInLoaderSetup setup)
            :this()
        {
            // The copy goes through this() first, which sets a default TypeOfConfManager; the
            // copied value then replaces it.
            if (setup == null)
                throw new OxArgumentNullException("setup");
            ApplicationName = setup.ApplicationName;
            // The source getter returns null when its SharingConfigFile is false; the default set
            // by this() is then kept.
            if (!STRUtils.IsNullOrWhiteSpace(setup.TypeOfConfManager))
                TypeOfConfManager = setup.TypeOfConfManager;
            ShadowCopyFiles = setup.ShadowCopyFiles;
            // TypeOfConfManager is copied before SharingConfigFile, so the setter above runs
            // regardless of the new flag.
            SharingConfigFile = setup.SharingConfigFile;
            AllowSharingAssembly = setup.AllowSharingAssembly;
            Debug = setup.Debug;
            Title = setup.Title;
            SharingWSIdentity = setup.SharingWSIdentity;
            // Each title is copied so the two setups do not share title objects.
            foreach (var rec in setup.SRTitles)
                _SRTitles.Add(rec.Copy());

        }

        /// <summary>
        /// Development initialization
        /// </summary>
        public OxPlugInLoaderSetup()
        {
            // The field is set even while SharingConfigFile is false, though the getter returns
            // null until the flag is set.
            TypeOfConfManager = ConfigurationUtils.DefautConfigManager.GetType().FullName;
        }

        /// <summary>
        /// Constructeur par défaut à un assemblage
        /// </summary>
        /// <param name="applicationName">Généralement le nom de l'application</param>
        /// <param name="fileName">Fichier de l'assemblyge à placer dans App Domain</param>
        public OxPlugInLoaderSetup(string applicationName, string fileName)
            : this(applicationName, fileName, null)
        {
        }


        /// <summary>
        /// Constructeur par défaut à un assemblage
        /// </summary>
        /// <param name="applicationName">Généralement le nom de l'application</param>
        /// <param name="fileName">Fichier de l'assemblyge à utiliser</param>
        /// <param name="typeOfConfManager"> Type du gestionnaire de configuration peut esttre <see langword="null"/></param>
        public OxPlugInLoaderSetup(string applicationName, string fileName, string typeOfConfManager)
        {
            if (STRUtils.IsNullOrWhiteSpace(fileName))
                throw new OxArgumentException("fileName not defined");

            ApplicationName = applicationName;

            // The file name is checked for blank text first and then for existence, so a missing
            // file throws OxFileNotFoundExceptionException rather than the argument error.
            if (!FilesUtils.Exists(fileName))
                throw new OxFileNotFoundExceptionException(fileName);

            FilePlugIn = fileName;
            if (FilesUtils.Exists(fileName + ".config"))
                ConfigurationFile = fileName + ".config";
            else ConfigurationFile = String.Empty;

            // The root is taken from the current domain's configuration file; the getter returns
            // it only when SharingConfigFile is true.
            ConfigurationFileRoot = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

            if (STRUtils.IsNullOrWhiteSpace(typeOfConfManager))
                TypeOfConfManager = ConfigurationUtils.DefautConfigManager.GetType().FullName;
            else
                TypeOfConfManager = typeOfConfManager;

            Title = applicationName;

        }

        /// <summary>
        /// Shadows the copy files.
        /// </summary>
        /// <value>The shadow copy files.</value>
        [System.ComponentModel.Category("AppDomain")]
        public bool ShadowCopyFiles { get; set; }

        /// <summary>
        /// Generally Application name
        /// </summary>
        [System.ComponentModel.Category("AppDomain")]
        public string ApplicationName { get; set; }

        /// <summary>
        /// Name of the configuration file
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public string ConfigurationFile { get; set; }

        /// <summary>
        /// Nom de l'assemblym
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public string FilePlugIn { get; set; }

        /// <summary>
        /// Do not used Config string dll.config
        /// </summary>
        [System.ComponentModel.Category("Security")]
        public bool SharingConfigFile { get; set; }

        /// <summary>
        /// Returns null unless SharingConfigFile is true, whatever was stored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public string ConfigurationFileRoot
        {
            get
            {
                if (SharingConfigFile)
                    return _ConfigurationFileRoot;
                return null;
            }
            set { _ConfigurationFileRoot = value; }
        }

        /// <summary>
        /// Type for IConfigurationManager
        /// </summary>
        [System.ComponentModel.Category("AppConf")]
        public string TypeOfConfManager
        {
            // Returns null unless SharingConfigFile is true, so a round trip through the getter
            // can feed null to the setter, which throws.
            get
            {
                if (SharingConfigFile)
                    return _TypeOfConfManager;
                return null;
            }
            set
            {
                // A null or blank type name is rejected here, so the stored field is never blank.
                if (STRUtils.IsNullOrWhiteSpace(value))
                    throw new OxArgumentException("TypeOfConfManager not defined");
                _TypeOfConfManager = value;
            }
        }

        [System.ComponentModel.Category("Security")]
        public bool AllowSharingAssembly { get; set; }

        [System.ComponentModel.Category("AppDomain")]
        public bool Debug { get; set; }

        [System.ComponentModel.Category("AppDomain")]
        public string Title { get; set; }

        /// <summary>
        /// Do not partage identity
        /// </summary>
        [System.ComponentModel.Category("Security")]
        public bool SharingWSIdentity
        {
            get { return _SharingWSIdentity; }
            set
            {
                _SharingWSIdentity = value;
                // SetIdentity is recomputed on both this setter and Identity, so it stays true
                // while either an identity is set or sharing is on.
                _SetIdentity = (_Identity != null) || SharingWSIdentity;
            }
        }

        /// <summary>
        /// Start le scheduler dans l'appDomain initié par ce setup
        /// </summary>
        public bool StartScheduler { get; set; }

        /// <summary>
        /// Obtient/Definit le Mode de données
        /// </summary>
        public DataPlugModeEnum DataPlugMode { get; set; }

        /// <summary>
        /// Ne pas utiliser
        /// </summary>
        public bool IsXCopySite { get; set; }

        /// <summary>
        /// Gets / sets shared identity
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public OxSecurity.IWSIdentity Identity
        {
            get { return _Identity; }
            set
            {
                _Identity = value;
                // Identity is NonSerialized and XmlIgnore, so after serialization it is null while
                // _SetIdentity keeps its serialized value.
                _SetIdentity = (_Identity != null) || SharingWSIdentity;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool SetIdentity
        {
            get
            {
                return _SetIdentity;
            }
        }

        /// <summary>
        /// Titres localisés
        /// </summary>
        [ComposantModel.ITCDisplayValueExpandableObjectConverter("(Titles)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(ITCPolymorphArrayConverter))]
        [System.Xml.Serialization.XmlArray("SRTitles")]
        [System.Xml.Serialization.XmlArrayItem("SRTitle")]
        public OxSRTitlePlugIn[] SRTitles
        {
            get { return _SRTitles.ToArray(); }
            set
            {
                // The list is cleared before the new titles are added, so assigning replaces every
                // title and does not merge them.
                _SRTitles.Clear(true);
                // A null array reaching AddRange depends on ITCInterfaceList behaviour; the clear
                // above has already run by then.
                _SRTitles.AddRange(value);
            }
        }


        IOxSRTitlePlugIn[] IOxPlugInLoaderSetup.SRTitles
        {
            get { return _SRTitles.ToArrayIT(); }
            set
            {
                _SRTitles.Clear(true);
                _SRTitles.AddRangeIT(value);
            }
        }

        IOxPlugInLoaderSetup IOxManageSRTitle.Setup
        {
            get { return this; }
        }

        string IOxManageSRTitle.GetSRTitle(string cultureName)
        {
            // An unknown culture falls back to Title instead of returning null.
            var title = _SRTitles.Find(cultureName);
            if (title == null)
                return Title;

            return title.Title;
        }

        void IOxManageSRTitle.AddSRTitle(string cultureName, string title)
        {
                // A culture may appear once; a second add for the same culture throws, while
                // SetSRTitle updates it instead.
                if (!_SRTitles.Contains(cultureName))
                    _SRTitles.Add(new OxSRTitlePlugIn(cultureName) { Title = title });
                else
                    throw new OxArgumentException("duplicate cultureName" + cultureName);
        }

        void IOxManageSRTitle.Clear()
        {
            // This clear passes no argument, unlike the setters above, which call Clear(true).
            _SRTitles.Clear();
        }

        bool IOxManageSRTitle.Remove(string cultureName)
        {
            var obj = _SRTitles.Find(cultureName);
            // Returns false when the culture is not found, without calling RemoveAndNull.
            return (obj != null) && _SRTitles.RemoveAndNull(ref obj);
        }

        void IOxManageSRTitle.SetSRTitle(string cultureName, string title)
        {
            var obj = _SRTitles.Find(cultureName);
            // Adds the culture if missing, otherwise overwrites its title, so this call never
            // throws on a duplicate.
            if (obj == null)
                _SRTitles.Add(new OxSRTitlePlugIn(cultureName) { Title = title });
            else
                obj.Title = title;
        }
    }
}
