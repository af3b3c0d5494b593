using System;
using System.Reflection;

using IxdeNia.Sys.AOP;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Module
{
    /// <summary>
    /// Classe d'informations statique d'un module
    /// Contient toutes les informations de paramétrage d'un module <see cref="Assembly"/>.
    /// Même si elle exhibe des propriétés publiques en lecture-écriture
    /// Par défaut rien ne fonctionne si le module n'est pas chargé!
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("InfosAssembly = {InfosAssembly.FullNameAssembly}; DllType = {DllType}")]
    public sealed class ITCInfosModule : AbstractIdentifInstance<Guid, IITCInfosModule>, IITCInfosModule
    {

        //  Information sur le module
        //  Référence d'accés à l'assemblage du module
        private Assembly dllModule;
        /// <summary>
        /// Built in the constructor from the module's assembly; the constructor throws before this
        /// is set, so it is never null on a constructed instance.
        /// </summary>
        private ITCInfosAssembly _InfosAssembly;
        private ITCDllType dllType;


        #region Fonctions

        /// <summary>
        /// Crée une instance de InfosModules.
        /// </summary>
        /// <param name="assembly">assembly du module.</param>
        /// <param name="id">identifiant du module.</param>
        /// <returns></returns>
        public static ITCInfosModule DefaultInfosModule(Assembly assembly, Guid id)
        { return new ITCInfosModule(id, ITCDllType.Systeme, assembly); }

        /// <summary>
        /// Crée une instance de InfosModules.
        /// </summary>
        /// <param name="assembly">assembly du module.</param>
        /// <returns></returns>
        public static ITCInfosModule DefaultInfosModule(Assembly assembly)
        { return DefaultInfosModule(assembly, Guid.Empty); }

        /// <summary>
        /// Propriété en lecture seule servant à contrôler que le module est système où non.
        /// </summary>
        public ITCDllType DllType
        { get { return dllType; } }
        /// <summary>
        /// Propriété de retour des informations de l'assembly pour le module 
        /// Si le module n'est pas chargé la valeur est null.
        /// </summary>
        public ITCInfosAssembly InfosAssembly
        { get { return _InfosAssembly; } }
        /// <summary>
        /// Propriété de retour de l'objet de description du module utilisé par le module.
        /// </summary>
        public Assembly Module
        { get { return dllModule; } }
        /// <summary>
        /// Renvoi si le module est un module utilisateur.
        /// </summary>
        public bool IsModuleUser
        { get { return DllType == ITCDllType.User; } }

        #endregion

        /// <summary>
        /// Crée une intance de la classe <see cref="ITCInfosModule"/>.
        /// </summary>
        /// <param name="guid">identifiant global pour la gestion des filtres de fonctionnalités</param>
        /// <param name="dllType">Gestion de module systeme ou non.</param>
        /// <param name="assembly">Objet <see cref="System.Reflection.Assembly"/> du module.</param>
        public ITCInfosModule(Guid guid, ITCDllType dllType, Assembly assembly)
        {
            // The assembly is required both for the assembly information and as the module
            // reference.
            if (assembly == null) { throw new ITCArgNullException("assembly"); }

            // The assembly information is built before the Id is chosen, because its Guid is the
            // fallback Id. An unparsable file version fails the whole construction here.
            _InfosAssembly = new ITCInfosAssembly(assembly);

            //Initialisation de l'identifiant 
            //Si guid == Guid.Empty
            //On recupére l'identifiant global dans la description de l'assembly
            if (guid == Guid.Empty)
            {
                //Si l'info pour l'assembly est fausse, exception
                if (_InfosAssembly.Id == Guid.Empty)
                { throw new ITCArgumentException("guid not defined"); }
                // An empty guid argument means the module takes the assembly's Guid; when both are
                // empty, construction throws.
                SetId(_InfosAssembly.Id);
            }
            else
            { SetId(guid); }

            //Initialisatation du module
            dllModule = assembly;

            //Initialisation du type de module
            this.dllType = dllType;
        }

        /// <summary>
        /// Méthode de support d'extension du type à comparer
        /// </summary>
        /// <param name="obj">objet testé</param>
        /// <returns>la valeur est fausse si le type n'est pas pris en charge.</returns>
        protected sealed override bool ExtendSupportedType(object obj)
        {
            // Any object implementing IITCInfosAssembly is accepted for comparison, not only
            // ITCInfosAssembly.
            return (obj is IITCInfosAssembly);
        }
        /// <summary>
        /// Méthode de support d'extension du type lors de la comparaison
        /// </summary>
        /// <param name="obj">objet testé</param>
        /// <returns></returns>
        protected sealed override int ExtendCompareTo(object obj)
        { return _InfosAssembly.CompareTo(obj); }
        /// <summary>
        /// Méthode de support d'extension du type lors de l'identification d'égalité
        /// </summary>
        /// <param name="obj">objet testé</param>
        /// <returns>Vrai s'il les deux ont les mêmes identifiants système.</returns>
        protected sealed override bool ExtendEquals(object obj)
        { return _InfosAssembly.Equals(obj); }

        #region IITCSysInformationIdPersist Membres

        /// <summary>
        /// The hash uses only the Id, which matches DoEquals, so equal modules hash alike.
        /// </summary>
        protected sealed override int DoGetHashCode()
        { return Id.GetHashCode(); }

        /// <summary>
        /// Version chaine de caractère de l'information assembleie en cours.
        /// </summary>
        /// <returns>chaine des informations</returns>
        protected sealed override string DoToString()
        { return Id.ToString(); }

        /// <summary>
        /// Equality depends on the Id alone; the module type and the assembly are not compared.
        /// </summary>
        protected sealed override bool DoEquals(Guid other)
        { return Id.Equals(other); }
        /// <summary>
        /// Ordering follows Guid ordering of the Id.
        /// </summary>
        protected sealed override int DoCompareTo(Guid other)
        {  return Id.CompareTo(other); }

        #endregion

        /// <summary>
        /// The explicit implementation returns the same instance as the public property.
        /// </summary>
        IITCInfosAssembly IITCInfosModule.InfosAssembly
        { get { return _InfosAssembly; } }
    }
}
