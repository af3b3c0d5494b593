/*
 * Class-level attribute naming a ConfigurationValidatorBase subtype plus optional constructor
 * arguments. InternalManagerValueConfiguration reads the first one found on a type and asks it for
 * ValidatorInstance. The validator type is checked once, at construction, and a new instance is
 * created through Activator on every read.
 */
using System;
using System.Security.Permissions;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class ConfigurationValueValidatorAttribute : ITCBaseAttribute
    {
        private Type _validator;
        private object[] args;
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static object CreateInstanceWithReflectionPermission(Type type)
        {
            return Activator.CreateInstance(type);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static object CreateInstanceWithReflectionPermission(Type type, params object[] args)
        {
            return Activator.CreateInstance(type,args);
        }
		/// <summary>Constructeur protege sans paramatre</summary>
		protected ConfigurationValueValidatorAttribute()
		{
		}
        /// <summary>
        /// Arguments are stored only after the chained constructor has checked the type, so an
        /// invalid type throws before they are kept.
        /// </summary>
        public ConfigurationValueValidatorAttribute(Type validator, params object[] args)
            : this(validator)
        {
            this.args = args;
        }

        public ConfigurationValueValidatorAttribute(Type validator)
        {
            if (validator == null)
                throw new ITCArgNullException("validator");
            // Rejects types not assignable to ConfigurationValidatorBase, so the cast in
            // ValidatorInstance holds for any type accepted here.
            if (!typeof(ConfigurationValidatorBase).IsAssignableFrom(validator))
                throw new ConfigurationValueValidatorAttributeException("validator non valide, la classe validator doit dérivé de validator --> " + validator.FullName);
            this._validator = validator;
        }


        public virtual ConfigurationValidatorBase ValidatorInstance
        {
            get
            {
                // When args pass CollectionUtils.IsElementArray, Activator picks the constructor
                // matching their runtime types; otherwise the parameterless one is used. A missing
                // constructor therefore fails at read time, not when the attribute is built.
                if (!CollectionUtils.IsElementArray(args))
                    return (ConfigurationValidatorBase)CreateInstanceWithReflectionPermission(this._validator);
                else
                    return (ConfigurationValidatorBase)CreateInstanceWithReflectionPermission(this._validator, args);
            }
        }

        public Type ValidatorType
        {
            get { return this._validator; }
        }

        public object[] Args
        {
            get { return this.args; }
        }
    }
}
