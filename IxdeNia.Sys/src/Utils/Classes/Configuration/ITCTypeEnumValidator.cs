using System;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Implémente le validator d'un type enuméré
    /// </summary>
    public sealed class ITCTypeEnumValidator : ITCAbstractEnumValidator
    {
        /// <summary>
        /// Set once by the constructor; a non-enum type is reported at validation.
        /// </summary>
        private Type _EnumType;

        protected override Type EnumType
        {
            get
            {
                return _EnumType;
            }
        }

        /// <summary>Initialise le validator du type enuméré</summary>
        public ITCTypeEnumValidator(Type in_EnumType)
            : base()
        {
            _EnumType = in_EnumType;
        }
    }
}
