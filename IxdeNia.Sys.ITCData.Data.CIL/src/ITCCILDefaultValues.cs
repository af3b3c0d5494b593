using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// Replacement values read by the generated code through reflection; the fields are never
	/// assigned, so every one is a null nullable.
	/// </summary>
	public static class ITCCILDefaultValues
	{
		#region Constantes

		/// <summary>
		/// Valeur par défaut pour les types Int16, Int32, Int64
		/// </summary>        
		public static readonly int? DefValInt;

		/// <summary>
		/// Valeur par défaut pour les types Byte
		/// </summary>        
		public static readonly byte? DefValByte;

		/// <summary>
		/// Valeur par défaut pour les types Double
		/// </summary>        
		public static readonly double? DefValDouble;

		/// <summary>
		/// Valeur par défaut pour les types Boolean
		/// </summary>        
		public static readonly bool? DefValBool;

		/// <summary>
		/// Valeur par défaut pour les types UInt16, UInt32, UInt64
		/// </summary>        
		public static readonly uint? DefValUint;

		/// <summary>
		/// Valeur par défaut pour les types DateTime
		/// </summary>        
		public static readonly DateTime? DefValDateTime;

		/// <summary>
		/// Valeur par défaut pour les types TimeSpan
		/// </summary>        
		public static readonly TimeSpan? DefValTimeSpan;

		/// <summary>
		/// Valeur par défaut pour les types Decimal
		/// </summary>        
		public static readonly decimal? DefValDecimal;

		/// <summary>
		/// Valeur par défaut pour les types SByte
		/// </summary>        
		public static readonly sbyte? DefValSByte;

		/// <summary>
		/// Valeur par défaut pour les types Char
		/// </summary>        
		public static readonly char? DefValChar;

		/// <summary>
		/// Valeur par défaut pour les types Single
		/// </summary>        
		public static readonly float? DefValSingle;

		#endregion
	}
}
