/*
 * Validator that hands each value to an ITCValidatorCallback; any exception the callback throws is
 * the validation failure.
 */
using System;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public sealed class ITCCallbackValidator : ITCConfigurationValidatorBase
    {
        private ITCValidatorCallback _Callback = null;
        private Type _Type = null;

        internal ITCCallbackValidator(ITCValidatorCallback callback)
        {
            if( callback == null )
                throw new ITCArgNullException("callback");
            // With no target type, CanValidate accepts every type;
            // AbstractCallbackValidatorAttribute builds its validators this way.
            this._Type = null;
            this._Callback = callback;
        }

        /// <summary>Initialise une nouvelle instance de la classe  ITCCallbackValidator</summary>
        public ITCCallbackValidator(Type type, ITCValidatorCallback callback)
            : this(callback)
        {

            if (type == null)
                throw new ITCArgNullException("type");
            this._Type = type;
        }

        public override bool CanValidate(Type type)
        {
            // When a type is given, only an exact match passes; subclasses and interfaces do not.
            return type == _Type || _Type == null;
        }

        public override void Validate(object value)
        {
            this._Callback(value);
        }
    }
}
