/*
 * Turns the raw string of a configuration value into its checked object, driven by attributes read
 * from a type. ConvertTo runs three steps in order. DoGetDefautValue applies the required and
 * empty-value rules of ValueConfigurationPropertyAttribute and yields the default. DoConvertValue
 * sets ValueToObject through the converter named by TypeConfigurationValueConverterAttribute, or
 * falls back to the raw string. DoValidateValue runs the validator from
 * ConfigurationValueValidatorAttribute. IsCheck on the value object is set only once every step
 * succeeds, so a failed attempt leaves it false and the next call redoes the work.
 */
using System;
using System.ComponentModel;
using System.Configuration;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{

    internal static class InternalManagerValueConfiguration
    {
        static InternalManagerValueConfiguration()
        {

        }
        private static ConfigurationValidatorBase ConfigurationValueValidatorBase(Type typeofFactoryDirInfo)
        {
            // Only the first matching attribute counts; a null result means no validation is done.
            ConfigurationValueValidatorAttribute[] attr = StandardAttributeUtils.GetCustomAttributes<ConfigurationValueValidatorAttribute, Type>(typeofFactoryDirInfo, true);
            if (CollectionUtils.IsElementArray(attr))
                return attr[0].ValidatorInstance;
            return null;
        }

        private static TypeConverter ConverterValue(Type typeofFactoryDirInfo)
        {
            TypeConfigurationValueConverterAttribute[] attr = StandardAttributeUtils.GetCustomAttributes<TypeConfigurationValueConverterAttribute, Type>(typeofFactoryDirInfo, true);
            if (CollectionUtils.IsElementArray(attr))
            {
                // The converter type is resolved from its name on every conversion, so an
                // unresolvable name fails here rather than when the attribute is declared.
                Type tConverter = TypeUtils.GetType(attr[0].ConverterTypeName, false, true);
                if (tConverter == null)
                    throw new TypeConfigurationValueConverterAttributeException(attr[0].ConverterTypeName + " n'a pas été résolue!");
                return (TypeConverter)ClassUtils.NewInstance(tConverter, true);
            }
            return null;
        }
        private static ValueConfigurationPropertyAttribute GetPropertyValueConfiguration(Type typeofFactoryDirInfo)
        {
            ValueConfigurationPropertyAttribute[] attr = StandardAttributeUtils.GetCustomAttributes<ValueConfigurationPropertyAttribute,Type>(typeofFactoryDirInfo ,true);
            if (CollectionUtils.IsElementArray(attr))
                return attr[0];
            // Without an attribute, the shared ValueConfigurationPropertyDefaut supplies the rules
            // and the default.
            return ValueConfigurationPropertyAttribute.ValueConfigurationPropertyDefaut;
        }
        private static void DoConvertValue(Type typeofFactoryDirInfo, IITCInternalConfigurationValue in_VarEnvironnement, object defautValue)
        {
            TypeConverter converter = ConverterValue(typeofFactoryDirInfo);
            // Without a converter, ValueToObject gets the raw string, or the default when the
            // string is null.
            if (converter != null)
            {
                // A null string takes the default directly, skipping the converter.
                if (in_VarEnvironnement.Value == null)
                    in_VarEnvironnement.ValueToObject = defautValue;
                else
                {
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        try
                        {
                            // Conversion uses the invariant culture, so culture-aware converters
                            // see the same input on every machine.
                            in_VarEnvironnement.ValueToObject = converter.ConvertFromInvariantString(in_VarEnvironnement.Value);
                        }
                        catch (Exception e)
                        {
                            // The wrapper message tells an empty string apart from a real value
                            // and includes the default, to help diagnose the failure.
                            string valeur;
                            if (STRUtils.IsNullOrEmpty(in_VarEnvironnement.Value))
                                valeur = "Valeur non renseigné (Empty ou Null) --> Defaut value " + STRUtils.ObjectToString(defautValue);
                            else
                                valeur = in_VarEnvironnement.Value + " --> Defaut value " + STRUtils.ObjectToString(defautValue);
                            throw new ConverterValueConfigurationException("Une erreur c'est produite lors de la convertion  Converter --> " + converter.GetType().FullName + ", Description : " + e.Message + " , Valeur " + valeur, e);
                        }
                    }
                    else
                    {
                        string type;
                        // This message reports the type of whatever ValueToObject held before this
                        // step.
                        if (in_VarEnvironnement.ValueToObject == null)
                            type = "Valeur Null";
                        else
                            type = in_VarEnvironnement.ValueToObject.GetType().FullName;
                        throw new ConverterValueConfigurationException("Inpossible de convertir cette valeur Converter --> " + converter.GetType().FullName + ", Type à valider --> " + type);
                    }
                }
            }
            else
                in_VarEnvironnement.ValueToObject = in_VarEnvironnement.Value == null ? defautValue : in_VarEnvironnement.Value;
        }

        private static void DoValidateValue(Type typeofFactoryDirInfo, IITCInternalConfigurationValue in_VarEnvironnement)
        {
            ConfigurationValidatorBase validator = InternalManagerValueConfiguration.ConfigurationValueValidatorBase(typeofFactoryDirInfo);
            if (validator != null)
            {
                // The check uses the runtime type of the converted value, which ConvertTo ensures
                // is non-null before calling here.
                if (validator.CanValidate(in_VarEnvironnement.ValueToObject.GetType()))
                {
                    try
                    {
                        validator.Validate(in_VarEnvironnement.ValueToObject);
                    }
                    catch (Exception e)
                    {
                        // Any validator failure, such as AlphaNumValidatorException or
                        // TypeNameValidatorLengthException, is wrapped here with its message and
                        // kept as the inner exception.
                        throw new ValidateValueConfigurationException("Une erreur c'est produite lors de la validation  Validator --> " + validator.GetType().FullName + ", Description : " + e.Message, e);
                    }
                }
                else
                {
                    string type;
                    if (in_VarEnvironnement.ValueToObject == null)
                        type = "Valeur Null";
                    else
                        type = in_VarEnvironnement.ValueToObject.GetType().FullName;
                    throw new ValidateValueConfigurationException("Inpossible de valider cette valeur Validator --> " + validator.GetType().FullName + ", Type à valider --> " + type);
                }
            }
        }

        private static object DoGetDefautValue(Type typeofFactoryDirInfo, IITCInternalConfigurationValue in_VarEnvironnement)
        {
            ValueConfigurationPropertyAttribute attr = GetPropertyValueConfiguration(typeofFactoryDirInfo);
            if (attr != null)
            {
                // Example: a required value with a null string throws; a value that is not
                // required returns DefautValue, which DoConvertValue then assigns.
                if (in_VarEnvironnement.Value == null)
                {
                    if (attr.IsRequired)
                        throw new ValueConfigurationPropertyException(STRUtils.Format("La valeur {0} est obligatoire pour le type {1}", new object[]{in_VarEnvironnement.IdentifiantValue, typeofFactoryDirInfo.FullName}));
                }
                else if (!attr.AutoriseEmptyValue && STRUtils.IsEmpty(in_VarEnvironnement.Value))
                    throw new ValueConfigurationPropertyException(STRUtils.Format("La valeur {0} empty n'est pas autorisé pour le type {1}", new object[] { in_VarEnvironnement.IdentifiantValue, typeofFactoryDirInfo.FullName }));
                // Reached for an allowed null, an allowed empty string or any non-empty string.
                // The default is returned even when a string is present, but DoConvertValue uses
                // it only when the string is null.
                return attr.DefautValue;
            }
            return null;
        }
        public static void ConvertTo(Type typeofFactoryDirInfo, IITCInternalConfigurationValue in_VarEnvironnement)
        {
            // Values already checked are left untouched, so repeated calls do no work.
            if (!in_VarEnvironnement.IsCheck)
            {
                object defautValue = DoGetDefautValue(typeofFactoryDirInfo,in_VarEnvironnement);
                DoConvertValue(typeofFactoryDirInfo,in_VarEnvironnement,defautValue);
                // A null result, from a null default or from a converter returning null, skips
                // validation.
                if (in_VarEnvironnement.ValueToObject != null)
                {
                    DoValidateValue(typeofFactoryDirInfo, in_VarEnvironnement);
                }
                // Set last, so that any exception above leaves the value unchecked.
                in_VarEnvironnement.IsCheck = true; 
            }
        }

    }
}
