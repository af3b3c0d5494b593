using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Classe de mise en forme des strings en utilisant la classe <see cref="string.Format(IFormatProvider,string,object[])"/>
    /// </summary>
    [Serializable]
    public sealed class ITCDotNetFormatProvider : ITCObject, IITCStringFormatProvider {

        /// <summary>
        /// Keeps only the value; the identifier is dropped, so the position in the array decides
        /// where a value lands in the format.
        /// </summary>
        object ConvertToObject(IITCParamFormat param) {
            return param.ParamValue;
        }

        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="provider">Information de localisation</param>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage, <seealso cref="IITCStringFormat.SetValue"/> </param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        public string Format(IFormatProvider provider, string format, IITCParamFormat[] args) {
            // Null or empty formats are refused before any formatting is attempted.
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            try {
                // args must not be null, since Array.ConvertAll throws on a null array before the
                // format is used.
                return STRUtils.Format(provider, format, Array.ConvertAll(args, ConvertToObject));
            } catch (FormatException e) {
                // Only FormatException is wrapped; other exceptions pass through to the caller
                // unchanged.
                throw new ITCFormatException("Invalid Format : " + format, e);
            }
        }

        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage, <seealso cref="IITCStringFormat.SetValue"/> </param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        public string Format(string format, IITCParamFormat[] args) {
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            try {
                // The array is converted the same way as the overload above, but with no culture
                // provider.
                return STRUtils.Format(format, Array.ConvertAll(args, ConvertToObject));
            } catch (FormatException e) {
                throw new ITCFormatException("Invalid Format : " + format, e);
            }
        }


        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="provider">Information de localisation</param>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage.</param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        public string Format(IFormatProvider provider, string format, object[] args) {
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            try {
                // Object arguments are passed straight through, so the usual composite indexes
                // such as {0} and {1} apply.
                return STRUtils.Format(provider, format, args);
            } catch (FormatException e) {
                throw new ITCFormatException("Invalid Format : " + format, e);
            }
        }

        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage.</param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        public string Format(string format, object[] args) {
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            try {
                return STRUtils.Format(format, args);
            } catch (FormatException e) {
                throw new ITCFormatException("Invalid Format : " + format, e);
            }
        }



    }
}
