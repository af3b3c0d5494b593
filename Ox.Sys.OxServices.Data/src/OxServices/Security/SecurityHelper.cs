using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Security
{
    #region Using directives
    #endregion

    public static class SecurityHelper
    {
        #region Public Static Method

        #region Key Getter

        /// <summary>
        /// Computes a key for user authentification.
        /// </summary>
        /// <returns>an authentification key</returns>
        public static string GetAuthKeyGUID()
        {
            // Each call yields a new GUID in the default 36-character hyphenated form.
            return Guid.NewGuid().ToString();
        }


        /// <summary>
        /// Computes a key for user authentification.
        /// </summary>
        /// <returns>an authentification key</returns>
        public static string GetAuthKeyHasher()
        {
            // random bytes are drawn from a cryptographic generator
            byte[] mdBytes = new byte[16];
            // 16 random bytes become 32 lowercase hex characters below.
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(mdBytes);

            // we hexadecimal-encode the value
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < mdBytes.Length; i++) sb.Append(mdBytes[i].ToString("x2"));

            return sb.ToString();
        }




        /// <summary>
        /// Transforms a string into a (case insensitive) MD5 hash value encoded in hexadecimal
        /// </summary>
        /// <param name="value">value to process.</param>
        /// <param name="length">length du code.</param>
        /// <returns>a hexadecimal string, that represents the MD5 hash value of the key.</returns>
        public static string HashCode(string value, int length)
        {
            // first, the pass-phrase is transformed into an array of bytes.
            byte[] passBytes = Encoding.Default.GetBytes(value.ToUpperInvariant());

            // ..and then it is hashed
            byte[] mdBytes = MD5.Create().ComputeHash(passBytes);

            // we hexadecimal-encode the hash value
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < mdBytes.Length; i++) sb.Append(mdBytes[i].ToString("x2"));

            // Keeps the last length characters of the 32-character hex string; for example length
            // 8 takes the characters from offset 24. A negative length, or one of 32 or more,
            // returns the full string.
            if ((length >= 0) && (length < sb.Length))
                return STRUtils.Copy(sb.ToString(), sb.Length - length, length);
            else
                return sb.ToString();
        }
        #endregion Key Getter


        #endregion
    }
}
