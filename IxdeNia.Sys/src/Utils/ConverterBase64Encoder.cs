/*
 * Implements the library's Base64 encoder interface with System.Convert, casting its formatting
 * option straight to Base64FormattingOptions.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using IxdeNia.Sys;
	
	public sealed class ConverterBase64Encoder : ITCObject, IITCBase64Encoder
	{
		public string ToBase64(byte[] data, ITCBase64FormattingOptions options)
		{
			return Convert.ToBase64String(data, (Base64FormattingOptions)options);
		}

		public byte[] FromBase64(string str)
		{
			return Convert.FromBase64String(str);
		}
	}
}
