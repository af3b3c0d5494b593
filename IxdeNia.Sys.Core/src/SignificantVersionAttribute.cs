/*
 * Assembly attribute, allowed once per assembly, that stores a SignificantVersion value and
 * returns it through the SignificantVersion property.
 */
using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe SignificantVersionAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly,
		AllowMultiple = false,
		Inherited = true)]
	public sealed class SignificantVersionAttribute : ITCBaseAttribute
	{
		#region Fields

		private SignificantVersion _SignificantVersion;
		public SignificantVersion SignificantVersion
		{
			get { return _SignificantVersion; }
		}

		#endregion Fields

		#region Constructors
		public SignificantVersionAttribute (SignificantVersion _SignificantVersion)
		{
			this._SignificantVersion = _SignificantVersion;
		}
		#endregion	

		#region	Proprietes

		/// <summary>
		/// Created once at type initialization and shared by every caller of Default; it carries
		/// SignificantVersion.Default.
		/// </summary>
		static private SignificantVersionAttribute _default = new SignificantVersionAttribute (SignificantVersion.Default);
		static public SignificantVersionAttribute	Default
		{
			get { return _default; }
		}
		

		#endregion	Proprietes
	}
}
