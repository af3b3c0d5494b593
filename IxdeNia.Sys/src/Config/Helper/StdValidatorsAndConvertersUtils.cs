using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.Config.Helper
{
    /// <summary>
    /// Shared converters and validators for ConfigurationProperty declarations.
    /// </summary>
    public static class StdValidatorsAndConvertersUtils
    {
        private static readonly TypeConverter _WhiteSpaceTrimStringConverter = new ITCTrimStringConverter();
        private static readonly TypeConverter _UpperTrimStringConverter = new ITCUpperTrimStringConverter();
        private static readonly TypeConverter _BooleanConverter = new BooleanConverter();
        private static readonly TypeConverter _Integer32Converter = new Int32Converter();
        private static readonly TypeConverter _GuidConverter = new GuidConverter();
        private static readonly TypeConverter _TypeOfConverter = new ITCTypeNameConverter();
        private static readonly TypeConverter _StandardTypeFromStringConverter = new StandardTypeFromStringConverter();

        private static readonly ConfigurationValidatorBase _AlphaNumValidator = new ITCAlphaNumValidator();
        private static readonly ConfigurationValidatorBase _NonEmptyStringValidator = new StringValidator(1);
        private static readonly ConfigurationValidatorBase _PositiveIntegerValidator = new IntegerValidator(0, Int32.MaxValue);
        private static readonly ConfigurationValidatorBase _GuidValidatorEmptyNotAuthorized = new CallbackValidator(typeof(Guid), ValidateGuidNotEmpty);

        /// <summary>
        /// Refuses Guid.Empty.
        /// </summary>
        private static void ValidateGuidNotEmpty(object value)
        {
            if (value == null || (Guid)value == Guid.Empty)
                throw new InvalidGuidException("Guid empty not authorized");
        }

        /// <summary>
        /// Trims the string.
        /// </summary>
        public static TypeConverter WhiteSpaceTrimStringConverter { get { return _WhiteSpaceTrimStringConverter; } }

        /// <summary>
        /// Trims the string and puts it in upper case.
        /// </summary>
        public static TypeConverter UpperTrimStringConverter { get { return _UpperTrimStringConverter; } }

        public static TypeConverter BooleanConverter { get { return _BooleanConverter; } }

        public static TypeConverter Integer32Converter { get { return _Integer32Converter; } }

        public static TypeConverter GuidConverter { get { return _GuidConverter; } }

        /// <summary>
        /// Type from its assembly-qualified name.
        /// </summary>
        public static TypeConverter TypeOfConverter { get { return _TypeOfConverter; } }

        /// <summary>
        /// Standard .NET types from their text.
        /// </summary>
        public static TypeConverter StandardTypeFromStringConverter { get { return _StandardTypeFromStringConverter; } }

        /// <summary>
        /// Letters and digits only.
        /// </summary>
        public static ConfigurationValidatorBase AlphaNumValidator { get { return _AlphaNumValidator; } }

        /// <summary>
        /// At least one character.
        /// </summary>
        public static ConfigurationValidatorBase NonEmptyStringValidator { get { return _NonEmptyStringValidator; } }

        /// <summary>
        /// Zero or more.
        /// </summary>
        public static ConfigurationValidatorBase PositiveIntegerValidator { get { return _PositiveIntegerValidator; } }

        /// <summary>
        /// Any Guid but Guid.Empty.
        /// </summary>
        public static ConfigurationValidatorBase GuidValidatorEmptyNotAuthorized { get { return _GuidValidatorEmptyNotAuthorized; } }
    }
}
