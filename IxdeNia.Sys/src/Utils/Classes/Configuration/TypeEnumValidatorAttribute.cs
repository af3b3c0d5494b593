/*
 * Validator attribute that yields an ITCTypeEnumValidator for the enum type given at construction.
 */
using System;
using System.Configuration;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public class TypeEnumValidatorAttribute : ITCConfigurationValidatorAttribute 
    {
        private Type _EnumType;

        public Type EnumType
        {
            get { 
                    return _EnumType; 
                }
        }

        public override ConfigurationValidatorBase ValidatorInstance
        {
            get
            {
                // There is no type check here: a null or non-enum type is reported only when the
                // validator's Validate runs.
                return new ITCTypeEnumValidator(EnumType);
            }
        }

        public TypeEnumValidatorAttribute(Type in_EnumType)
        {
            _EnumType = in_EnumType;
        }
    }
}
