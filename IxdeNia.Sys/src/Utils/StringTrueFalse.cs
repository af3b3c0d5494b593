/*
 * Holds a pair of words meaning true and false and matches text against them, ignoring case. The
 * constructor rejects null words, stores them after STRUtils.CleanString, and throws if the two
 * match each other; TryParse then maps a string to a bool or falls back to a default.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    [Serializable()]
    public sealed class StringTrueFalse 
    {
        private const string STR_StrTrue = "strTrue";
        private const string STR_StrFalse = "strFalse";

        private string strTrue;
        private string strFalse;

        public string StrTrue
        {
            get { return strTrue; }
        }
        public string StrFalse
        {
            get { return strFalse; }
        }
        internal bool TryParse(string value, bool defaultValue, out bool result)
        {
            // Nothing is matched when the true word is empty, even if the false word is set:
            // result takes defaultValue and false is returned.
            if (!STRUtils.IsNullOrEmpty(strTrue))
            {
                if (STRUtils.IdemTEXT(STRUtils.UpperCase(value), STRUtils.UpperCase(strTrue)))
                {
                    result = true;
                    return true;
                }
                else if (STRUtils.IdemTEXT(STRUtils.UpperCase(value), STRUtils.UpperCase(strFalse)))
                {
                    result = false;
                    return true;
                }
                else
                {
                    // A last try for the true word only: its ì and í are replaced by i before
                    // comparing, so a value written with a plain i still counts as true.
                    string _strTrue = STRUtils.StringReplace(strTrue, "ì", "i", true);
                    _strTrue = (STRUtils.StringReplace(_strTrue, "í", "i", true));
                    if (STRUtils.IdemTEXT(STRUtils.UpperCase(value), STRUtils.UpperCase(_strTrue)))
                    {
                        result = true;
                        return true;
                    }
                }
            }
            result = defaultValue;
            return false;
        }
        public StringTrueFalse(
            string strTrue,
            string strFalse)
        {
            if (strTrue == null)
                throw new ITCArgNullException(STR_StrTrue);

            if (strFalse == null)
                throw new ITCArgNullException(STR_StrFalse);

            this.strFalse = STRUtils.CleanString(strFalse);
            this.strTrue = STRUtils.CleanString(strTrue);

            // Equal words are refused, since TryParse tests the true word first and could never
            // return false for a match.
            if (STRUtils.IdemTEXT(this.strTrue, this.strFalse))
                throw new ITCException();
        }
    }
}
