/*
 * Raised when a field name cannot be found in the mapped class: ITCMapChampExpression.Init throws
 * it when FindMapObject returns null. It derives from ExpressionException, so handlers for that
 * type also catch it.
 */
using System;
using System.Runtime.Serialization;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
	/// <summary>
    /// Exception lançée lors d'un problème de mapping de champ dans une expression
    /// </summary>
	[Serializable()]
	public class MapChampExpressionException : ExpressionException
	{
		#region Constructeurs de base

		public MapChampExpressionException() : base() { }

		public MapChampExpressionException(string message) : base(message) { }

		public MapChampExpressionException(string message, Exception inner) : base(message, inner) { }

		protected MapChampExpressionException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion
	}
}
