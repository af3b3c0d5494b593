/*
 * Acts as a reflection Binder, for calls such as Type.GetConstructor, that accepts any candidate
 * whose parameters can each take the given types. Every other binding step is left unchanged to
 * Type.DefaultBinder.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace IxdeNia.Sys.ITCFactoryServices.Utils.Classes
{
    /// <summary>
    /// Binder qui retient le constructeur d'un synchroniseur dont les paramètres acceptent les
    /// types donnés (le service à synchroniser ou l'une de ses interfaces).
    /// </summary>
    internal sealed class ITCBinderConstructorSyncService : Binder
    {
        /// <summary>
        /// Candidates are tried in the order given and the first fit wins, even when a later one
        /// matches the types exactly. With a service S implementing I, a constructor taking (I)
        /// accepts types {S}, while one taking (S, int) is skipped for its length. Returns null
        /// when none fits.
        /// </summary>
        public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers)
        {
            foreach (MethodBase method in match)
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != types.Length)
                    continue;

                bool accepte = true;
                // Stops at the first parameter that cannot take its type; a null entry in types
                // never fits, as IsAssignableFrom(null) is false.
                for (int i = 0; i < parameters.Length && accepte; i++)
                    accepte = parameters[i].ParameterType.IsAssignableFrom(types[i]);

                if (accepte)
                    return method;
            }
            return null;
        }

        #region Autres liaisons : binder par défaut
        public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture)
        {
            return Type.DefaultBinder.BindToField(bindingAttr, match, value, culture);
        }

        public override MethodBase BindToMethod(BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state)
        {
            return Type.DefaultBinder.BindToMethod(bindingAttr, match, ref args, modifiers, culture, names, out state);
        }

        public override object ChangeType(object value, Type type, CultureInfo culture)
        {
            return Type.DefaultBinder.ChangeType(value, type, culture);
        }

        public override void ReorderArgumentArray(ref object[] args, object state)
        {
            Type.DefaultBinder.ReorderArgumentArray(ref args, state);
        }

        public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers)
        {
            return Type.DefaultBinder.SelectProperty(bindingAttr, match, returnType, indexes, modifiers);
        }
        #endregion
    }
}
