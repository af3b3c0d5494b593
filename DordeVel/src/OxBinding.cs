using System;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using System.Reflection;

namespace DordeVel
{
    /// <summary>
    /// Binding subclass whose constructors pass every argument straight to Binding; the static
    /// NewBinding helpers choose the control property and the NullValue.
    /// </summary>
    public class OxBinding : Binding
    {
        public OxBinding(string propertyName, object dataSource, string dataMember)
            : base(propertyName, dataSource, dataMember)
        {
        }

        public OxBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled)
            : base(propertyName, dataSource, dataMember, formattingEnabled)
        {
        }

        public OxBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode)
        {
        }

        public OxBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue)
        {
        }

        public OxBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue, formatString)
        {
        }

        public OxBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString, IFormatProvider formatInfo)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue, formatString, formatInfo)
        {
        }

        /// <summary>
        /// Construit un Binding.
        /// </summary>
        /// <param name="ctrl">Control au quel sera ajouter le Binding</param>
        /// <param name="propertyName">propriete du control</param>
        /// <param name="dataSource">source de donnees</param>
        /// <param name="dataMember">membre de la source de donnee, qui va etre représentée par propertyName</param>
        /// <param name="defaultValueIsNull">Valeur utilisée comme NullValue du Binding</param>
        /// <returns></returns>
        public static Binding NewBinding(Control ctrl, string propertyName, object dataSource, string dataMember, object defaultValueIsNull)
        {
            // The control argument is not used here; the binding always formats and writes back on
            // every property change, with the given value as NullValue.
            return new OxBinding(propertyName, dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged, defaultValueIsNull);
         }


        /// <summary>
        /// Construit un Binding.
        /// Si le control possède l'attribut <see cref="OxBindingAttribute"/>, le Binding est ajouté sur la propriété indiquée. Sinon, il est ajouté sur la propriété Text
        /// </summary>
        /// <param name="ctrl">Control au quel sera ajouter le Binding</param>
        /// <param name="dataSource">source de donnees</param>
        /// <param name="dataMember">membre de la source de donnee, qui va etre représentée par propertyName</param>
        /// <param name="defaultValueIsNull">Valeur utilisée comme NullValue du Binding</param>
        /// <returns></returns>
        public static Binding NewBinding(Control ctrl, object dataSource, string dataMember, object defaultValueIsNull)
        {
            // detection des attribut defini sur le control
            OxBindingAttribute[] oxBindingAttributeArray = StandardAttributeUtils.GetCustomAttributes<OxBindingAttribute, Type>(ctrl.GetType(), true);
            // Only the first OxBindingAttribute is read; the attribute forbids multiples, but an
            // inherited one on a base control class also counts.
            if (CollectionUtils.IsElementArray(oxBindingAttributeArray))
            {
                return new OxBinding(oxBindingAttributeArray[0].PropertyName, dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged, defaultValueIsNull);
            }

            // si pas d'attribut alors on applique à la propriété Text
            return new OxBinding("Text", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged, defaultValueIsNull);
        }

        /// <summary>
        /// Construit un Binding.
        /// Si le control possède l'attribut <see cref="OxBindingAttribute"/>, le Binding est ajouté sur la propriété indiquée. Sinon, il est ajouté sur la propriété Text
        /// </summary>
        /// <param name="ctrl">Control au quel sera ajouter le Binding</param>
        /// <param name="dataSource">source de donnees</param>
        /// <param name="dataMember">membre de la source de donnee, qui va etre représentée par propertyName. 
        /// la prise en compte des propriété enfant est possible (ex : MaPropriete.MaSousPropriete). 
        /// </param>
        /// <returns></returns>
        public static Binding NewBinding(Control ctrl, object dataSource, string dataMember)
        {
            // detection des attribut defini sur le control
            OxBindingAttribute[] oxBindingAttributeArray = StandardAttributeUtils.GetCustomAttributes<OxBindingAttribute, Type>(ctrl.GetType(), true);
            // The control property is resolved the same way as in the overload above: attribute
            // first, otherwise Text.
            string ctrlPropertyName = string.Empty;

            // si pas d'attribut alors on applique à la propriété Text
            if (CollectionUtils.IsElementArray(oxBindingAttributeArray))
            {
                ctrlPropertyName = oxBindingAttributeArray[0].PropertyName;
            }
            else
            {
                ctrlPropertyName = "Text";
            }

            // detection par reflexion du NullValue du binding
            string[] memberArray = STRUtils.StringToArrayString(dataMember, '.');
            MemberInfo lastMemberInfo = null;
            Type lastMemberType = null;
            // With a BindingSource the member path is resolved against Current; an empty source
            // with a null Current resolves no member.
            BindingSource bindingSource = dataSource as BindingSource;
            if (bindingSource != null)
            {
                // Cas où dataSource est un BindingSource
                lastMemberType = bindingSource.Current != null ? bindingSource.Current.GetType() : null;
            }
            else
            {
                // Cas où dataSource est un object qui n'est pas un BindingSource
                lastMemberType = dataSource.GetType();
            }
            // Walks a dotted path such as "Customer.Name" one segment at a time, each lookup using
            // the type reached by the previous segment.
            foreach (string item in memberArray)
            {
                if (lastMemberType == null)
                {
                    break;
                }
                // il faut detecter si il s'agit ici d'un champ ou d'une propriété
                MemberInfo[] membersFound =
                    lastMemberType.GetMember(
                        item,
                        BindingFlags.Public |
                        BindingFlags.Instance |
                        BindingFlags.SetProperty |
                        BindingFlags.SetField);
                // A missing or ambiguous member stops the walk; the NullValue then comes from the
                // last member resolved, not from the full path.
                if (!CollectionUtils.IsElementArray(membersFound) || membersFound.Length != 1)
                {
                    // on a pas pu trouver la propriété, on sortira du foreach avec la derniere lastMemberInfo
                    break;
                }
                lastMemberInfo = membersFound[0];
                lastMemberType = ReflexionUtils.GetMemberType(lastMemberInfo);
            }


            // When not even the first segment resolves, the binding is built without a NullValue
            // and keeps the base class defaults.
            if (lastMemberInfo != null)
            {
                object defaultValueIsNull = null;
                // Nullable wrappers are removed first, so an int? member gets the int default
                // rather than null.
                Type lastMemberUnderlyingType = ReflexionUtils.GetUnderlyingType(ReflexionUtils.GetMemberType(lastMemberInfo));
                if (lastMemberUnderlyingType == typeof(string))
                {
                    // Strings get an empty string so that clearing a text box writes "" and not
                    // null.
                    defaultValueIsNull = string.Empty;
                }
                else
                {
                    defaultValueIsNull = TypeUtils.Defaut(lastMemberUnderlyingType);
                }

                return new OxBinding(ctrlPropertyName, dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged, defaultValueIsNull);
            }
            return new OxBinding(ctrlPropertyName, dataSource, dataMember);

            
        }
    }
}
