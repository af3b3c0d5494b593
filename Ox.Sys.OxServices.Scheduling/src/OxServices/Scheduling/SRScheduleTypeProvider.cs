using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Ressources;
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// Class provider pour le formattage des énums standard du système.
    /// </summary>
    internal class SRScheduleTypeProvider : IITCProviderEnum
    {
        /// <summary>
        /// Convertit une valeur enum en format string.
        /// </summary>
        /// <param name="in_TypeEnum">Type enumération.</param>
        /// <param name="in_Value">Valeur de l'enumération</param>
        /// <returns>Chaine converti.</returns>
        public string ConvertTo(Type in_TypeEnum, object in_Value)
        {
            // A type without FlagsAttribute is treated as a single value and looked up by name in
            // the resources; flag combinations fall through to code formatting.
            if (!CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<FlagsAttribute, Type>(in_TypeEnum, false)))
            {
                // Enum.GetName returns null for an undefined value, which leaves the key as just
                // the type name followed by an underscore.
                string Name = Enum.GetName(in_TypeEnum, in_Value);
                // The resource key joins the type name and member name, e.g. an enum Period with
                // value Daily looks up "Period_Daily".
                return RessourceUtils.GetString(SR.ResourceManager, in_TypeEnum.Name + "_" + Name, SR.Culture);
            }
            else
                return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.F, true);
        }

        /// <summary>
        /// Indique si une valeur est valide pour l'enum spécifié
        /// </summary>
        /// <param name="in_EnumType">Type ant valider</param>
        /// <param name="in_Value">valeur à valider</param>
        /// <returns><code>true</code> si la valeur est valide</returns>
        public virtual bool IsValide(Type in_EnumType, object in_Value)
        {
            // The check is delegated whole to EnumUtils; this class adds no rule of its own.
            return EnumUtils.IsEnumDefinie(in_EnumType, in_Value);
        }
    }
}
