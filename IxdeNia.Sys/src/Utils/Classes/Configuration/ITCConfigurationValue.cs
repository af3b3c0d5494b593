/*
 * Internal view of a configuration value: its identifier, check flag, string value and settable
 * object form. Also defines a conversion error message and a validator callback signature.
 */
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    internal interface IITCInternalConfigurationValue
    {
        string IdentifiantValue { get; }
        bool IsCheck { get; set; }
        string Value { get; }
        object ValueToObject { get; set; }
    }

    internal static class ITCSR
    {
        internal const string cst_Converter_Invalide_Type = "Impossible de convertir type autorisé {0}";
    }

    public delegate void ITCValidatorCallback(object value);
}
