/*
 * Date parameter named DATETIMEFILELONG whose value is read from the current time each time PValue
 * is read.
 */
namespace IxdeNia.Sys.Utils
{
	using System;

	[Serializable]
	internal sealed class TemplateDateTimeFileLongParamFormat : ITCAbstractSysParamFormat
	{
		#region Constructors (1) 

		internal TemplateDateTimeFileLongParamFormat()
			: base(ParamFormatUtils.DateTimeFileLong)
		{
		}

		#endregion Constructors 

		#region Properties (1) 

		protected override object PValue
		{
			get
			{
				return DateUtils.NowTemplateDateTimeFileLong();
			}

			// The setter ignores assignments, because the value always comes from the clock.
			set
			{
			}
		}

		#endregion Properties 
	}
}
