using System;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// Describes a member of an entity (name, options, default value, order) for the services.
    /// Without a name, the member's own name is used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property |
                    AttributeTargets.Field,
                    AllowMultiple = false, Inherited = true)]
    public sealed class ServicePropertyInfosAttribute : OxBaseAttribute
    {
        private readonly string name;
        private readonly ServicePropertyOptions options;
        private object defaultValue;
        private int order;

        public ServicePropertyInfosAttribute()
            : this(null, ServicePropertyOptions.None)
        {
        }

        public ServicePropertyInfosAttribute(string name)
            : this(name, ServicePropertyOptions.None)
        {
        }

        public ServicePropertyInfosAttribute(string name, ServicePropertyOptions options)
        {
            this.name = name;
            this.options = options;
        }

        public string Name { get { return name; } }

        public ServicePropertyOptions Options { get { return options; } }

        public object DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }
    }

    /// <summary>
    /// Names the validator (an <see cref="IServiceValidator"/>) of an entity or member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Interface |
                    AttributeTargets.Property |
                    AttributeTargets.Field,
                    AllowMultiple = false, Inherited = true)]
    public sealed class ServiceValidatorAttribute : OxBaseAttribute
    {
        private readonly Type typeOfValidator;

        public ServiceValidatorAttribute(Type typeOfValidator)
        {
            if (typeOfValidator == null)
                throw new ModelException.OxArgumentNullException("typeOfValidator");
            if (!IxdeNia.Sys.Utils.ClassUtils.CheckInterface(typeOfValidator, typeof(IServiceValidator), false))
                throw new ModelException.OxInvalidCastException(typeOfValidator.FullName + " not implemented " + typeof(IServiceValidator).FullName);
            this.typeOfValidator = typeOfValidator;
        }

        public Type TypeOfValidator { get { return typeOfValidator; } }

        /// <summary>
        /// A new instance of the validator on each call.
        /// </summary>
        public IServiceValidator ValidatorInstance
        {
            get { return (IServiceValidator)Activator.CreateInstance(typeOfValidator, true); }
        }
    }

    /// <summary>
    /// Names the XML element that holds the data of a result type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class XMLDataElementAttribute : OxBaseAttribute
    {
        private readonly string nameElement;

        public XMLDataElementAttribute(string nameElement)
        {
            this.nameElement = nameElement;
        }

        public string NameElement
        {
            get { return nameElement; }
        }
    }
}
