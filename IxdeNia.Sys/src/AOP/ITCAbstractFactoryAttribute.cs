using System;
using System.Runtime.Serialization;

using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.AOP
{
    /// <summary>
    /// Encapsulation d'un Type non valide suite à une erreur de validatation types/types.
    /// </summary>
    [Serializable]
    public class InvalideTypeOfManufacturedInstanceException : Exception
    {
        /// <summary>
        /// Crée une instance de <see cref="InvalideTypeOfManufacturedInstanceException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public InvalideTypeOfManufacturedInstanceException() : base() { }
        /// <summary>
        /// Crée une instance de <see cref="InvalideTypeOfManufacturedInstanceException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public InvalideTypeOfManufacturedInstanceException(string message) : base(message) { }

        /// <summary>
        /// Crée une instance de <see cref="InvalideTypeOfManufacturedInstanceException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public InvalideTypeOfManufacturedInstanceException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Crée une instance de <see cref="InvalideTypeOfManufacturedInstanceException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected InvalideTypeOfManufacturedInstanceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Encapsulation d'une exception d'attribut de fabrique.
    /// </summary>
    [Serializable]
    public class AbstractFactoryAttributeException : ITCException
    {
        /// <summary>
        /// Crée une instance de <see cref="AbstractFactoryAttributeException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public AbstractFactoryAttributeException() : base() { }
        /// <summary>
        /// Crée une instance de <see cref="AbstractFactoryAttributeException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public AbstractFactoryAttributeException(string message) : base(message) { }
        /// <summary>
        /// Crée une instance de <see cref="AbstractFactoryAttributeException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public AbstractFactoryAttributeException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Crée une instance de <see cref="AbstractFactoryAttributeException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected AbstractFactoryAttributeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Encapsulation d'une exception d'attribut de fabrique.
    /// </summary>
    [Serializable]
    public class NewManufacturedInstanceAttributeException : AbstractFactoryAttributeException
    {
        /// <summary>
        /// Crée une instance de <see cref="NewManufacturedInstanceAttributeException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public NewManufacturedInstanceAttributeException() : base() { }

        /// <summary>
        /// Crée une instance de <see cref="NewManufacturedInstanceAttributeException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public NewManufacturedInstanceAttributeException(string message) : base(message) { }

        /// <summary>
        /// Crée une instance de <see cref="NewManufacturedInstanceAttributeException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public NewManufacturedInstanceAttributeException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Crée une instance de <see cref="NewManufacturedInstanceAttributeException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected NewManufacturedInstanceAttributeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Encapsulation d'un Type non valide suite à une erreur de validatation types/types.
    /// </summary>
    [Serializable]
    public class NullTypeOfManufacturedInstanceException : AbstractFactoryAttributeException
    {
        /// <summary>
        /// Crée une instance de <see cref="NullTypeOfManufacturedInstanceException"/>.<br/>
        /// utilise certaines valeurs par défaut : <br/>
        /// <seealso cref="Exception.InnerException"/> = null <br/>
        /// <seealso cref="Exception.Message"/> = null.
        /// </summary>
        public NullTypeOfManufacturedInstanceException() : base() { }
        /// <summary>
        /// Crée une instance de <see cref="NullTypeOfManufacturedInstanceException"/>
        /// ,et définit sa propriété Message avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        public NullTypeOfManufacturedInstanceException(string message) : base(message) { }
        /// <summary>
        /// Crée une instance de <see cref="NullTypeOfManufacturedInstanceException"/>
        /// ,et définit sa propriété Message et Inner avec ce qui est passé en parametre. 
        /// </summary>
        /// <param name="message"><seealso cref="Exception.Message"/></param>
        /// <param name="inner"><seealso cref="Exception.InnerException"/></param>
        public NullTypeOfManufacturedInstanceException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Crée une instance de <see cref="NullTypeOfManufacturedInstanceException"/>, 
        /// initialisation issue de <see cref="Exception"/> .
        /// </summary>
        /// <param name="info"><seealso cref="Exception"/></param>
        /// <param name="context"><seealso cref="Exception"/></param>
        protected NullTypeOfManufacturedInstanceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Attribut abstrait de définition et de fabrication des types valides de l'application.
    /// </summary>
    public abstract class ITCAbstractFactoryAttribute : ITCBaseAttribute
    {

        /// <summary>
        /// Type de l'instance demandée par le parametre.<br/>
        /// La valeur est assignée à <see cref="TypeOfManufacturedInstance"/> pour l'instanciation.
        /// </summary>
        public abstract Type ContratManufacturedInstance
        { get; }

        /// <summary>
        /// This is set only through Initialization, which validates the type against the contract
        /// straight away.
        /// </summary>
        private Type _TypeOfManufacturedInstance;
        /// <summary>
        /// Type à manufacturer, ne peut pas être null.
        /// </summary>
        public Type TypeOfManufacturedInstance
        { get { return _TypeOfManufacturedInstance; } }
        
        /// <summary>
        /// Crée une nouvelle instance à partir de la source issue de <see cref="TypeOfManufacturedInstance"/>.
        /// </summary>
        /// <returns></returns>
        protected virtual object NewInstance()
        { return ClassUtils.NewInstance(TypeOfManufacturedInstance); }

        /// <summary>
        /// The instance is created on first read and then reused. If NewInstance returns null, it
        /// is called again on the next read.
        /// </summary>
        private object _ManufacturedInstance;
        /// <summary>
        /// Retourne l'instance fabriquée en contrôlant la nullité.<br/>
        /// <note type="note">La sémentatique de réusinage est non supportée</note>
        /// </summary>
        protected object ManufacturedInstance
        {
            // This lazy creation has no locking, so concurrent first reads may each create an
            // instance.
            get
            {
                // A new instance is built only when none is cached yet.
                if (_ManufacturedInstance == null)
                { _ManufacturedInstance = NewInstance(); }
                // Returns the cached instance.
                return _ManufacturedInstance;
            }
        }
        /// <summary>
        /// Valide la validité de l'instance par rapport au type de l'instance à manufacturer.
        /// </summary>
        protected virtual void Validate()
        {
            // When the contract is an interface, only the CheckInterface test applies; the
            // abstract and interface checks below are not made in that case.
            if (ContratManufacturedInstance.IsInterface)
            {
                // A type that does not implement the contract interface throws.
                if (!ClassUtils.CheckInterface(TypeOfManufacturedInstance, ContratManufacturedInstance, false))
                { throw new InvalideTypeOfManufacturedInstanceException(TypeOfManufacturedInstance.FullName + " n'implémente pas l'interface " + ContratManufacturedInstance.FullName); }
            }
            else
            {
                // For a class contract, the type must be concrete and assignable to the contract.
                if (TypeOfManufacturedInstance.IsInterface)
                { throw new InvalideTypeOfManufacturedInstanceException(TypeOfManufacturedInstance.FullName + " est une interface. Ce type ne peut pas être instancié!"); }

                // Abstract classes are rejected even when they derive from the contract.
                if (TypeOfManufacturedInstance.IsAbstract)
                { throw new InvalideTypeOfManufacturedInstanceException(TypeOfManufacturedInstance.FullName + " est une classe abstract. Ce type ne peut pas être instancié!"); }

                // For example, a class contract Base accepts a concrete Derived type but rejects
                // an unrelated type.
                if (!ContratManufacturedInstance.IsAssignableFrom(TypeOfManufacturedInstance))
                { throw new InvalideTypeOfManufacturedInstanceException(TypeOfManufacturedInstance.FullName + " ne peut pas etre casté en " + ContratManufacturedInstance.FullName); }
            }
        }
        /// <summary>
        /// Se charge d'assigner le type partir d'un type déclaré fortement typé.
        /// </summary>
        /// <param name="in_TypeOfFactory"></param>
        private void Initialization(Type in_TypeOfFactory)
        {
            // The field must be set before Validate runs, because Validate reads
            // TypeOfManufacturedInstance.
            _TypeOfManufacturedInstance = in_TypeOfFactory;
            Validate();
        }

        /// <summary>
        /// Construit une nouvelle instance à partir d'un type déclaré fortement typé.
        /// </summary>
        /// <param name="in_TypeOf">classe du type de fabrication des instances pour l'attribut.</param>
        protected ITCAbstractFactoryAttribute(Type in_TypeOf)
        {
            // A null type is rejected before validation, which would otherwise dereference it.
            if (in_TypeOf == null)
            { throw new NullTypeOfManufacturedInstanceException(SR.TypeUtils_TypeNameIsNull); }

            Initialization(in_TypeOf);
        }

        /// <summary>
        /// Constructeur de fabrique implicite à partir d'un nom de type.
        /// </summary>
        /// <param name="fullNameType"></param>
        /// <param name="in_IgnoreCase"></param>
        protected ITCAbstractFactoryAttribute(string fullNameType, bool in_IgnoreCase)
        {
            // Null and empty names are rejected before any type lookup.
            if (fullNameType.IsNullOrEmpty())
            { throw new AbstractFactoryAttributeException(SR.AbstractFactoryAttribute_FullNameTypeNotDefined); }

            // The lookup is asked not to throw, so a name that cannot be resolved comes back as
            // null and is reported by the check below.
            Type objTmp = TypeUtils.GetType(fullNameType, false, in_IgnoreCase);
            if (objTmp == null)
            { throw new NullTypeOfManufacturedInstanceException(SR.NullTypeOfManufacturedInstance_NotFound.Format(fullNameType)); }

            // The resolved type goes through the same validation as the strongly typed
            // constructor.
            Initialization(objTmp);
        }
    }

}
