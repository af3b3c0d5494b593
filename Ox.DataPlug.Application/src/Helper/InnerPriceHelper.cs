using System;

namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// Price helpers converting between prices before tax (TE) and after tax (TI).
    /// </summary>
    internal static class InnerPriceHelper
    {
        #region Members...
        /// <summary>
        /// Returned by ComputePriceTE when no TE price gives back the wanted TI exactly.
        /// </summary>
        public const int cst_ComputePriceHTError = -1;
        #endregion

        #region Methods...
        /// <summary>
        /// Compute a double price to see if it gives us a perfect HT TE calcul
        /// </summary>
        /// <param name="modeTTC">Must we compute TC or TTC</param>
        /// <param name="price">Price we want to compute</param>
        /// <param name="taxerate">Tax ratio, for France : 19.6% = 0.196</param>
        /// <returns>The price TI</returns>
        public static double ComputePriceTI(bool modeTTC, double price, double taxerate)
        {
            double result = price;

            // Get the good calcul betwwen TE and TC
            if (modeTTC)
            {
                // Example: 10 with rate 0.2 gives 12; with modeTTC false the price is returned
                // unchanged.
                result = price + (price * taxerate);
            }

            return result;
        }

        /// <summary>
        /// Round a currency number to 2 decimal number precision
        /// </summary>
        /// <param name="number">Number to round</param>
        /// <returns>A currency rounded value</returns>
        public static double RoundCurrency(double number)
        {
            // if the number is positive, we round it to 2 decimal
            if (number > 0)
            {
                // Adds 0.5 then truncates, so 12.345 becomes 1235 then 12.35. Zero and negative
                // values are returned unrounded.
                number = (number * 100) + 0.5;
                number = (int)number;
                number = number / 100;
            }

            return number;
        }

        /// <summary>
        /// Find an HT value to get a perfect calcul between HT Tax and TC
        /// </summary>
        /// <param name="priceTIWanted">Price in TI we want to round</param>
        /// <param name="taxeRate">Tax rate (French normal tax : 19.6 => 0.196~0.2)</param>
        /// <returns>The new price that gives perfect calcul</returns>
        public static double ComputePriceTE(double priceTIWanted, double taxeRate)
        {
            // With several rounding, we may not find the good numbers
            // To have some test, we use slight differents rounding numbers
            double computePriceTE = priceTIWanted / (1 + taxeRate);

            double[] valueList = new double[4];
            // First, round it to 2 decimals
            valueList[0] = Math.Round(computePriceTE, 2);

            // Get price 0.01 less than TE
            valueList[1] = valueList[0] - 0.01;
            // Get price 0.01 more than TE
            valueList[2] = valueList[0] + 0.01;
            // Get one decimal more
            valueList[3] = Math.Round(computePriceTE, 3);

            // Candidates are tried in order: 2 decimals, minus 0.01, plus 0.01, then 3 decimals;
            // the first exact match wins.
            for (int numIter = 0; numIter < 4; numIter++)
            {
                // Exact double equality is used, so a candidate only counts if the rounding lands
                // on the same binary value as priceTIWanted.
                if (RoundCurrency(ComputePriceTI(true, valueList[numIter], taxeRate)) == priceTIWanted)
                    return valueList[numIter];
            }

            // To tired to find, we can't match TE value and TI value simply
            // The administrator needs to modify himself
            return cst_ComputePriceHTError;
        }
        #endregion
    }
}
