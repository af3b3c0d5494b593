using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Module.Attributes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ClassRegistery;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.RegisterClasse.Classes
{
    /// <summary>
    /// Représente l'association du type de la classe enregistre avec son nom de référence
    /// </summary>
    [Serializable,
    NoRegisterType,
    DebuggerDisplay("NameRef = {NameRef};Description = {Description}")]
    public abstract class ITCInfosClass : ITCIdentifInstanceComparer<String, IITCInfosClass>, IITCInfosClass
    {
        #region Consts
        /// <summary>
        /// NameRef vide
        /// </summary>
        public const String NameRefEmpty = "NameRef non renseigné";
        /// <summary>
        /// NameRef assigné mais vide
        /// </summary>
        public const String NameRefEmptyMessage = "Impossible de référence une classe sans un nom de référence";
        /// <summary>
        /// Type assigné mais NULL
        /// </summary>
        public const String TypeNull = "Type de class à NULL";
        /// <summary>
        ///  Type assigné mais NULL
        /// </summary>
        public const String TypeNullMessage = "Impossible de référencer un type NULL";
        /// <summary>
        /// Type non autorisé au référencement
        /// </summary>
        public const String TypeNoClass = "Type non autorisé au référencement";
        /// <summary>
        /// Impossible de référencer un type non Class
        /// </summary>
        public const String TypeNoClassM = "Impossible de référencer un type non Class";
        #endregion

        #region champs
        /// <summary>
        /// Nom de la classe référencé
        /// </summary>
        private String text;
        /// <summary>
        /// Description de la classe référencée
        /// </summary>
        private String description;
        /// <summary>
        /// Type de la classe
        /// </summary>
        private Type typeClass;
        private ITCInfosModule infosModule;

        /// <summary>
        /// Référence global ou pas
        /// </summary>
        private bool isGlobalRefClass;
        #endregion


        #region Methods

        /// <summary>
        /// Nouvelle instance.
        /// </summary>
        public T NewInstance<T>()
        {
            // T must be compatible with the registered type; otherwise
            // NotClassIsInfosClassException names both types.
            if (_ClassUtils.ClassIs(typeof(T), TypeClass))
            {
                return (T)NewInstance();
            }
            else
                throw new NotClassIsInfosClassException(typeof(T).Name + " -->" + this.typeClass.Name);

        }

        /// <summary>
        /// Nouvelle instance.
        /// </summary>
        public T NewInstance<T>(object param)
        {
            if (_ClassUtils.ClassIs(typeof(T), TypeClass))
            {
                return (T)NewInstance(param);
            }
            else
                throw new NotClassIsInfosClassException(typeof(T).Name + " -->" + this.typeClass.Name);
        }

        #endregion

        #region Methods Virtual ou abstract

        /// <summary>
        /// Création d'une instance
        /// </summary>
        public virtual object NewInstance()
        {
            return _ClassUtils.NewInstance(this.TypeClass, false);
        }


        /// <summary>
        /// Création d'une instance 
        /// </summary>
        /// <param name="obj">Paramètre</param>
        /// <returns>Nouvelle instance</returns>
        public object NewInstance(object obj)
        {
            // Always throws; subclasses cannot override it because it is not virtual.
            throw new ITCNotImplementedException("Obsolete");
        }
        #endregion

        #region Methods Static

        /// <summary>
        /// Procédure permettant de contrôler qu'une chaîne n'est pas null, Empty ou même composée que d'espace.
        /// </summary>
        /// <param name="refname">Valeur à tester</param>
        public static void CheckNameRef(string refname)
        {
            if (_STRUtils.IsNullOrWhiteSpace(refname))
                throw new ITCArgumentException("refname not defined");
        }

        
        #endregion

        #region Methods Dynamic

        /// <summary>
        /// Controle du type de référence
        /// </summary>
        public bool ChecTypeRef(Type refType, bool throwError)
        {
            try
            {
                CheckType(refType);
                return true;
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace to this method.
                if (throwError)
                    throw e;
                return false;
            }
        }

        private bool EqualTypeRef(ITCInfosClass obj)
        {
            // Types are compared by short name only, ignoring case, so equal names in different
            // namespaces compare equal.
            return String.Compare(obj.typeClass.Name, this.typeClass.Name, true, CultureInfo.CurrentCulture) == 0;
        }

        private bool EqualNameRef(ITCInfosClass obj)
        {
            return String.Compare(obj.NameRef.Trim(), this.NameRef.Trim(), true, CultureInfo.CurrentCulture) == 0;
        }

        #endregion

        #region Properties

        [Browsable(true),
        Description("Nom de la référence de la classe enregistrée.")]
        public string NameRef
        {
            get { return Id; }
        }

        [Browsable(true),
        Description("Nom de la classe enregistrée.")]
        public string Text
        {
            get { return this.text; }
            protected set { this.text = value; }
        }

        [Browsable(true),
        Description("Description de la classe enregistrée.")]
        public string Description
        {
            get { return this.description; }
            protected set { this.description = value; }
        }

        [Browsable(false)]
        public ITCInfosModule InfosModule
        {
            get
            {
                // Built lazily on first read; assemblies without module info get Guid.Empty and
                // the Standard DLL type.
                if (infosModule == null)
                {
                    ModuleInfosAttribute modinfo = ModuleInfosControleur.GetInfosModule(this.TypeClass.Assembly);
                    if (modinfo == null)
                    {
                        infosModule = new ITCInfosModule(Guid.Empty, ITCDllType.Standard, this.TypeClass.Assembly);
                    }
                    else
                        infosModule = new ITCInfosModule(modinfo.Guid, modinfo.DllType, this.TypeClass.Assembly);
                }
                return infosModule;
            }
        }

        [Browsable(true),
        Description("Détermine si la référence est globale c'est à dire dans le cache de l'application.")]
        public bool IsGlobalRefClass
        {
            get
            {
                return this.isGlobalRefClass;
            }
        }

        [Browsable(false)]
        public Type TypeClass
        {
            get { return this.typeClass; }
        }

        internal bool _IsGlobalRefClass
        {
            get
            {
                return this.isGlobalRefClass;
            }
            set
            {
                this.isGlobalRefClass = value;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="nameRef">Réference de la classe.</param>
        /// <param name="type">Type de la classe.</param>
        protected ITCInfosClass(string nameRef, System.Type type)
            : this(nameRef, null, null, type)
        {
            
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="nameref">Réference de la classe.</param>
        protected ITCInfosClass(string nameref, string _Text, string _Description, Type _TypeClass)
            : base(nameref, StringComparerCached.InsensitiveStringComparerInvariantCulture, false)
        {
            this.text = _Text;
            this.description = _Description;
            //Contrôle du Type
            this.typeClass = _TypeClass;
            // Runs in the constructor, so an info can never exist for a null, abstract, non-class
            // or NoRegisterType type.
            CheckType(this.typeClass);
        }
        #endregion

        #region IITCInfosClass Membres

        IITCInfosModule IITCInfosClass.InfosModule
        {
            // Returns the public InfosModule property, which builds the module info on first read.
            get { return InfosModule; }
        }

        #endregion

        #region IITCObjetComparable Membres
        protected virtual void CheckType(System.Type t)
        {
            if (t == null)
                throw new ITCArgNullException("t");

            // il faut que le type soit une classe et pas une classe abstraite

            if (t.IsClass && !t.IsAbstract)
            {
                // il ne faut pas que la classe soit noregister

                if (t.GetCustomAttributes(typeof(NoRegisterTypeAttribute), false).Length > 0)
                {
                    throw new UnauthorizedRegisterTypeException(t.FullName);
                }
            }
            else
            {
                throw new InvalidTypeInfosClassException(t.FullName + "is not instantiable type");
            }
        }
        #endregion
    }
}
