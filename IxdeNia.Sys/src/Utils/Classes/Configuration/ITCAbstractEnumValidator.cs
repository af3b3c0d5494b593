/*
 * Base validator that checks a configuration value is a defined member of the enum type a subclass
 * supplies through EnumType. The enum type itself is verified on every Validate call, not at
 * construction.
 */
using System;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public abstract class ITCAbstractEnumValidator : ITCConfigurationValidatorBase
    {
        protected abstract Type EnumType {get;}

        /// <summary>verif le type enum</summary>
        private void CheckTypeEnum()
        {
            try
            {
                if (!this.EnumType.IsEnum)
                    throw new ITCEnumValidatorException("EnumType (" + this.GetType().FullName + ") n'est pas un type enuméré : " + this.EnumType.FullName);
            }
            catch (Exception e)
            {
                // A null EnumType makes the IsEnum access throw, and that error is wrapped here;
                // the non-enum exception thrown above is rethrown unchanged.
                if (this.EnumType == null)
                    throw new ITCEnumValidatorException("EnumType à null! " + this.GetType().FullName, e);
                else
                    throw e;
            }
        }

        protected ITCAbstractEnumValidator()
            : base()
        {

        }

        /// <summary>valide le type</summary>
        public override bool CanValidate(Type type)
        {
            // Accepts any enum type, not only EnumType.
            return type.IsEnum;
        }

        /// <summary>valide la valeur</summary>
        public override void Validate(object value)
        {
            this.CheckTypeEnum();
            // Null values pass without any lookup.
            if (value != null)
            {
                if(!EnumUtils.IsEnumDefinie(this.EnumType, value))
                    throw new ITCInvalideEnumValidatorException(this.GetType().FullName + " : La valeur n'est pas va lide " + value.ToString() + " (" + value.GetType().FullName + ")");
            }
        }
    }
}
