/*
 * Removes the characters that XML 1.0 forbids and keeps tab, line feed, carriage return and the
 * ranges listed; a null input is returned unchanged.
 */
using System;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonApplicationServices.Helper
{
    public static class MiscHelper
    {
        public static string RemoveInvalidXmlChars(string input)
        {
            if (input == null) return input;
            // Surrogate code units fall outside the kept ranges, so characters beyond the Basic
            // Multilingual Plane, such as emoji, are removed entirely.
            return new string(Array.FindAll(input.ToCharArray(), ch =>
                       (ch == 0x9 /*== '\t' == 9*/
                     || ch == 0xA /*== '\n' == 10*/
                     || ch == 0xD /*== '\r' == 13*/
                     || (ch >= 0x20 && ch <= 0xD7FF)
                     || (ch >= 0xE000 && ch <= 0xFFFD)
                     )));
        }
    }
}
