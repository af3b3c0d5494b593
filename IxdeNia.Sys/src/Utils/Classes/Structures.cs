/*
 * Splits a DateTime into preformatted day, month and year strings and offers static date helpers.
 * ITCStrJour, ITCStrMois and ITCStrAnnee each format the date once in SetDateTime and keep the
 * strings, so those strings reflect the last date set, not the current time. ITCStrDate owns one
 * of each and keeps them in step through its DATETIME setter, while Format only affects
 * DateTimeStr output. ITCStrFractSeconde keeps fraction-of-second strings at several precisions;
 * the other small classes only hold format constants or nothing.
 */
using System;
using System.Globalization;

namespace IxdeNia.Sys.Utils.Classes
{
    public sealed class ITCStrJour : ITCObject
    {
        public ITCStrJour()
            : this(System.DateTime.Now) { }
        public ITCStrJour(DateTime _DateTime)
        {
            SetDateTime(_DateTime);
        }
        public void SetDateTime(DateTime _DateTime)
        {
            // Uses the current culture: for day 5, %d gives 5 and dd gives 05, while ddd and dddd
            // give the abbreviated and full day names. The % makes the lone d a custom specifier;
            // d by itself would be the standard short-date pattern.
            FCNumJour = _DateTime.ToString(frmtCNumJour, CultureInfo.CurrentCulture);
            FLNumJour = _DateTime.ToString(frmtLNumJour, CultureInfo.CurrentCulture);
            FANomJour = _DateTime.ToString(frmtANomJour, CultureInfo.CurrentCulture);
            FNomJour = _DateTime.ToString(frmtNomJour, CultureInfo.CurrentCulture);
        }
        #region champs
        public const string frmtCNumJour = "%d";
        public const string frmtLNumJour = "dd";
        public const string frmtANomJour = "ddd";
        public const string frmtNomJour = "dddd";

        private string FCNumJour = string.Empty;
        private string FLNumJour = string.Empty;
        private string FNomJour = string.Empty;
        private string FANomJour = string.Empty;
        #endregion
        #region Properties
        public string CNumJour
        {
            get { return FCNumJour; }
        }
        public string LNumJour
        {
            get { return FLNumJour; }
        }
        public string NomJour
        {
            get { return FNomJour; }
        }
        public string ANomJour
        {
            get { return FANomJour; }
        }
        #endregion properties
    } //END CLASS ITCStrJour
    public sealed class ITCStrMois : ITCObject
    {
        public ITCStrMois()
            : this(System.DateTime.Now) { }
        public ITCStrMois(DateTime _DateTime)
        {
            SetDateTime(_DateTime);
        }
        public void SetDateTime(DateTime _DateTime)
        {
            // For month 3, %M gives 3 and MM gives 03, while MMM and MMMM give the abbreviated and
            // full month names in the current culture; without the %, a lone M would be the
            // standard month-day pattern.
            FCNumMois = _DateTime.ToString(frmtCNumMois, CultureInfo.CurrentCulture);
            FLNumMois = _DateTime.ToString(frmtLNumMois, CultureInfo.CurrentCulture);
            FANomMois = _DateTime.ToString(frmtANomMois, CultureInfo.CurrentCulture);
            FNomMois = _DateTime.ToString(frmtNomMois, CultureInfo.CurrentCulture);
        }
        #region champs
        public const string frmtCNumMois = "%M";
        public const string frmtLNumMois = "MM";
        public const string frmtANomMois = "MMM";
        public const string frmtNomMois = "MMMM";

        private string FCNumMois = string.Empty;
        private string FLNumMois = string.Empty;
        private string FNomMois = string.Empty;
        private string FANomMois = string.Empty;
        #endregion
        #region Properties
        public string CNumMois
        {
            get { return FCNumMois; }
        }
        public string LNumMois
        {
            get { return FLNumMois; }
        }
        public string NomMois
        {
            get { return FNomMois; }
        }
        public string ANomMois
        {
            get { return FANomMois; }
        }
        #endregion properties
    } //END CLASS ITCStrMois
    public sealed class ITCStrAnnee : ITCObject
    {
        public ITCStrAnnee()
            : this(System.DateTime.Now) { }
        public ITCStrAnnee(DateTime _DateTime)
        {
            SetDateTime(_DateTime);
        }
        public void SetDateTime(DateTime _DateTime)
        {
            // No culture is passed, so the thread's current culture applies. %y is the year modulo
            // 100 with no leading zero, yy is the same padded to two digits, and yyyy is the
            // four-digit year.
            FCNumAn = _DateTime.ToString(frmtCNumAn);
            FLNumAn = _DateTime.ToString(frmtLNumAn);
            FNomAn = _DateTime.ToString(frmtNomAn);
        }
        #region champs
        public const string frmtCNumAn = "%y";
        public const string frmtLNumAn = "yy";
        public const string frmtNomAn = "yyyy";

        private string FCNumAn = string.Empty;
        private string FLNumAn = string.Empty;
        private string FNomAn = string.Empty;
        #endregion
        #region Properties
        public string CNumAn
        {
            get { return FCNumAn; }
        }
        public string LNumAn
        {
            get { return FLNumAn; }

        }
        public string NomAn
        {
            get { return FNomAn; }
        }
        #endregion properties
    } //END CLASS ITCStrAnnee
    public sealed class ITCStrDate : ITCObject
    {
        public const string FormatDefaut = "dd/MM/yyyy";

        private DateTime FD;
        /// <summary>
        /// Created with the current time, then overwritten when the constructor assigns DATETIME.
        /// </summary>
        private ITCStrJour FStrJour = new ITCStrJour();
        private ITCStrMois FStrMois = new ITCStrMois();
        private ITCStrAnnee FStrAnnee = new ITCStrAnnee();
        private string FFormat = FormatDefaut;

