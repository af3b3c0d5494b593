using System;
using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices.Classes
{
	/// <summary>
	/// Supplies display text for enumeration values. Enums without a Flags attribute are looked up
	/// in the SR resources; flag enums are written in the flags format.
	/// </summary>
	internal class SRProvider : IITCProviderEnum
	{
		#region IIITCPRoviderEnum Members

		public string ConvertTo(Type in_TypeEnum, object in_Value)
		{
			FlagsAttribute[] attr = 
				StandardAttributeUtils.GetCustomAttributes<FlagsAttribute, Type>(in_TypeEnum, false);
			if (CollectionUtils.IsElementArray(attr) == false)
			{
				// The resource key is the enum type name, an underscore and the value name, for
				// example "OrderState_Paid" for the value Paid of a type named OrderState.
				string enumerationValue = Enum.GetName(in_TypeEnum, in_Value);
				return RessourceUtils.GetString(Ox.CommonApplicationServices.Resources.SR.ResourceManager, in_TypeEnum.Name + "_" + enumerationValue, Ox.CommonApplicationServices.Resources.SR.Culture);
			}
			else
				return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.F, true);
		}

		public virtual bool IsValide(Type in_EnumType, object in_Value)
		{
			return EnumUtils.IsEnumDefinie(in_EnumType, in_Value);
		}

		#endregion
	}
}
