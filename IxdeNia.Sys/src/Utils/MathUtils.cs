/*
 * Thin numeric helpers over System.Math and one shared Random. GRound rounds to process-wide
 * precisions held in DoublePrecision and DecimalPrecision, which the static constructor sets to 1,
 * and GraduationMax rounds a maximum up to a multiple of a scale step.
 */
using System;

using IxdeNia.Sys;
namespace IxdeNia.Sys.Utils {
	/// <summary>
	/// Description résumée de MathUtils.
	/// </summary>
	public static class MathUtils {
		private const int DefDoublePrecision = 1;
		private const int DefDecimalPrecision = 1;

		/// <summary>
		/// Public and mutable: changing it alters every later GRound call in the process.
		/// </summary>
		public static int DoublePrecision;
		public static int DecimalPrecision;

		static MathUtils() {
			DoublePrecision = DefDoublePrecision;
			DecimalPrecision = DefDecimalPrecision;
		}

		#region AleaNum
		/// <summary>
		/// Random is not thread-safe, so each draw locks this one shared instance.
		/// </summary>
		private static readonly Random NombreAleaPartage = new Random();

		public static int AleaNum(int min, int max) {
			lock(NombreAleaPartage) {
				// max is exclusive: AleaNum(1, 6) returns 1 to 5.
				return NombreAleaPartage.Next(min, max);
			}
		}

		public static double AleaNum() {
			lock(NombreAleaPartage) {
				return NombreAleaPartage.NextDouble();
			}
		}
		#endregion

		#region ABS
		public static double ABS(double nb) {
			return Math.Abs(nb);
		}

		public static int ABS(int nb) {
			return Math.Abs(nb);
		}

		public static long ABS(long nb) {
			return Math.Abs(nb);
		}

		public static decimal ABS(decimal nb) {
			return Math.Abs(nb);
		}

		public static float ABS(float nb) {
			return Math.Abs(nb);
		}
		#endregion

		public static double GRound(double nb) {
			return Round(nb, DoublePrecision);
		}

		public static decimal GRound(decimal nb) {
			return Round(nb, DecimalPrecision);
		}

		#region Round
		public static double Round(double nb, int precision) {
			// Math.Round sends midpoints to the even digit by default, so Round(2.25, 1) gives
			// 2.2.
			return Math.Round(nb, precision);
		}

		public static double Round(double nb) {
			return Math.Round(nb);
		}

		public static decimal Round(decimal nb, int precision) {
			return Math.Round(nb, precision);
		}

		public static decimal Round(decimal nb) {
			return Math.Round(nb);
		}
		#endregion

		public static int GraduationMax(int valMax, int scale) {
			// Examples: (23, 5) gives quotient 4 remainder 3, rounded up to 25; (20, 5) gives 20;
			// (3, 5) returns the scale, 5.
			if(scale <= 0) {
				throw new ITCArgumentException("scale <= 0");
			}

			if(scale >= valMax) {
				return scale;
			}

			int reste;
			int quotion = Math.DivRem(valMax, scale, out reste);

			if(reste != 0) {
				quotion = quotion * scale + scale;
			} else {
				quotion = valMax;
			}

			return quotion;
		}
	}
}
