/*
 * Date parameter named DATETIMEFILE. Its value is built from the current time each time it is
 * read, and assignments are ignored.
 */
namespace IxdeNia.Sys.Utils
{
	using System;

	[Serializable]
	internal sealed class TemplateDateTimeFileParamFormat : ITCAbstractSysParamFormat
	{
		#region Constructors (1) 

		internal TemplateDateTimeFileParamFormat()
			: base(ParamFormatUtils.DateTimeFile)
		{
		}

		#endregion Constructors 

		#region Properties (1) 

		protected override object PValue
		{
			get
			{
				return DateUtils.NowTemplateDateTimeFile();
			}

			set
			{
			}
		}

		#endregion Properties 
	}
}