        public ITCStrDate(string _Format, DateTime _DateTime)
        {
            // Format is stored before DATETIME and is only read later by DateTimeStr.
            this.Format = _Format;
            DATETIME = _DateTime;
        }

        public ITCStrDate()
            : this(FormatDefaut, System.DateTime.Now) { }
        public ITCStrDate(DateTime _DateTime)
            : this(FormatDefaut, _DateTime) { }
        public ITCStrDate(string _Format)
            : this(_Format, System.DateTime.Now) { }

        public ITCStrJour StrJour { get { return FStrJour; } }
        public ITCStrMois StrMois { get { return FStrMois; } }
        public ITCStrAnnee StrAnnee { get { return FStrAnnee; } }

        public DateTime DATETIME
        {
            get { return FD; }
            set
            {
                // Stores the value and reformats all three parts, so they match DATETIME after
                // every assignment.
                FD = value;
                FStrAnnee.SetDateTime(value);
                FStrJour.SetDateTime(value);
                FStrMois.SetDateTime(value);
            }
        }
        public string Format
        {
            get { return FFormat; }
            set { FFormat = value; }
        }
        public string DateTimeStr
        {
            get { return DateTimeToStr(DATETIME, Format); }
            // Parses with DateTime.Parse under the current culture, not with Format, so any layout
            // Parse accepts works and an unparsable string throws FormatException.
            set { DATETIME = StrToDateTime(value); }
        }

        public int NumJourAn
        {
            get { return NumJourAnnee(DATETIME); }
        }
        public int CountJourMois
        {
            get { return NombreJoursMois(DATETIME); }
        }
        public bool Bissextile
        {
            get { return IsBissextile(DATETIME); }
        }

        //'Date is current DateTime
        public static DateTime Aujourdhui()
        {
            return DateTime.Now;
        }
        public static DateTime StrToDateTime(string _DateTime)
        {
            return DateTime.Parse(_DateTime);
        }
        public static string StrAujourdhui(string _Format)
        {
            return ITCStrDate.DateTimeToStr(ITCStrDate.Aujourdhui(), _Format);
        }
        public static string DateTimeToStr(DateTime _DateTime, string _Format)
        {
            // Applies the format in the current culture; with the default dd/MM/yyyy, day and
            // month are padded to two digits and each / becomes the culture's date separator.
            return _DateTime.ToString(_Format);
        }
        public static int NombreJoursMois(DateTime _DateTime)
        {
            // Uses the date's year and month, for example 29 for February in a leap year and 28
            // otherwise.
            return DateTime.DaysInMonth(_DateTime.Year, _DateTime.Month);
        }
        public static bool IsBissextile(DateTime _DateTime)
        {
            return DateTime.IsLeapYear(_DateTime.Year);
        }
        public static int NumJourAnnee(DateTime _DateTime)
        {
            // Counts from 1: the first of January gives 1, and the last day of the year gives 365
            // or 366.
            return _DateTime.DayOfYear;
        }
        public static DayOfWeek JourSemaine(DateTime _DateTime)
        {
            return _DateTime.DayOfWeek;
        }
    }//END CLASS ITCStrDate
    //'Class ITCStrSeconde

    public sealed class ITCStrSeconde : ITCObject
    {
        /// <summary>
        /// %s gives the seconds with no leading zero, ss pads them to two digits.
        /// </summary>
        public const string DefCSeconde = "%s";
        public const string DefLSeconde = "ss";
    }
    //'Class ITCStrFractSeconde

    public sealed class ITCStrFractSeconde : ITCObject
    {
        /// <summary>
        /// Seven f's is the finest fraction that DateTime formatting supports; ff and fff give
        /// hundredths and thousandths of a second.
        /// </summary>
        public const string DefFractMax = "fffffff";
        public const string DefFractMin = "ff";
        public const string DefFractDefaut = "fff";

        public const byte DefautPreci = 3;
        public const byte DefMin = 2;
        public const byte DefMax = 7;

        private byte FPrecision = DefautPreci;
        private byte FMin = DefMin;
        private byte FMax = DefMax;
        private string FFraction = string.Empty;
        private string FFractionMax = string.Empty;
        private string FFractionMin = string.Empty;

        public ITCStrFractSeconde()
            : this(System.DateTime.Now) { }
        public ITCStrFractSeconde(DateTime _DateTime)
        {
            SetDateTime(_DateTime);
        }

        public byte Min
        {
            get { return FMin; }
        }
        public byte Max
        {
            get { return FMax; }
        }
        public byte Precision
        {
            get { return FPrecision; }
            set
            {
                // Values outside Min..Max (2 to 7) are ignored without error; an accepted value
                // rebuilds the current fraction from the seven-digit one through STRUtils.Copy,
                // starting at position 0 with length Precision.
                if ((value <= Max) && (value >= Min))
                {
                    FPrecision = value;
                    FFraction = STRUtils.Copy(FFractionMax, 0, FPrecision);
                }
            }
        }
        public void SetDateTime(DateTime _DateTime)
        {
            FFractionMax = _DateTime.ToString(DefFractMax);
            FFractionMin = _DateTime.ToString(DefFractMin);
            // Resets the current fraction to three digits whatever Precision holds, so Precision
            // must be set again after a new date to change that.
            FFraction = _DateTime.ToString(DefFractDefaut);
        }
    }
    public sealed class ITCStrHeure : ITCObject { }
    public sealed class ITCStrTime : ITCObject { }
    public sealed class ITCStrDateTime : ITCObject { }
}
