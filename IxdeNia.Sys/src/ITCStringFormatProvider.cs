using System;
using System.Collections;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {

    /// <summary>
    /// Fournit une interface de formatage de chaîne de caractère en utilisant <see cref="IITCStringFormat"/>
    /// </summary>
    [Serializable]
    public sealed class ITCStringFormatProvider : ITCObject, IITCStringFormatProvider {

        private IITCStringFormat NewIITCStringFormat(string format) {
            // AutoBuildParams is switched on so the parameters are built from the format text
            // itself.
            return new ITCStringFormat() { AutoBuildParams = true, Format = format };
        }
        private IITCStringFormat CheckAndGetFormat(String format, IList args) {
            IITCStringFormat output = NewIITCStringFormat(format);
            // The values are applied before the object is returned, so DoFormat sees them all.
            SetValues(output, args);
            return output;
        }
        private void SetValues(IITCStringFormat stringFormat, IList args) {
            // Each entry is cast to IITCParamFormat, so an element of any other type throws
            // InvalidCastException, and a null list throws as well.
            foreach (IITCParamFormat arg in args) {
                stringFormat.SetValue(arg.Identif, arg.ParamValue);
            }
        }


        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="provider">Information de localisation</param>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage, <seealso cref="IITCStringFormat.SetValue"/></param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        /// <exception cref="ITCFormatInvalidIdentifException">Si un identifiant n'est pas défini en paramètre <see cref="IITCParamFormat.Identif"/></exception>
        /// <exception cref="ITCFormatParseException">Si un erreur apparait lors de la mise en forme.</exception>
        public string Format(IFormatProvider provider, string format, IITCParamFormat[] args) {
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            // The format object is disposed after formatting, whether formatting succeeds or
            // fails.
            using (IITCStringFormat stringBuilder = CheckAndGetFormat(format, args)) {
                try {
                    return stringBuilder.DoFormat(provider);
                } catch (FormatException e) {
                    // The message shows both the text the caller gave and the converted
                    // StringFormat, to help trace parsing problems.
                    throw new ITCFormatException("Invalid Format : " + format + "(" + stringBuilder.StringFormat + ")", e);
                }
            }
        }

        /// <summary>
        /// Mise en forme d'une chaîne de caractère, les paramètres de formatage sont passés en paramètre à cette fonction a l'aide de <paramref name="args"/>
        /// </summary>
        /// <param name="format">Chaîne de formatage</param>
        /// <param name="args">Les paramètres de formatage, <seealso cref="IITCStringFormat.SetValue"/></param>
        /// <returns>Une chaîne de caractères mise en forme</returns>
        /// <exception cref="ITCArgNullException"></exception>
        /// <exception cref="ITCFormatException">Si une erreur est apparue lors de la mise en forme.</exception>
        /// <exception cref="ITCFormatInvalidIdentifException">Si un identifiant n'est pas défini en paramètre <see cref="IITCParamFormat.Identif"/></exception>
        /// <exception cref="ITCFormatParseException">Si un erreur apparait lors de la mise en forme.</exception>
        public string Format(string format, IITCParamFormat[] args) {
            if (format.IsNullOrEmpty()) {
                throw new ITCArgNullException("format");
            }
            using (IITCStringFormat stringBuilder = CheckAndGetFormat(format, args)) {
                try {
                    return stringBuilder.DoFormat();
                } catch (FormatException e) {
                    throw new ITCFormatException("Invalid Format : " + format + "(" + stringBuilder.StringFormat + ")", e);
                }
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
            using (IITCStringFormat stringBuilder = NewIITCStringFormat(format)) {
                try {
                    // Named parameters are not used here; the converted StringFormat is given the
                    // object values by position.
                    return STRUtils.Format(provider, stringBuilder.StringFormat, args);
                } catch (FormatException e) {
                    throw new ITCFormatException("Invalid Format : " + format + "(" + stringBuilder.StringFormat + ")", e);
                }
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
            using (IITCStringFormat stringBuilder = NewIITCStringFormat(format)) {
                try {
                    return STRUtils.Format(stringBuilder.StringFormat, args);
                } catch (FormatException e) {
                    throw new ITCFormatException("Invalid Format : " + format + "(" + stringBuilder.StringFormat + ")", e);
                }
            }
        }


    }
}
