using System;
using System.Collections.Generic;

using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys;
using System.Globalization;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Utilitaire pour les dates
    /// </summary>
    public static class DateUtils
    {
        #region Constantes de format

        /// <summary>
        /// These are culture-free numeric stamps that sort chronologically as text. For example, 7
        /// April 2007 at 14:05 becomes "200704071405".
        /// </summary>
        public const string TemplateDateTimeFile = "yyyyMMddHHmm";
        public const string TemplateDateTimeFileLong = "yyyyMMddHHmmss";

        /// <summary>
        /// format Time court
        /// </summary>
        public const string DefFormatTimeCourt = "HH:mm";

        /// <summary>
        /// format Time long
        /// </summary>
        public const string DefFormatTimeLong = "HH:mm:ss.fff";

        /// <summary>
        /// format Time très long
        /// </summary>
        public const string DefFormatTimeHighResolution = "HH:mm:ss.fffffff";

        /// <summary>
        /// format DateTime long
        /// </summary>
        public const string DefDateTimeLongue = "dd/MM/yyyy HH:mm:ss.fff";

        /// <summary>
        /// format Date court
        /// </summary>
        public const string DefDateCourte = "dd/MM/yy";

        /// <summary>
        /// format Date long
        /// </summary>
        public const string DefDateLongue = "dd/MM/yyyy";

        /// <summary>
        /// format Date Complet court
        /// </summary>
        public const string DefDateCompletCourte = "ddd dd MMM yy";

        /// <summary>
        /// format Date Complet long
        /// </summary>
        public const string DefDateCompletLongue = "dddd dd MMMM yyyy";

        #endregion

        #region Variables

        /// <summary>
        /// Tutoriel sur les styles des formats de Dates et Heure
        /// (http://www.codeproject.com/csharp/enhanced_date_conversion.asp)
        /// </summary>
        public static string frmtDateCourte = DefDateCourte;
        /// <summary>
        /// These format strings are public and mutable. Changing them alters the defaults used by
        /// every caller in the process.
        /// </summary>
        public static string frmtDateLongue = DefDateLongue;
        public static string frmtCompletCourt = DefDateCompletCourte;
        public static string frmtCompletLong = DefDateCompletLongue;
        public static string frmtTime = DefFormatTimeCourt;
        /// <summary>
        /// This instance is built from the format value as it stands at type initialisation, so
        /// later changes to frmtDateLongue do not affect it.
        /// </summary>
        private static ITCStrDate FStrDate = new ITCStrDate(frmtDateLongue);

        #endregion

        /// <summary>
        /// renvoie la date 'aujourd'hui' à 00h00
        /// </summary>
        public static DateTime NowFirstHour()
        {
            DateTime _DateTime = DateTime.Now;
            // The result keeps the Kind Unspecified, not Local, because the three-argument
            // constructor is used.
            return new DateTime(_DateTime.Year, _DateTime.Month, _DateTime.Day);
        }

        /// <summary>
        /// Transforme le nom d'un fichier avec la forme TemplateDateTime en Date
        /// </summary>
        /// <param name="templateDateTimeFile">nom du fichier</param>
        /// <returns>d'un fichier avec la forme TemplateDateTime en Date</returns>
        public static DateTime ParseTemplateDateTimeFile(string templateDateTimeFile)
        {
            // The input must be exactly 12 digits matching yyyyMMddHHmm. Anything else, including
            // extra characters, throws FormatException.
            return DateTime.ParseExact(templateDateTimeFile, TemplateDateTimeFile, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Transforme le nom d'un fichier avec la forme TemplateDateTimeFileLong en Date
        /// </summary>
        /// <param name="templateDateTimeFileLong">nom du fichier</param>
        /// <returns>d'un fichier avec la forme TemplateDateTimeFileLong en Date</returns>
        public static DateTime ParseTemplateDateTimeFileLong(string templateDateTimeFileLong)
        {
            return DateTime.ParseExact(templateDateTimeFileLong, TemplateDateTimeFileLong, CultureInfo.CurrentCulture);
        }



        /// <summary>
        /// Transforme la date actuelle en nom de fichier avec la forme TemplateDateTime
        /// </summary>
        /// <returns>la date actuelle avec la forme TemplateDateTime</returns>
        public static string NowTemplateDateTimeFile()
        {
            // The current culture is used for formatting. With these digit-only patterns, the
            // output matches what the parse methods accept.
            return DateTime.Now.ToString(TemplateDateTimeFile);
        }

        /// <summary>
        /// Transforme la date actuelle en nom de fichier avec la forme TemplateDateTimeFileLong
        /// </summary>
        /// <returns>la date actuelle avec la forme TemplateDateTimeFileLong</returns>
        public static string NowTemplateDateTimeFileLong()
        {
            return DateTime.Now.ToString(TemplateDateTimeFileLong);
        }

        #region Aujourdhui
        /// <summary>
        /// Retourne une date aujourd'hui
        /// </summary>
        /// <returns>aujourd'hui</returns>
        public static DateTime Aujourdhui()
        {
            return ITCStrDate.Aujourdhui();
        }

        /// <summary>
        /// retourne une date aujourd'hui sous forme de chaine formaté
        /// </summary>
        /// <param name="format">format</param>
        /// <returns>aujourd'hui formaté</returns>
        public static string Aujourdhui(string format)
        {
            return ITCStrDate.StrAujourdhui(format);
        }

        /// <summary>
        /// Retourne une date aujourd'hui sous forme de chaine en format date courte
        /// </summary>
        /// <returns>aujourd'hui formaté</returns>
        public static string CourtAujourdhui()
        {
            // This returns the same string as CompletCourtAujourdhui, because both use
            // frmtCompletCourt.
            return Aujourdhui(frmtCompletCourt);
        }

        /// <summary>
        /// Retourne une date aujourd'hui sous forme de chaine en format date longue
        /// </summary>
        /// <returns>aujourd'hui formaté</returns>
        public static string LongAujourdhui()
        {
            return Aujourdhui(frmtCompletLong);
        }

        /// <summary>
        /// Retourne une date aujourd'hui sous forme de chaine en format date courte ex: sam. 07/04/07
        /// </summary>
        /// <returns>aujourd'hui formaté</returns>
        public static string CompletCourtAujourdhui()
        {
            return Aujourdhui(frmtCompletCourt);
        }

        /// <summary>
        /// Retourne une date aujourd'hui sous forme de chaine en format date longue ex: samedi 07 avril 2007
        /// </summary>
        /// <returns>aujourd'hui formaté</returns>
        public static string CompletLongAujourdhui()
        {
            return Aujourdhui(frmtCompletLong);
        }
        #endregion

        /// <summary>
        /// Retourne le dernier jour du mois de la date passée en paramètre
        /// </summary>
        /// <param name="dateTime">Date quelconque</param>
        /// <returns>Dernier jour du mois de la date</returns>
        public static DateTime DernierJourMois(DateTime dateTime)
        {
            DateTime _DateTime;
            // December rolls over to 1 January of the next year, because month 13 would be
            // invalid. For 15 December 2007, this gives 1 January 2008, then 31 December 2007.
            if (dateTime.Month >= 12)
                _DateTime = new DateTime(dateTime.Year + 1, 1, 1, 0, 0, 0, 0);
            else
                _DateTime = new DateTime(dateTime.Year, dateTime.Month + 1, 1, 0, 0, 0, 0);

            // The result is midnight of the last day of the month, not the end of that day.
            return _DateTime.AddDays(-1);
        }
        /// <summary>
        /// Retourne le premier jour du mois de la date passée en paramètre
        /// </summary>
        /// <param name="dateTime">Date quelconque</param>
        /// <returns>Premier jour du mois de la date</returns>
        public static DateTime PremierJourMois(DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// Renvoie le premier jour de la semaine d'une date
        /// </summary>
        /// <param name="dateTime">date</param>
        /// <returns>Premier jour de la semaine de la date</returns>
        public static DateTime PremierJourSemaine(DateTime dateTime)
        {
            // The year of the week's Thursday is paired with its week number. Around New Year, an ISO week
            // can belong to the neighbouring year.
            return PremierJourSemaine(NumeroSemaine(dateTime), dateTime.AddDays(3 - ((int)dateTime.DayOfWeek + 6) % 7).Year);
        }

        /// <summary>
        /// Renvoie le premier jour d'un numero de semaine donné
        /// </summary>
        /// <param name="numeroSemaine">numeroSemaine</param>
        /// <param name="annee">annee</param>
        /// <returns>Premier jour de la semaine donnée</returns>
        public static DateTime PremierJourSemaine(int numeroSemaine, int annee)
        {
            DateTime _DateTime = new DateTime(annee, 1, 1);
            int cpt = 1;

            // Week 1 is the week holding the first Thursday of January. For 2007, 1 January is a
            // Monday, so the Thursday is 4 January.
            while (_DateTime.DayOfWeek != DayOfWeek.Thursday)
            {
                _DateTime = _DateTime.AddDays(1);
            }


            // Stepping back from that Thursday gives the Monday that starts week 1. This can fall
            // in the previous December, for example 29 December 2008 for 2009.
            while (_DateTime.DayOfWeek != DayOfWeek.Monday)
            {
                _DateTime = _DateTime.AddDays(-1);
            }

            // A week number of 0 or less returns week 1, because the loop never runs.
            while (cpt < numeroSemaine)
            {
                _DateTime = _DateTime.AddDays(7);

                cpt = cpt + 1;

            }
            return _DateTime;

        }

        /// <summary> Calcul le nombre de jour entre 2 Date
        /// </summary>
        /// <param name="DateDebut">La date de depart</param>
        /// <param name="DateFin">La date de fin</param>
        /// <returns>Retourne le nombre de jour entre les 2 date</returns>
        public static double NombreJourDateToDate(DateTime DateDebut, DateTime DateFin)
        {
            // The result is signed: it is negative when DateFin is earlier than DateDebut. It
            // includes fractions of a day from the time parts.
            TimeSpan dateTimeDiff = DateFin - DateDebut;
            return dateTimeDiff.TotalDays;
        }

        /// <summary>
        /// Retourne le dernier jour de la semaine de la date passée en paramètre
        /// </summary>
        /// <param name="dateTime">date</param>
        /// <returns>dernier jour de la semaine</returns>
        public static DateTime DernierJourSemaine(DateTime dateTime)
        {
            return DernierJourSemaine(NumeroSemaine(dateTime), dateTime.AddDays(3 - ((int)dateTime.DayOfWeek + 6) % 7).Year);
        }

        /// <summary>
        /// Retourne le dernier jour de la semaine du numero de semaine de l'année passée en paramètre
        /// </summary>
        /// <param name="numeroSemaine">numeroSemaine</param>
        /// <param name="annee">annee</param>
        /// <returns>dernier jour de la semaine</returns>
        public static DateTime DernierJourSemaine(int numeroSemaine, int annee)
        {
            // Sunday at 00:00, not the end of that day.
            return PremierJourSemaine(numeroSemaine, annee).AddDays(6);
        }

        #region ToCompareDate_ (Structure de fonctions pour effectuer des recherches dans des collections
        public static int ToCompareDate_Year(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Year.CompareTo(in_DateTime2.Year);
        }
        public static int ToCompareDate_Month(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Month.CompareTo(in_DateTime2.Month);
        }
        public static int ToCompareDate_Day(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Day.CompareTo(in_DateTime2.Day);
        }
        public static int ToCompareDate_Hour(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Hour.CompareTo(in_DateTime2.Hour);
        }
        public static int ToCompareDate_Minute(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Minute.CompareTo(in_DateTime2.Minute);
        }
        public static int ToCompareDate_Second(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Second.CompareTo(in_DateTime2.Second);
        }
        public static int ToCompareDate_Millisecond(DateTime in_DateTime1, DateTime in_DateTime2)
        {
            return in_DateTime1.Millisecond.CompareTo(in_DateTime2.Millisecond);
        }
        #endregion

        /// <summary>
        /// The result starts at -1, so an empty list, when no precision flag is set, reports the
        /// first date as earlier even for equal dates.
        /// </summary>
        private static int ToCompareDateTime(List<ITCComparerHandler<DateTime>> inCompareDate, DateTime in_DateTime1, DateTime in_DateTime2)
        {
            int _Result = -1;
            foreach (ITCComparerHandler<DateTime> _Fonction in inCompareDate)
            {
                _Result = _Fonction(in_DateTime1, in_DateTime2);
                // Comparison stops at the first field that differs, so the order of the list
                // defines significance from year down to millisecond.
                if (_Result != 0)
                {
                    break;
                }
            }
            return _Result;
        }

        /// <summary>
        /// Teste si quelquechose doit etre comparé
        /// </summary>
        /// <param name="in_Liste">List à remplir</param>
        /// <param name="in_FCTCompare">fonction à comparer</param>
        /// <param name="in_CompareTo">Type de comparaison</param>
        /// <param name="in_Value">Type de comparaison</param>
        private static void AddCompareDateTime(List<ITCComparerHandler<DateTime>> in_Liste, ITCComparerHandler<DateTime> in_FCTCompare, TypeCompareDateTime in_CompareTo, TypeCompareDateTime in_Value)
        {
            // A handler is added only when every bit of its flag is present in the requested
            // value.
            if ((in_CompareTo & in_Value) == (in_CompareTo))
            {
                in_Liste.Add(in_FCTCompare);
            }
        }

        /// <summary>
        /// Compare in_DateTime1 with in_DateTime2 on the fields of in_CompareType.
        /// </summary>
        public static int CompareDateTime(this DateTime in_DateTime1, TypeCompareDateTime in_CompareType, DateTime in_DateTime2)
        {
            return CompareDateTime(in_CompareType, in_DateTime1, in_DateTime2);
        }

        /// <summary>
        /// Compare de deux DateTime
        /// </summary>
        /// <param name="in_CompareType">Type de comparaison</param>
        /// <param name="in_DateTime1">Date1</param>
        /// <param name="in_DateTime2">Date2</param>
        /// <returns>Résultat (-1, 0, 1)</returns>
        public static int CompareDateTime(TypeCompareDateTime in_CompareType, DateTime in_DateTime1, DateTime in_DateTime2)
        {
            // The registration order, from year down to millisecond, must be kept, because
            // ToCompareDateTime relies on it to rank the fields. The capacity of 7 matches the
            // seven fields.
            List<ITCComparerHandler<DateTime>> _Liste = new List<ITCComparerHandler<DateTime>>(7);
            // Fields whose flag is absent are skipped entirely. For example, a request for Mois
            // alone compares months across different years as equal when the month matches.
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Year), TypeCompareDateTime.Annee, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Month), TypeCompareDateTime.Mois, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Day), TypeCompareDateTime.Jour, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Hour), TypeCompareDateTime.Heure, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Minute), TypeCompareDateTime.Minute, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Second), TypeCompareDateTime.Seconde, in_CompareType);
            AddCompareDateTime(_Liste, new ITCComparerHandler<DateTime>(ToCompareDate_Millisecond), TypeCompareDateTime.MilliSeconde, in_CompareType);

            return ToCompareDateTime(_Liste, in_DateTime1, in_DateTime2);
        }
        /// <summary>
        /// Renvoie le numéro de semaine d'une date
        /// </summary>
        /// <param name="in_ParamMaDate">date quelconque</param>
        /// <returns>le numéro de semaine</returns>
        public static int NumeroSemaine(DateTime in_ParamMaDate)
        {
            // This converts the date to a Julian Day Number, then derives the ISO 8601 week. For 7
            // April 2007, J is 2454198.
            int J = 0;
            J = in_ParamMaDate.Day;
            int A = in_ParamMaDate.Year;
            int M = in_ParamMaDate.Month;
            // m1 is 1 for January and February, which shifts the year so that it starts in March
            // and the leap day ends up last.
            int m1 = (14 - M) / 12;
            int a1 = A + 4800 - m1;
            int m2 = M + 12 * m1 - 3;
            J = J +
                (153 * m2 + 2) / 5
                + 365 * a1
                + a1 / 4
                - a1 / 100
                + a1 / 400
                - 32045;
            // Anchors the day on the week's Thursday and reduces by the 400-, 100- and 4-year
            // cycles. For 7 April 2007: J%7=5, 2485934%146097=2285, then %36524=2285, then
            // %1461=824.
            int d4 = (J + 31741 - (J % 7)) % 146097 % 36524 % 1461;
            // L is 1 only on the last day of a 4-year cycle, the leap case, so that day does not
            // wrap to 0.
            int L = d4 / 1460;
            int d1 = ((d4 - L) % 365) + L;
            // For 7 April 2007: d1 = 824%365 = 94, and 94/7+1 gives week 14.
            int NumSepmaine = d1 / 7 + 1;

            return NumSepmaine;
        }

        /// <summary>
        /// Renvoie une date définissant la date minimum (00h00:00) correspondant a la date mise en paramètre
        /// </summary>
        /// <param name="date"></param>
        public static DateTime MinDateTime(DateTime date)
        {
            DateTime _Time = date;
            // Subtracting each component keeps the Kind of the input. Ticks below one millisecond
            // are not removed.
            _Time = _Time.AddHours(-date.Hour);
            _Time = _Time.AddMinutes(-date.Minute);
            _Time = _Time.AddSeconds(-date.Second);
            _Time = _Time.AddMilliseconds(-date.Millisecond);
            return _Time;
        }

        /// <summary>
        /// Renvoie une date définissant la date maxmimum (23h59:59) correspondant a la date mise en paramètre
        /// </summary>
        /// <param name="date"></param>
        public static DateTime MaxDateTime(DateTime date)
        {
            // The result is 23:59:59.000. Times later within that last second compare greater than
            // it.
            DateTime _Time = MinDateTime(date);
            _Time = _Time.AddHours(23);
            _Time = _Time.AddMinutes(59);
            _Time = _Time.AddSeconds(59);
            return _Time;
        }

        /// <summary>
        /// Cette fonction permet de composer une DateTime avec un KeyValuePair de DateTime et de TimeSpan
        /// C'est à dire que grâce à cette fonction, nous aurons le Datetime avec la Partie Date sugérée par la propriété
        /// key ET la partie Heure que vas proposée la propriété Value
        /// </summary>
        /// <param name="DateTimeAndTimeSpan"></param>
        public static DateTime ComposeDateTime(KeyValuePair<DateTime, TimeSpan> DateTimeAndTimeSpan)
        {
            // The TimeSpan is added to the key as is. A value of 24 hours or more moves the date
            // forward.
            return DateTimeAndTimeSpan.Key.Add(DateTimeAndTimeSpan.Value);
        }

        /// <summary>
        /// Cette fonction permet de Decomposer un DateTime en Objet KeyValuePair pour déterminer la Date et L'heure
        /// </summary>
        /// <param name="dateTime"></param>
        public static KeyValuePair<DateTime, TimeSpan> DeComposeDateTime(DateTime dateTime)
        {
            // The key is midnight of the date, and the value is the time of day. ComposeDateTime
            // reverses this.
            return new KeyValuePair<DateTime, TimeSpan>(dateTime.Subtract(dateTime.TimeOfDay), dateTime.TimeOfDay);
        }

        /// <summary>
        /// Cette fonction permet de remplacer la partie Time d'un DateTime Pas une autre Spécifié
        /// </summary>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ChangeTime(this DateTime date, TimeSpan time)
        {
            // A time of 24 hours or more, or a negative time, carries into another day.
            return date.Subtract(date.TimeOfDay).Add(time);
        }

        /// <summary>
        /// Cette fonction permet de convertir un TimeSpan en TimeSpan Displayable
        /// </summary>
        /// <param name="_TimeSpan">Le timeSpan à convertir</param>
        /// <param name="_Format">le format pour ce TimeSpan</param>
        /// <returns>La TimeSpan converti</returns>
        public static string TimeSpanToStr(TimeSpan _TimeSpan, string _Format)
        {
            // The span becomes a DateTime counted from 1 January 0001, so only time-of-day formats
            // are meaningful. Spans of 24 hours or more lose the whole days with an HH:mm format,
            // and negative spans throw.
            return DateTimeToString(TimeSpanToDateTime(_TimeSpan), _Format);
        }
        /// <summary>
        /// Cette fonction permet de convertir un TimeSpan en TimeSpan Displayable
        /// </summary>
        /// <param name="_TimeSpan">Le timeSpan à convertir</param>
        /// <returns>La TimeSpan converti</returns>
        public static string TimeSpanToStr(TimeSpan _TimeSpan)
        {
            return TimeSpanToStr(_TimeSpan, frmtTime);
        }

        /// <summary>
        /// Conversion en TimeSpan
        /// </summary>
        /// <param name="_DateTime">valeur a convertir</param>
        /// <returns>un timeSpan</returns>
        public static TimeSpan DateTimeToTimeSpan(DateTime _DateTime)
        {
            // The whole tick count becomes the span, including the date part, not just the time of
            // day.
            return TimeSpan.FromTicks(_DateTime.Ticks);
        }

        /// <summary>
        /// Conversion en DateTime
        /// </summary>
        /// <param name="_TimeSpan">valeur a convertir</param>
        /// <returns>un DateTime</returns>
        public static DateTime TimeSpanToDateTime(TimeSpan _TimeSpan)
        {
            return new DateTime(_TimeSpan.Ticks);
        }

        /// <summary>
        /// Retourne une date a partir d'une chaine avec le format par défaut.
        /// </summary>
        /// <param name="strDate">date</param>
        /// <returns>date</returns>
        public static DateTime StringToDateTime(string strDate)
        {
            return ITCStrDate.StrToDateTime(strDate);
        }

        public static DateTime StringToDateTime(string strDatetime, string format)
        {
            // Parsing with InvariantCulture means the format must match exactly, for example
            // "dd/MM/yyyy" for "07/04/2007".
            return DateTime.ParseExact(strDatetime, format, CultureInfo.InvariantCulture);
        }

        public static string DateTimeToString(DateTime _DateTime, string _Format)
        {
            return ITCStrDate.DateTimeToStr(_DateTime, _Format);
        }

        public static string DateTimeToString(DateTime _DateTime)
        {
            // frmtDateLongue is read at call time, so changes to the public field apply here.
            return ITCStrDate.DateTimeToStr(_DateTime, frmtDateLongue);
        }

        public static ITCStrDate ITCDate(DateTime _DateTime, string _Format)
        {
            return new ITCStrDate(_Format, _DateTime);
        }

        public static ITCStrDate ITCDate(DateTime _DateTime)
        {
            return ITCDate(_DateTime, frmtDateLongue);
        }
    }
}
