/*
 * Factory for the built-in date parameters that can be added to ITCStringFormat. The name
 * constants are the identifiers those parameter classes pass to their base constructor.
 */
namespace IxdeNia.Sys.Utils
{
	using IxdeNia.Sys;

	public static class ParamFormatUtils
	{
		#region Fields (3) 

		public const string DateTimeFile = @"DATETIMEFILE";
		public const string DateTimeFileLong = @"DATETIMEFILELONG";
		public const string DateTimeFormat = @"DATETIMEFORMAT";

		#endregion Fields 

		#region Constructors (1) 

		static ParamFormatUtils()
		{
		}

		#endregion Constructors 

		#region Functions Public 1 (5) 

		public static IITCParamFormat ParamDateTimeFile()
		{
			return new TemplateDateTimeFileParamFormat();
		}

		public static IITCParamFormat ParamDateTimeFileLong()
		{
			return new TemplateDateTimeFileLongParamFormat();
		}


		public static IITCParamFormat DateTimeParamFormat()
		{
			return new DateTimeParamFormat();
		}

		public static IITCParamFormat DateTimeParamFormat(string format)
		{
			return new DateTimeParamFormat(format);
		}

		#endregion Functions 
	}
}
