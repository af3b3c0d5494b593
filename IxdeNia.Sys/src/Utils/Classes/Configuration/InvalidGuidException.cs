/*
 * Validates Guid settings for the System.Configuration framework and describes per-class
 * configuration property behavior. ITCGuidValidatorAttribute carries the AuthorizedEmptyGuid flag
 * and turns it into a fresh ITCGuidValidator through ValidatorInstance. That validator accepts
 * Guid or string values, parses strings itself, and reports rejections as InvalidGuidException.
 * ValueConfigurationPropertyAttribute holds a default value plus required and empty-value flags,
 * with a shared instance whose default value is null. The remaining exception types only forward
 * their constructor arguments to ITCException.
 */
using System;
using System.Configuration;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [Serializable]
    public class InvalidGuidException : ITCException
    {
        public InvalidGuidException() { }
        public InvalidGuidException(string message) : base(message) { }
        public InvalidGuidException(string message, Exception inner) : base(message, inner) { }
        protected InvalidGuidException(
        SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
   
    #region ITCGuidValidator class
    public sealed class ITCGuidValidator : ITCConfigurationValidatorBase
    {
        /// <summary>
        /// When false, Guid.Empty is rejected, whether given directly or as a string that parses to
        /// it.
        /// </summary>
        private bool authorizedEmptyGuid;
        public bool AuthorizedEmptyGuid 
        {
            get { return authorizedEmptyGuid; }
        }
        public ITCGuidValidator(bool authorizedEmptyGuid)
        {
            this.authorizedEmptyGuid = authorizedEmptyGuid;
        }
        public override bool CanValidate(Type type)
        {
            // Only these two types are handled; Validate turns the string form into a Guid itself.
            return type == typeof(Guid) || type == typeof(string);
        }
        public override void Validate(object value)
        {
            if (value == null)
                throw new ITCArgNullException("value");

            // An empty or whitespace-only string fails at once with the string as message. Any
            // other string is parsed by the Guid constructor, which sits before the try block, so
            // a malformed string surfaces as that constructor's own exception rather than as
            // InvalidGuidException.
            if (value.GetType() == typeof(string))
            {
                if (STRUtils.IsNullOrWhiteSpace((string)value))
                    throw new InvalidGuidException(value.ToString());
                value = new Guid((string)value);                
            }
            try
            {
                // The unboxing cast throws InvalidCastException for any type other than Guid, for
                // example an int passed directly; the second catch wraps that in
                // InvalidGuidException carrying value.ToString().
                Guid guid = (Guid)value;
                if (!authorizedEmptyGuid && guid == Guid.Empty)
                    throw new InvalidGuidException(value.ToString());
            }
            catch (InvalidGuidException e)
            {
                // Lets the empty-Guid rejection pass through unwrapped, instead of being caught by
                // the general handler below.
                throw e;
            }
            catch (Exception e)
            {
                throw new InvalidGuidException(value.ToString(), e);
            }
        }
    }
    #endregion

    #region ITCGuidValidatorAttribute
    public sealed class ITCGuidValidatorAttribute : IxdeNia.Sys.Config.ITCConfigurationValidatorAttribute
    {
        /// <summary>
        /// Copied into each validator built by ValidatorInstance; false unless a caller sets it.
        /// </summary>
        private bool authorizedEmptyGuid;        
        public ITCGuidValidatorAttribute() : base() { }
        public ITCGuidValidatorAttribute(Type validator) : base(validator) { }
        #region Specific to ITCGuidValidator property
        public bool AuthorizedEmptyGuid
        {
            get { return authorizedEmptyGuid; }
            set { authorizedEmptyGuid = value; } 
        }
        public override ConfigurationValidatorBase ValidatorInstance
        {
            // Builds a new validator on every read, so a change to AuthorizedEmptyGuid affects
            // only validators built afterwards.
            get { return new ITCGuidValidator(authorizedEmptyGuid); }
        } 
        #endregion
    }
    #endregion

    /// <summary>
    /// Spécifique aux ConfigurationProperty,
    /// Paramètre décrivant le comportement de la propriété de configuration.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class,
       Inherited = true, AllowMultiple = false)]
    public sealed class ValueConfigurationPropertyAttribute : ITCBaseAttribute
    {
        #region STATIC ValueConfigurationPropertyAttribute.Defaut

        /// <summary>
        /// Shared instance with a null default value and the field defaults: empty values allowed,
        /// not required. Its flag setters are public, so a change made through it is seen by every
        /// reader.
        /// </summary>
        private static ValueConfigurationPropertyAttribute _Defaut
            = new ValueConfigurationPropertyAttribute(null);
        public static ValueConfigurationPropertyAttribute ValueConfigurationPropertyDefaut
        {
            get
            {
                return _Defaut;
            }
        }
        #endregion

        /// <summary>
        /// Empty values are allowed unless a caller sets this to false.
        /// </summary>
        private bool _AutoriseEmptyValue = true;
        private bool _IsRequired;
        private object _DefautValue;

        public bool AutoriseEmptyValue
        {
            get { return _AutoriseEmptyValue; }
            set { _AutoriseEmptyValue = value;}
        }   
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        } 
        /// <summary>
        /// Read-only; only the one-argument constructor sets it, and the parameterless one leaves
        /// it null.
        /// </summary>
        public object DefautValue
        {
            get { return _DefautValue;}
        }

        public ValueConfigurationPropertyAttribute() { }

        public ValueConfigurationPropertyAttribute(
            object defautValue
            )
        {
            this._DefautValue = defautValue;
        }
    }
    #region AUTRES
    [Serializable()]
    public class ConfigurationValueValidatorAttributeException : ITCException
    {
        public ConfigurationValueValidatorAttributeException() { }
        public ConfigurationValueValidatorAttributeException(string message) : base(message) { }
        public ConfigurationValueValidatorAttributeException(string message, Exception inner) : base(message, inner) { }
        protected ConfigurationValueValidatorAttributeException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
    #endregion AUTRES
}
