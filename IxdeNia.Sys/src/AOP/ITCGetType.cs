using System;
using System.Runtime.Serialization;

using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.AOP
{
    /// <summary>
    /// Encapsulation d'une exception sur le type.
    /// </summary>
    [Serializable]
    public class GetTypeException : ITCException
    {
        /// <summary>
        /// Crée une instance de <see cref="GetTypeException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public GetTypeException() : base() { }

        /// <summary>
        /// Crée une instance de <see cref="GetTypeException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public GetTypeException(string message) : base(message) { }


        /// <summary>
        /// Crée une instance de <see cref="GetTypeException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public GetTypeException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Crée une instance de <see cref="GetTypeException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected GetTypeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Encapsulation d'une exception sur le renseignement du type à analyser.
    /// </summary>
    [Serializable]
    public class TypeNonDefiniException : GetTypeException
    {
        /// <summary>
        /// Crée une instance de <see cref="TypeNonDefiniException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public TypeNonDefiniException() : base() { }

        /// <summary>
        /// Crée une instance de <see cref="TypeNonDefiniException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public TypeNonDefiniException(string message) : base(message) { }


        /// <summary>
        /// Crée une instance de <see cref="TypeNonDefiniException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public TypeNonDefiniException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Crée une instance de <see cref="TypeNonDefiniException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected TypeNonDefiniException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Implémentation de manipulation et de récupération d'un type d'objet à partir d'un nom, d'un type-type, d'une instance-type
    /// </summary>
    public class ITCGetType
    {
        #region Manipulation de types

        //FullNameType à fabriquer

        private Type _ManufacturedType;
        /// <summary>
        /// Retour du nom complet du type pour le type fabriqué.
        /// </summary>
        public Type ManufacturedType
        { get { return _ManufacturedType; } }

        #endregion

        /// <summary>
        /// Initialise l'instance avec le type puis l'assigne dans <see cref="ManufacturedType"/>
        /// </summary>
        /// <param name="in_ManufacturedType"></param>
        private void Initialisation(Type in_ManufacturedType)
        { _ManufacturedType = in_ManufacturedType; }
        
        /// <summary>
        /// Constructeur de fabrique implicite à partir d'une instance.
        /// L'instance ne peut être null.
        /// </summary>
        /// <param name="in_Instance"></param>
        public ITCGetType(object in_Instance)
        {
            // The stored type is the runtime type of the instance, so a derived instance gives the
            // derived type.
            if (in_Instance == null)
            { throw new ITCArgNullException("In_Instance à null"); }
            Initialisation(in_Instance.GetType());
        }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un type.
        /// </summary>
        /// <param name="in_ManufacturedType"></param>
        public ITCGetType(Type in_ManufacturedType)
        {
            // A null type is rejected, so ManufacturedType is never null after construction.
            if (in_ManufacturedType == null)
            { throw new ITCArgNullException("in_TypeOfFactory à null!"); }

            Initialisation(in_ManufacturedType);
        }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        /// <param name="in_IgnoreCase"></param>
        public ITCGetType(string in_FullNameType, bool in_IgnoreCase)
        {
            // Null and empty names are rejected before the lookup.
            if (in_FullNameType.IsNullOrEmpty())
            { throw new ITCArgNullException("in_FullNameType n'est pas définie!"); }

            // The lookup is asked not to throw; a missing type returns null and is reported just
            // below.
            Type objTmp = TypeUtils.GetTypeCharge(in_FullNameType, false, in_IgnoreCase);

            // Reports a name that could not be resolved to a type.
            if (objTmp == null)
            { throw new TypeNonDefiniException(in_FullNameType + "n'a pas été trouvé"); }

            // On success, the resolved type becomes ManufacturedType.
            Initialisation(objTmp);
        }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        public ITCGetType(string in_FullNameType)
            : this(in_FullNameType, true)
        { }

        /// <summary>
        /// Détermine si l'objet actuel et celui spécifié ont la même valeur.
        /// </summary>
        /// <param name="obj">Objet à comparer à l'objet actif ou null.</param>
        /// <returns>true si le paramètre obj est un objet du même type que l'objet actif, et qu'ils ont la même valeur; sinon, false.</returns>
        public bool Equals(ITCGetType obj)
        {
            // A null argument compares as unequal instead of throwing.
            if (obj == null) return false;
            // Two instances are equal when they hold the same type, whatever constructor built
            // them.
            return obj.ManufacturedType.Equals(this.ManufacturedType);
        }
        /// <summary>
        /// Détermine si l'objet actif et l'objet spécifié sont égaux.
        /// </summary>
        /// <param name="obj">Objet à comparer à l'objet actif ou null.</param>
        /// <returns>true si obj et l'objet actif sont égaux; sinon, false.</returns>
        public override bool Equals(object obj)
        {
            // Reference equality is tried first; otherwise any ITCGetType holding the same type is
            // equal.
            bool b = base.Equals(obj);
            if (!b && obj is ITCGetType)
            { b = this.ManufacturedType.Equals(((ITCGetType)obj).ManufacturedType); }
            return b;
        }
        /// <summary>
        /// Retourne un code de hachage pour l'objet en cours.
        /// </summary>
        /// <returns>Code de hachage de l'objet actuel.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the type alone, which matches both Equals overloads.
            return this._ManufacturedType.GetHashCode();
        }
    }

    #region ITCAbstractTypeOf

    /// <summary>
    /// Encapsulation de type valide serviese <see cref="ITCPersStore"/>.
    /// </summary>
    public sealed class ITCTypeOfValideContrat : ITCGetType
    {

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un type.
        /// </summary>
        /// <param name="in_ManufacturedType"></param>
        public ITCTypeOfValideContrat(Type in_ManufacturedType) : base(in_ManufacturedType) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        /// <param name="in_IgnoreCase"></param>
        public ITCTypeOfValideContrat(string in_FullNameType, bool in_IgnoreCase) : base(in_FullNameType, in_IgnoreCase) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        public ITCTypeOfValideContrat(string in_FullNameType) : base(in_FullNameType) { }
    }

    /// <summary>
    /// Encapsulation de type valide serviese <see cref="ITCPersStore"/>.
    /// </summary>
    public sealed class ITCTypeOfManufacturedType : ITCGetType
    {

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un type.
        /// </summary>
        /// <param name="in_ManufacturedType"></param>
        public ITCTypeOfManufacturedType(Type in_ManufacturedType) : base(in_ManufacturedType) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        /// <param name="in_IgnoreCase"></param>
        public ITCTypeOfManufacturedType(string in_FullNameType, bool in_IgnoreCase) : base(in_FullNameType, in_IgnoreCase) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        public ITCTypeOfManufacturedType(string in_FullNameType) : base(in_FullNameType) { }
    }

    /// <summary>
    /// Classe abstraite de gestion du nom d'une fabrique d'objets
    /// </summary>
    public abstract class ITCAbstractTypeOfFactory : ITCGetType
    {
        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un type.
        /// </summary>
        /// <param name="in_ManufacturedType"></param>
        protected ITCAbstractTypeOfFactory(Type in_ManufacturedType) : base(in_ManufacturedType) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        /// <param name="in_IgnoreCase"></param>
        protected ITCAbstractTypeOfFactory(string in_FullNameType, bool in_IgnoreCase) : base(in_FullNameType, in_IgnoreCase) { }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="in_FullNameType"></param>
        protected ITCAbstractTypeOfFactory(string in_FullNameType) : base(in_FullNameType) { }
    }
    #endregion
}
